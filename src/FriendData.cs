/*
 * Holds a friend's profile, scores and invite state, and keeps ranking lists ordered. sortScoreAdd
 * and sortAssetAdd place an instance into a list sorted from highest to lowest weekly best score
 * or asset. OutFriendData carries a smaller set of fields and can be built from a FriendData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class FriendData
{
	public long user_id;                  
	public string nickName;      
	public string profileImageUrl;  
	public string friend_nickname;
	public bool messageBlocked;				//flags sending message to this friend
	public string hashedTalkUserId;

	public Texture tex;
	public int rank;                      
	public int Level;                 
	
		
	public int BestScore;                
	public int WeeklyBestScore;
	public int LastWeekScore;
	
	public int LastPlayCharId;
	public int LastPlayPetId;       
		
	public bool AllowMessage;
	public DateTime sendTicketRemainSec;

	public bool CanSendInvite;
	public bool InviteHistory;

	public bool TodayHelp;

	//CashPlay
	public int goldCount;                 
	public int silverCount;                 
	public int bronzeCount;            

	public int Asset;
	public int lastWeekAsset;
	public int AssetRank;
	   
	public FriendData(long id)
	{
		user_id = id;
	}

	public void sortScoreAdd(List<FriendData> mList)
	{
		
		bool b = false;											 
		
		if(mList.Contains(this))
		{
			mList.Remove(this);
		}

		// Drops other entries with the same user_id as well; i-- rechecks the index that the
		// removal shifted.
		for(int i=0;i<mList.Count;i++)
		{
			if(mList[i].user_id==user_id)
			{
				mList.RemoveAt(i);
				i--;
			}
		}


		// Inserts before the first entry whose score is not higher, so ties go ahead of existing
		// equals: [900, 500, 300] with own 500 becomes [900, this, 500, 300]. An empty list or a
		// lowest score appends at the end.
		for(int i=0;i<mList.Count;i++)
		{
			if(mList[i].WeeklyBestScore<=WeeklyBestScore)
			{
				mList.Insert(i,this);
				b = true;
				break;
			}

		}
		
		if(b)
		{
		}
		else
		{
			mList.Add(this);
		}

	}

	//cash play
	public void sortAssetAdd(List<FriendData> mList)
	{

		bool b = false;											 
	
		// Only this exact instance is removed; other entries sharing its user_id remain.
		if(mList.Contains(this))
		{
			mList.Remove(this);
		}

		for(int i=0;i<mList.Count;i++)
		{
			if(mList[i].Asset<=Asset)
			{			
				mList.Insert(i,this);
				b = true;
				break;
			}
			
		}
		
		if(b)
		{
		}
		else
		{
			mList.Add(this);
		}

	}
}

public class OutFriendData
{
	public long user_id;                  
	public string nickName;      
	public string profileImageUrl;  
	public string friend_nickname;
	public bool messageBlocked;
	public string hashedTalkUserId;

	   
	   
  	public bool supportedDevice;           

   
	   
	public Texture2D tex;

	public bool CanSendInvite;
	public bool InviteHistory;

	public bool picDowning;
	public bool picDown = true;

	public OutFriendData(long id)
	{
		user_id = id;
		
		InviteHistory = false;
		CanSendInvite = true;

		
	}

	public OutFriendData(FriendData mFriendData)
	{
		user_id	= mFriendData.user_id;
		nickName = mFriendData.nickName;
		profileImageUrl = mFriendData.profileImageUrl;
		friend_nickname	= mFriendData.friend_nickname;
		messageBlocked = mFriendData.messageBlocked;
		hashedTalkUserId= mFriendData.hashedTalkUserId;


		// Only identity and invite fields are copied; tex and supportedDevice keep their defaults.
		CanSendInvite = mFriendData.CanSendInvite;
		InviteHistory = mFriendData.InviteHistory;
		
	}

	public void PicDown()
	{
		// Sets only the picDowning flag when a URL exists; nothing is fetched in this method.
		if(profileImageUrl!=null)
		{
			picDowning = true;
		}
	}


	
   
}

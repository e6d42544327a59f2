using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

//최초 다운로드 시 자동으로 받습니다
public static class BasicData
{
	//데이터버전
	public static ushort Version;
	//시간으로 티켓 충전함
	public static float  TicketingCycle;
	//초기 솟음 횟수
	public static float  TicketingParam1;
	//초기 다음 솟음 시간
	public static float  TicketingParam2;
	//최대값
	public static int    TicketingMax;
	//주간 최고점수 리셋시, 충전되는 티켓의 양. 
	public static int    TicketingWeeklyBestScore;
	//stamina에 넣어주는 기본값
	public static int    TicketDefault;
	//코인에 기본으로 넣어주는 값
	public static int    CoinDefault;
	//캐쉬에 넣어주는 기본값
	public static int    CashDefault;
	//등수에 따라 받는 보상의 종류
	public static int    BestScoreRewardType;  
	//등수에 따라 보상양.
	public static int    BestScoreRewardParam1;
	//등수에 따라 보상양
	public static int    BestScoreRewardParam2;
	//티켓 보낼 수 있는 시간 간격
	public static int    SendTicketCoolTime;
	//쪽지 보낼 수 있느 시간 간격
	public static int    SendMessageCoolTime;
	public static int    SendTicketLimit;
	public static int    SendMessageLimit;
	public static int    SendMessageResetCycle; 

	//추가 설문 및 티켓 지급 관련
	public static int    InviteOneDayLimit;		//하루에 초대가능한 인원 제한
	public static int    InviteAgainCoolTime;	//다시 초대하기까지 초대 가능



	//포인트 관련
	public static int    GalnoZaMax;         //소셜포인트 최대치
	public static int[]  SocialActionPerPoint;	 //액션별 얻는 소셜포인트
	public static int    inviteRewardTicket;	 //가입 보상으로 주어지는 티켓
	public static int    inviteRewardGalnoZa;//가입 보상으로 주어지는 소셜포인트
	public static int[,] InviteReward;			 //초대 보상


	public static int  ReviewRewardRewardType;	//리뷰 완료시 받는 보상의종류.
	public static int     ReviewRewardValue;	//리뷰 완료시 받는 보상의 값.


	public static int PostRetentionPeriodSec;//return friend 쪽지 유지 시간
	public static int    PostRowsPerPage;//페이지당 보낼 쪽지 갯수

	//스코어 초기화.
	public static int    ScoreResetWeekday;
	public static int    ScoreResetTime;

	//기본 캐릭터 
	public static int DefaultCharacterID;
	public static int DefaultCharacterLevel;

	//기본 펫
	public static int DefaultPetID;
	public static int DefaultPetlevel;


	public static int MaxUserLevel;
	public static int MaxCharacterLevel;
	public static int MaxPetLevel;

	public static int MaxPetSlot;
	//펫 인벤 슬롯 최대 갯수
	public static int[] PriceForAddSlotToPet;
	//추가 펫 인벤 슬롯당 가격.



	public static int MaxSkillLevel;
	public static int MapChangeRandom;

	public static int MapChangeSelect;

	public static int PetGatchaCashNormal;
	public static int PetGatchaCashGood;
	public static int PetGatchacashBest;

	public static int GearGachaNormal;
	public static int GearGachaRare;


	public static int RestartCash;

	//일 몇회 무료 도전
	public static int FreeDailyLadder;
	//초과시 레지스터 캐쉬
	public static int LadderRegisterCash;
	//서버에 점수 update하는 시간 
	public static float LadderScoreUpdateFreqMin;

	public static int NickChangeCash;

	/// <summary>
	/// Every field is parsed inside one try. The first missing element or bad number stops the rest
	/// of the load and is only logged. Fields read before that point keep their new values, and
	/// later ones keep their old ones.
	/// </summary>
	public static void init()
	{
	    try
		{
			XmlElement GameSetting = txtDataLoad.xmlLoad("BasicData",false);

			// When xmlLoad returns null, nothing is assigned and the previous values stay.
			if(GameSetting!=null)
			{
	            // Version is a ushort, so a value above 65535 throws and aborts the load.
	            Version = ushort.Parse(GameSetting["Version"].InnerText);
				Debug.Log(Version);
				TicketingCycle = float.Parse(GameSetting["TicketingCycle"].InnerText, CultureInfo.InvariantCulture);	
				TicketingParam1= float.Parse(GameSetting["TicketingParam1"].InnerText, CultureInfo.InvariantCulture);
				TicketingParam2= float.Parse(GameSetting["TicketingParam2"].InnerText, CultureInfo.InvariantCulture);	
				TicketingMax = int.Parse(GameSetting["TicketingMax"].InnerText);	
				TicketingWeeklyBestScore = int.Parse(GameSetting["TicketingWeeklyBestScore"].InnerText);
				TicketDefault = int.Parse(GameSetting["TicketDefault"].InnerText);	
				CoinDefault = int.Parse(GameSetting["CoinDefault"].InnerText);	
				CashDefault = int.Parse(GameSetting["CashDefault"].InnerText);	
				BestScoreRewardType  = int.Parse(GameSetting["BestScoreRewardType"].InnerText);
				BestScoreRewardParam1     = int.Parse(GameSetting["BestScoreRewardParam1"].InnerText);
				BestScoreRewardParam2     = int.Parse(GameSetting["BestScoreRewardParam2"].InnerText);
				SendTicketCoolTime  = int.Parse(GameSetting["SendTicketCoolTime"].InnerText);
				SendMessageCoolTime = int.Parse(GameSetting["SendMessageCoolTime"].InnerText);			
				SendMessageLimit  = int.Parse(GameSetting["SendMessageLimit"].InnerText);
				SendTicketLimit = int.Parse(GameSetting["SendTicketLimit"].InnerText);	

							
				InviteOneDayLimit = int.Parse(GameSetting["InviteOneDayLimit"].InnerText);				
				InviteAgainCoolTime = int.Parse(GameSetting["InviteAgainCoolTime"].InnerText);			

				
				GalnoZaMax = int.Parse(GameSetting["GalnoZaMax"].InnerText);

				// GetElementsByTagName searches all descendants, so a GalnoZa nested at any
				// depth is counted.
				XmlNodeList action = GameSetting.GetElementsByTagName("GalnoZa");

				// The array is sized count+1 and indexed by the action attribute, not by position.
				// For example, 3 GalnoZa entries give length 4, so actions 0 to 3 fit. A
				// larger action throws and aborts the load, and unlisted actions stay 0.
				SocialActionPerPoint = new int[action.Count+1];				

				for(int i=0;i<action.Count;i++)
				{
					int actionIndex = int.Parse(action[i].Attributes["action"].Value);
					SocialActionPerPoint[actionIndex] = int.Parse(action[i].Attributes["point"].Value);
				}



				inviteRewardTicket = int.Parse(GameSetting["InviteReward"].Attributes["ticket"].Value);
				inviteRewardGalnoZa = int.Parse(GameSetting["InviteReward"].Attributes["galnoZa"].Value);

				action = GameSetting["InviteReward"].GetElementsByTagName("Reward");
				// This has one row more than there are Reward elements. With 2 rewards, rows 0 and
				// 1 are filled and row 2 stays all zeros.
				InviteReward = new int[action.Count+1,4];
				for(int i=0;i<action.Count;i++)
				{
					InviteReward[i,0] = int.Parse(action[i].Attributes["invite"].Value);
					InviteReward[i,1] = int.Parse(action[i].Attributes["rewardType"].Value);
					InviteReward[i,2] = int.Parse(action[i].Attributes["rewardParam1"].Value);
					InviteReward[i,3] = int.Parse(action[i].Attributes["rewardParam2"].Value);
				}




				// The reward type is fixed at 3 here; only rewardValue comes from the XML.
				ReviewRewardRewardType =  3;
				ReviewRewardValue = int.Parse(GameSetting["ReviewReward"].Attributes["rewardValue"].Value);
				


			    PostRetentionPeriodSec = int.Parse(GameSetting["PostRetentionPeriodSec"].InnerText);		
				PostRowsPerPage = int.Parse(GameSetting["PostRowsPerPage"].InnerText);                       


				ScoreResetWeekday = int.Parse(GameSetting["ScoreResetWeekday"].InnerText);		 
				ScoreResetTime  = int.Parse(GameSetting["ScoreResetTime"].InnerText);            

				DefaultCharacterID     = int.Parse(GameSetting["DefaultCharacter"].Attributes["ID"].Value);        
				DefaultCharacterLevel  = int.Parse(GameSetting["DefaultCharacter"].Attributes["level"].Value);			
					
				DefaultPetID     = int.Parse(GameSetting["DefaultPet"].Attributes["ID"].Value);	          
				DefaultPetlevel = int.Parse(GameSetting["DefaultPet"].Attributes["level"].Value);              

				MaxUserLevel     = int.Parse(GameSetting["MaxUserLevel"].InnerText);						
				MaxCharacterLevel = int.Parse(GameSetting["MaxCharacterLevel"].InnerText);  			 
				MaxPetLevel     = int.Parse(GameSetting["MaxPetLevel"].InnerText);						 
				
				// This inner try lets a missing or malformed AdditionalPetInventory fall back to
				// two slots priced 50 and 80 instead of aborting the load. Zero Slot elements give
				// zero slots, not the fallback.
				try
				{
					XmlNodeList slot = GameSetting["AdditionalPetInventory"].GetElementsByTagName("Slot");
					MaxPetSlot = slot.Count;
					PriceForAddSlotToPet = new int[MaxPetSlot];

					for(int i=0;i<MaxPetSlot;i++)
					{
						PriceForAddSlotToPet[i] = int.Parse(slot[i].Attributes["price"].Value);
					}
				}
				catch(Exception)
				{
					Debug.Log("Use Default Settings for pet inventory.");
					PriceForAddSlotToPet = new int[]{50,80};
					MaxPetSlot = 2;
				}

				MaxSkillLevel     = int.Parse(GameSetting["MaxSkillLevel"].InnerText);				

				MapChangeRandom     = int.Parse(GameSetting["MapChange"].Attributes["random"].Value);				
				MapChangeSelect     = int.Parse(GameSetting["MapChange"].Attributes["select"].Value);		


				// PetGacha and GearGacha are optional. When absent, their prices keep earlier
				// values, which are 0 on the first load.
				if(GameSetting["PetGacha"]!=null)
				{
					PetGatchaCashNormal     = int.Parse(GameSetting["PetGacha"].NodeAttribute("cashNormal"));	  
					PetGatchaCashGood     = int.Parse(GameSetting["PetGacha"].NodeAttribute("cashGood"));	  
					PetGatchacashBest     = int.Parse(GameSetting["PetGacha"].NodeAttribute("cashBest"));	  
				}

				if(GameSetting["GearGacha"]!=null)
				{
					GearGachaNormal     = int.Parse(GameSetting["GearGacha"].NodeAttribute("cashNormal"));			
					GearGachaRare     = int.Parse(GameSetting["GearGacha"].NodeAttribute("cashPremium"));			
				}

				RestartCash      = int.Parse(GameSetting["RestartCash"].InnerText);			
							   																		

				FreeDailyLadder     = int.Parse(GameSetting["FreeDailyLadder"].InnerText);		 						
				LadderRegisterCash     = int.Parse(GameSetting["LadderRegisterCash"].InnerText);	 		
				// This is parsed as int, so a fractional value in the XML throws, even though the
				// field is a float.
				LadderScoreUpdateFreqMin = int.Parse(GameSetting["LadderScoreUpdateFreqMin"].InnerText);

				NickChangeCash = int.Parse(GameSetting["NickChangeCash"].InnerText);

				// The event list is replaced only if every earlier field parsed. Otherwise it
				// keeps its previous contents.
				UserData.mEventDataList = new List<EventData>();

				// OpenEvent is required. If it is missing, the throw leaves the event list freshly
				// emptied.
				XmlNodeList mEvent = GameSetting["OpenEvent"].GetElementsByTagName("Event");
				foreach(XmlElement mElement in mEvent)
				{
					EventData mEventData = new EventData(mElement);
					UserData.mEventDataList.Add(mEventData);
				}
			}
		}
	    catch(Exception er)
		{
	        Debug.Log(er);
		    Debug.Log("Wrong Basic Data");
		}   
	}              
}

/*
 * Keeps one process-wide store of Friend records keyed by friend number. FriendAdd creates an
 * entry or renames an existing one. Both FriendUpdate overloads change only entries already added,
 * so FriendAdd must run first or the update is silently dropped. Clear empties the store but keeps
 * the single instance.
 */
using System;
using System.Collections.Generic;

namespace csNet
{
    public sealed class LogicData
    {
        /// <summary>
        /// volatile so a thread reading outside the lock sees the reference only after it is fully
        /// assigned.
        /// </summary>
        private static volatile LogicData instance;
        private static object syncRoot = new Object();
       
        Dictionary<long, Friend> m_Friend = new Dictionary<long, Friend>();

        private LogicData()
        {

        }
        public static LogicData Instance
        {
            get {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new LogicData();
                        }
                    }
                }
                return instance;
            }
        }

        public void Clear()
        {
            m_Friend.Clear();
        }
      
        /// <summary>
        /// Returns null for an unknown number instead of throwing, so callers must check the
        /// result.
        /// </summary>
        public Friend GetFriend(long FriendNum)
        {
            if (m_Friend.ContainsKey(FriendNum))
            {
                return m_Friend[FriendNum];
            }
            return null;
        }
        /// <summary>
        /// For a known number only the name is replaced, and score, time and flags are kept.
        /// FriendAdd(5,"A") then FriendAdd(5,"B") leaves one entry named "B".
        /// </summary>
        public void FriendAdd(long FriendNum, string FriendName)
        {
            if (m_Friend.ContainsKey(FriendNum))
            {
                m_Friend[FriendNum].FriendName = FriendName;
                return;
            }
            
            Friend f = new Friend();
            f.FriendNum = FriendNum;
            f.FriendName = FriendName;
            m_Friend.Add(FriendNum, f);

        }

        /// <summary>
        /// The overloads differ by their second parameter: FriendUpdate(n, 5, true) binds here
        /// because 5 is an int.
        /// </summary>
        public void FriendUpdate(long FriendNum, int FriendScore, bool ReceiveMessage)
        {
            if (m_Friend.ContainsKey(FriendNum))
            {
                m_Friend[FriendNum].FriendScore = FriendScore;
                m_Friend[FriendNum].ReceiveMessage = ReceiveMessage;

            }
        }

        public void FriendUpdate(long FriendNum, long BojuSendTime, bool SendInvite)
        {
            if (m_Friend.ContainsKey(FriendNum))
            {
                // The time arrives as a long and is turned into a DateTime by
                // NetManager.CTimeToDate before it is stored.
                DateTime t = NetManager.CTimeToDate(BojuSendTime); 
                m_Friend[FriendNum].BojuSendTime = t;
                m_Friend[FriendNum].SendInvite = SendInvite;

            }
        }

    }
}

/*
 * Holds what is known about one friend: a name, the number used as its key, a score, a send time
 * and two flags. Every property is a plain get/set with no checks, so callers decide what values
 * are valid.
 */
using System;

namespace csNet
{
    public class Friend
    {
        /// <summary>
        /// Not set by the constructor, so it stays null until FriendName is assigned.
        /// </summary>
        string m_FriendName;
        long m_FriendNum;
        int m_FriendScore;
        /// <summary>
        /// Starts as the local time at construction, not an empty or minimum value.
        /// </summary>
        DateTime m_BojuSendTime;
        bool m_ReceiveMessage;
        bool m_SendInvite;
        /// <summary>
        /// Defaults are number 0, score 0, time now, and both flags true.
        /// </summary>
        public Friend()
        {
            m_FriendNum = 0;
            m_FriendScore = 0;
            m_BojuSendTime = DateTime.Now;
            m_ReceiveMessage = true;
            m_SendInvite = true;
        }
        public string FriendName
        {
            get
            {
                return m_FriendName;
            }
            set
            {
                m_FriendName = value;
            }
        }
        public long FriendNum
        {
            get
            {
                return m_FriendNum;
            }
            set
            {
                m_FriendNum = value;
            }
        }
        public int FriendScore
        {
            get
            {
                return m_FriendScore;
            }
            set
            {
                m_FriendScore = value;
            }
        }
        public DateTime BojuSendTime
        {
            get
            {
                return m_BojuSendTime;
            }
            set
            {
                m_BojuSendTime = value;
            }
        }
        public bool ReceiveMessage
        {
            get
            {
                return m_ReceiveMessage;
            }
            set
            {
                m_ReceiveMessage = value;
            }
        }
        public bool SendInvite
        {
            get
            {
                return m_SendInvite;
            }
            set
            {
                m_SendInvite = value;
            }
        }


    }
}

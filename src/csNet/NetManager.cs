using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using System.Timers;

using Thrift;
using msg;
using Thrift.Collections;

namespace csNet
{
    /// <summary>
    /// 네트워크 처리 담당 클래스
    /// 1. 서버에 패킷 보내기
    /// 2. 서버에서 받은 패킷을 처리하기 위해 PacketProcess 에 전달
    /// </summary>	
    public class NetManager:IDisposable
    {
        /// <summary>
        /// 재접속 시도 횟수
        /// </summary>
        protected const int MAX_RETRY_CONNECT = 5;
        /// <summary>
        /// 클라이언트의 버전
        /// </summary>
        protected const string m_strGameVersion = "1.0.0";
        /// <summary>
        /// 클라이언트의 data 버전
        /// </summary>
        protected const int m_nDataVersion = 4;
        
        /// <summary>
        /// 클라이언트 네트워크 처리 담당 클래스
        /// </summary>
        public ClientNet m_Net;
        /// <summary>
        /// 하트비트 타이머
        /// </summary>
        protected System.Timers.Timer heartbeatChecker;
        /// <summary>
        /// AES
        /// </summary>
        protected Aes m_Aes;
        /// <summary>
        /// 패킷 처리 클래스
        /// </summary>
        protected PacketProcess m_Process;
        /// <summary>
        /// 스레드 작업시 신호를 보내기 위한 객체
        /// </summary>
        protected ManualResetEvent m_EventReconnect;  
        /// <summary>
        /// 스레드 안에서 GUI 처리를 위해 전달할 delegate 함수
        /// </summary>
        protected delegateUpdateNetworkStatus m_delegateUpdateNetworkStatus;

        /// <summary>
        /// Login server address from the last ConnectLoginServer call. Reconnect reuses it.
        /// </summary>
        protected string m_LoginServerIp;
        protected int m_LoginServerPort;
        
        /// <summary>
        /// Game server address from the last successful ConnectGameServer. Reconnect reuses it.
        /// </summary>
        protected string m_GameServerIp;
        protected int m_GameServerPort;
        
        /// <summary>
        /// Decides where Reconnect goes. It stays NONE until the first successful connect.
        /// </summary>
        protected SERVER_CONNECT_STATE m_State;

        /// <summary>
        /// Number of successful game-server connections since construction.
        /// </summary>
        public int m_cntConnection;
        
        /// <summary>
        ///  Heartbeat 체크 주기 (sec)
        /// </summary>
        protected int m_nHeartbeatFreqSec = 120;
        /// <summary>
        /// HertBeat 주기에 대한 여분
        /// </summary>
        protected int m_nHeartbeatFreqMarginSec = 8;
        
        /// <summary>
        /// 비동기 recv에서 패킷 재조립 후 담길 큐
        /// </summary>
        protected RecvQueue m_RecvQueue = new RecvQueue();
        /// <summary>
        /// 재접속시 버전 정보 전송에 사용할 카카오 ID를 임시로 저장
        /// </summary>
        public string m_kakaoId=string.Empty;

        /// <summary>
        /// 서버에 접속하기 위한 단계
        /// </summary>
        public enum SERVER_CONNECT_STATE 
        {
            /// <summary>
            /// No connect has succeeded yet. Reconnect returns false from this state.
            /// </summary>
            NONE,
            LOGIN_SERVER,
            GAME_SERVER
        };

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="updateReconnectUI">GUI 처리 델리게이트 함수</param>
        public NetManager(delegateUpdateNetworkStatus updateReconnectUI)
        {
            log.write("NetMgr is constructing...");

            m_State = SERVER_CONNECT_STATE.NONE;

            // The event must exist before CreateClientNet, which hands it to the new ClientNet.
            m_EventReconnect = new ManualResetEvent(false);

            m_delegateUpdateNetworkStatus = updateReconnectUI;

            // m_RecvQueue is already set by its field initializer, so ClientNet receives the same
            // queue that Process drains.
            CreateClientNet();

            // These values stay in use until SetAesKeyIv replaces m_Aes.
            m_Aes = new Aes("AES_KEY_PLACEHOLDER", "AES_IV_PLACEHOLDER");

            m_Process = new PacketProcess();
        }

        /// <summary>
        /// 서버 접속 단계 반환
        /// </summary>
        /// <returns>접속 단계</returns>
        public SERVER_CONNECT_STATE GetState()
        {
            return this.m_State;
        }

        /// <summary>
        ///  패킷 핸들러 등록
        /// </summary>
        /// <param name="PacketType">패킷 ID</param>
        /// <param name="ReceiverFunc">패킷 리시버 함수</param>
        public void RegisterFunc(EM_PACKET_TYPE PacketType, PacketReceiver ReceiverFunc)
        {
            // Handlers are stored in PacketProcess, which receives every packet that Process and
            // Reconnect take from m_RecvQueue.
            m_Process.RegisterFunc(PacketType, ReceiverFunc);
        }

        /// <summary>
        ///  recv 처리
        /// </summary>
        public bool Process()
        {
            for (int i = 0; i < m_RecvQueue.Size();i++)
            {        
                PacketBuffer Packet = m_RecvQueue.Dequeue();               
                // Null entries from Dequeue are skipped without ending the loop.
                if (Packet != null)
                {
                    m_Process.Process(Packet);
                }

                // NetLogger.ProcessLoop runs once per iteration, so it does not run at all while
                // the queue is empty.
                NetLogger.ProcessLoop();
            }

            // The result is always true.
            return true;
        }

        /// <summary>
        ///  소멸자
        /// </summary>
        public void Dispose()
        {
            log.write("NetMgr is being closed...");

            m_Net.Dispose();
            
            NetLogger.Dispose();
        }


        /// <summary>
        /// 하트비트 타이머 정지 및 해제
        /// </summary>
        public void Reset()
        {
            // Setting the field to null is what tells ResetHeartbeatChecker to build a new timer
            // instead of restarting a closed one.
            if (heartbeatChecker != null)
            {
                heartbeatChecker.Stop();
                heartbeatChecker.Close();
                heartbeatChecker = null;
            }
        }

        /// <summary>
        /// Heartbeat 체크루틴 초기화
        /// </summary>
        /// 테이블에 hearbeatFreq 적용시킨 것으로, 클라이언트의 기본값을 변경
        public void InitHeartbeatChecker(int hearbeatFreq)
        {
            // The value from the table replaces the default of 120 seconds and is kept for later
            // rebuilds. The margin is added on top of it.
            m_nHeartbeatFreqSec = hearbeatFreq;
            m_EventReconnect.Reset();   // 하트비트가 돌기시작했으니, 이벤트 리셋
            // 리콘넥트가 무한반복되는 문제발생하여, 타이머 종료를 명시적으로 해주게함
            if (heartbeatChecker != null)
                heartbeatChecker.Close();

            // multiple of seconds, as a double
            heartbeatChecker = new System.Timers.Timer((m_nHeartbeatFreqSec + m_nHeartbeatFreqMarginSec) * 1000);
            // The interval above is (freq + margin) seconds converted to milliseconds, e.g. (120 +
            // 8) * 1000 = 128000 ms. The margin gives the server a little more than its own period
            // before the client gives up.
            heartbeatChecker.Stop();
            heartbeatChecker.Elapsed+=new ElapsedEventHandler(callbackNoHeartbeat);
            heartbeatChecker.AutoReset = false;    // 한번만 실행
            // With AutoReset off, the timer fires at most once per Start, so each heartbeat must
            // restart it through ResetHeartbeatChecker.
            heartbeatChecker.Start();
        }
        
        /// <summary>
        ///  하트비트 수신실패시, 콜백함수
        /// </summary>
        protected void callbackNoHeartbeat(System.Object source, System.Timers.ElapsedEventArgs e)
        {   
            // System.Timers raises Elapsed on a thread-pool thread, so this runs outside the main
            // loop and changes UserData.mNetMain from that thread.
            log.write("The connection lost. No heartbeat request from the server");
            UserData.mNetMain.netState = NET_STATE._HeartbeatDie;
            UserData.mNetMain.InitProcessList.Clear();
        }
        
        /// <summary>
        /// 서버에용 헬스비트 요청을 받았을시, 서버에 클라이언트 존재사실 부활
        /// </summary>
        public void HeartbeatRebirth()
        {
            // 하트비트 패킷왔으니, 소켓리커넥트
            m_Net.Close();
            // The connect is not made here. ClientNet was built with m_EventReconnect, and
            // Reconnect runs only when ProcessReconnectEvent finds that event signalled.
            m_Net.SignalReconnect(); // state 는 ConnectLoginServer() 가 해줄 것임.
        }

        /// <summary>
        /// Heartbeat 체크루틴 리셋
        /// </summary>
        public void ResetHeartbeatChecker()
        {
            if (heartbeatChecker != null)
            {
                // Stop followed by Start restarts the full countdown, so the deadline is always
                // one interval after the latest heartbeat.
                heartbeatChecker.Stop();
                heartbeatChecker.Start();
            }
            else
            {
                // After Reset the timer is null, and the next heartbeat rebuilds it from
                // UserData.mNetMain.HeartbeatFreq.
                InitHeartbeatChecker(UserData.mNetMain.HeartbeatFreq);  // 일단 있는 수치로+ 여분(_m_nHeartbeatFreqMarginSec)
            }
        }

        /// <summary>
        /// '재접속' 이벤트 처리
        /// </summary>
        /// <returns>이벤트 처리 성공 여부</returns>
        public bool ProcessReconnectEvent()
        {
            // 이벤트가 신호 상태인지 여부
            bool isNeedToReconnect = m_EventReconnect.WaitOne(0);

            // WaitOne(0) above polls the event without blocking. A ManualResetEvent stays
            // signalled until Reset, so every call keeps seeing a pending reconnect until one
            // succeeds or InitHeartbeatChecker clears it.
            bool reconnectResult = false;

            try
            {
                if (isNeedToReconnect == true)
                {
                    reconnectResult = Reconnect();
                }
                else
                {
                    // With no reconnect pending, the call counts as successful.
                    reconnectResult = true;
                }
            }
            catch (Exception e)
            {
                // An exception thrown during Reconnect is logged and reported as false. Any step
                // before the Reset is skipped, so the event stays signalled for the next attempt.
                log.write(e.Message);
            }
            return reconnectResult;
        }

        /// <summary>
        /// 재접속 루틴
        /// </summary>
        /// <returns>접속 성공 여부</returns>
        public bool Reconnect()
        {
            bool success = false;

            // The heartbeat timer is stopped so it cannot fire during the blocking connect below.
            // Reconnect does not restart it; the next ResetHeartbeatChecker or
            // InitHeartbeatChecker does.
            if (heartbeatChecker != null)
                heartbeatChecker.Stop();

            // UI 업데이트
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_RECONNECTING);

            // 재접속 전 기존 세션 종료
            m_Net.Close();

            // 큐에 남은 패킷 처리
            for (int i = 0; i < m_RecvQueue.Size(); i++)
            {
                // Packets already reassembled from the old session are handled before the new
                // connection opens, so their handlers run ahead of anything the new session
                // delivers.
                PacketBuffer Packet = m_RecvQueue.Dequeue();
                if (Packet != null)
                {
                    m_Process.Process(Packet);
                }
            }

            // The target is the last stage that connected successfully. A login-server reconnect
            // repeats the version exchange, while a game-server reconnect goes straight back to
            // the stored game address.
            if (m_State == SERVER_CONNECT_STATE.LOGIN_SERVER)
            {
                // 로그인 서버 접속 시도
                success = ConnectLoginServer(m_LoginServerIp, m_LoginServerPort);

                if (success == true)
                {
                    // 버전 체크
                    sendVersionInfo_CS(this.m_kakaoId, m_strGameVersion, m_nDataVersion, 1);
                    // The reconnect event is cleared only after success. On failure it stays
                    // signalled, and the next ProcessReconnectEvent call tries again.
                    m_EventReconnect.Reset();
                }
            }
            else if (m_State == SERVER_CONNECT_STATE.GAME_SERVER)
            {
                // 게임 서버 접속 시도
                success = ConnectGameServer(m_GameServerIp, m_GameServerPort);

                if (success == true)
                {   
                    m_EventReconnect.Reset();
                }
            }
            else
            {
                // NONE means no connect has succeeded yet, so there is no address to return to and
                // false is returned.
                log.write("Wrong ServerConnectState");
            }

            return success;
        }

        /// <summary>
        /// 로그인 서버 접속 시도
        /// </summary>
        public bool ConnectLoginServer(string LoginServerIp, int LoginServerPort)
        {
            log.write("NetMgr::ConnectToLoginServer() starts");
            log.write("IP: {0} / Port: {1}", LoginServerIp, LoginServerPort);

            // The address is saved before the attempt, so a later Reconnect uses the address tried
            // last even if that attempt failed.
            m_LoginServerIp = LoginServerIp;
            m_LoginServerPort = LoginServerPort;

            // UI 업데이트
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_CONNECTING_LOGIN);
            // net.Connect()가 리턴될 때까지 hand up(동기적 처리)
            if (m_Net.Connect(LoginServerIp, LoginServerPort, false) == true)
            {
                log.write("Connected");

                // The state changes only on success. A failed connect leaves the previous stage in
                // place.
                m_State = SERVER_CONNECT_STATE.LOGIN_SERVER;

                return true;

            }
            else
            {
                // UI 업데이트
                m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_FAILED_CONNECT_LOGIN);

                log.write("Failed to connect");

                return false;
            }
        }

        /// <summary>
        ///  게임 서버 접속 시도
        /// </summary>
        /// <param name="ServerIp">ip</param>
        /// <param name="ServerPort">port</param>
        /// <returns></returns>
        public bool ConnectGameServer(string ServerIp, int ServerPort)
        {
            log.write("ConnectGameServer() starts");
            log.write("Connecting to GameServer ({0}/{1})", ServerIp, ServerPort);

            // UI 업데이트
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_CONNECTING_GAME);
            // net.Connect()가 리턴될 때까지 hand up(동기적 처리)
            if (m_Net.Connect(ServerIp, ServerPort, false) == true)
            {
                // Counts every successful game-server connect, including those made by Reconnect.
                ++m_cntConnection;
                log.write("Connected to the GameServer");

                // 게임 서버 접속 정보 복사. 재접속시 다시 로그인 서버를 거치지 않기 위해
                m_GameServerIp = ServerIp;
                m_GameServerPort = ServerPort;

                // From here on, Reconnect returns to this game server without passing through the
                // login server.
                m_State = SERVER_CONNECT_STATE.GAME_SERVER;

                return true;

            }
            else
            {
                log.write("Failed to connect to the GameServer");

                // UI 업데이트
                m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_FAILED_CONNECT_GAME);

                // 'Node::Init' 로 전환
                UserData.mNetMain.netState = NET_STATE._NotConnect;

                return false;
            }
        }

        /// <summary>
        /// 클라이언트네트워크 객체 생성
        /// </summary>
        public void CreateClientNet()
        {
            // A recreated ClientNet is given the same m_RecvQueue and m_EventReconnect, so queued
            // packets and a pending reconnect signal carry over to it.
            log.write("Create new ClientNet");

            // 이미 객체가 생성되어 있다면 기존 객체 먼저 삭제
            DisposeClientNet();
            
            // 객체 생성
            m_Net = new ClientNet(m_RecvQueue, m_EventReconnect);
        }

        /// <summary>
        /// 클라이언트네트워크 객체 삭제
        /// </summary>
        public void DisposeClientNet()
        {
            if (m_Net != null)
            {
                m_Net.Dispose();
                m_Net = null;
            }
        }

        /// <summary>
        /// AES 키 지정
        /// </summary>
        /// <param name="AesKey">AES Key</param>
        /// <param name="AesIv">AES IV</param>
        public void SetAesKeyIv(string AesKey, string AesIv)
        {
            m_Aes = new Aes(AesKey, AesIv);
        }

        /// <summary>
        /// Stream으로 데이터를 받았을 경우 AES 복호화
        /// </summary>
        /// <param name="streamEncrypted">AES 복호화할 스트림</param>
        /// <param name="Length">복호화할 길이</param>
        /// <returns>복호화된 바이트</returns>        
        public byte[] AesDecrypt(MemoryStream streamEncrypted, int Length)
        {
            // Returns null instead of throwing when no Aes object is set.
            if(m_Aes != null)
            {
                return m_Aes.Decrypt(streamEncrypted, Length);
            }
            return null;
        }

        /// <summary>
        ///  AES 복호화
        /// </summary>
        /// <param name="EncBuffer">복호화할 바이트</param>
        /// <param name="Length">복호화할 길이</param>
        /// <returns></returns>
        public byte[] AesDecrypt(byte[] EncBuffer, int Length)
        {
            // bCRC defaults to false, so no leading CRC byte is skipped.
            return AesDecrypt(EncBuffer, Length, false);
        }

        /// <summary>
        ///  AES 복호화
        /// </summary>
        /// <param name="EncBuffer">복호화할 바이트 버퍼</param>
        /// <param name="Length">복호화길이</param>
        /// <param name="bCRC">true 면 암호화된 페킷의 CRC인 첫번째 바이트를 생략해야함</param>
        /// <returns></returns>
        public byte[] AesDecrypt(byte[] EncBuffer, int Length, bool bCRC)
        {
            if (m_Aes != null)
            {
                return m_Aes.Decrypt(EncBuffer, Length, bCRC);
            }
            return null;
        }

        /// <summary>
        ///  AES 암호화
        /// </summary>
        /// <param name="PlaneBuffer">평문 버퍼</param>
        /// <param name="Length">평문 길이</param>
        /// <returns></returns>
        public byte[] AesEncrypt(byte[] PlaneBuffer, int Length)
        {
            // bCRC defaults to false, so no CRC byte is added.
            return AesEncrypt(PlaneBuffer, Length, false);
        }

        /// <summary>
        /// AES 암호화
        /// </summary>
        /// <param name="PlaneBuffer">평문 버퍼</param>
        /// <param name="Length">평문 길이</param>
        /// <param name="bCRC">true면 암호화된 패킷의 CRC인 첫번째 바이트를 생성해야함</param>
        /// <returns></returns>
        public byte[] AesEncrypt(byte[] PlaneBuffer, int Length, bool bCRC)
        {
            if (m_Aes != null)
            {
                return m_Aes.Encrypt(PlaneBuffer, Length, bCRC);
            }
            return null;
        }

        /// <summary>
        /// 서버에게 전송할 데이터 보내기
        /// </summary>
        /// <param name="MsgType">메시지 ID</param>
        /// <param name="stream">페이로드</param>
        /// <param name="bAesEnc">AES 암호화 필요 여부</param>
        public void Send(int MsgType, long UserId, MemoryStream stream, bool bAesEnc)
        {
            if (bAesEnc)
            {
                // GetBuffer returns the stream's whole internal array, which can be longer than
                // the data written. The real length is therefore taken from stream.Length, and
                // bytes past it are ignored.
                byte[] data = m_Aes.Encrypt(((MemoryStream)stream).GetBuffer(), Convert.ToInt32(stream.Length));
                // When Encrypt returns null, nothing is sent or recorded, but the stream is still
                // disposed below.
                if (data != null)
                {
                    Send(MsgType, data, System.Convert.ToInt32(data.Length), UserId);
                    // The recorded bytes are the encrypted ones, so ReSend can put them on the
                    // wire again without encrypting them a second time.
                    NetMain.SendData senddata = new NetMain.SendData((EM_PACKET_TYPE)MsgType, data);
                    UserData.mNetMain.SendDataList.Add(senddata);
                    // SendDataList is a rolling history of at most 20 packets. Adding the 21st
                    // drops the oldest, so after 25 sends only the last 20 remain.
                    if (UserData.mNetMain.SendDataList.Count > 20)
                        UserData.mNetMain.SendDataList.RemoveAt(0);
                }
            }
            else
            {
                // Unencrypted packets are recorded from the same internal buffer that is sent.
                byte[] data = ((MemoryStream)stream).GetBuffer();
                Send(MsgType, ((MemoryStream)stream).GetBuffer(), System.Convert.ToInt32(stream.Length), UserId);
                NetMain.SendData senddata = new NetMain.SendData((EM_PACKET_TYPE)MsgType, data);                
                UserData.mNetMain.SendDataList.Add(senddata);
                if (UserData.mNetMain.SendDataList.Count > 20)
                    UserData.mNetMain.SendDataList.RemoveAt(0);
            }
            // The stream is disposed here in both branches. Callers hand over ownership and must
            // not use it after Send returns.
            stream.Dispose();
        }

        /// <summary>
        /// 서버에서 소켓 받아 들이지 못해 전송 실패된 패킷 복구 전송
        /// </summary>
        /// <param name="sData"></param>
        public void ReSend(NetMain.SendData sData)
        {            
            // Sends the stored bytes as they are, under the current m_accountSeq rather than the
            // user ID the packet first went out with. It goes through the reconnect-and-retry Send
            // but is not added to SendDataList again.
            Send((int)sData.MsgType, sData.Data, sData.Data.Length, UserData.mNetMain.m_accountSeq);
        }
        
        /// <summary>
        /// netMgr.Send(byte[]) 를 외부에서 사용하기 위해 Public으로 설정함.
        /// </summary>
        /// <param name="MsgType">메시지 ID</param>
        /// <param name="byteBuffer">페이로드 바이트</param>
        /// <param name="lengthBuffer">페이로드 길이</param>
        /// <returns>전송 성공 여부</returns>
        public bool Send(int MsgType, byte[] byteBuffer, int lengthBuffer, long UserId)
        {
            // Every outgoing packet passes through here. A failed send triggers one full Reconnect
            // and one resend on the new session. There is no further retry, so a second failure is
            // final for this packet and the caller only sees false.
            bool success = m_Net.Send(MsgType, byteBuffer, lengthBuffer, UserId);

            // Reconnect on the login-server path sends version info through this same method, so a
            // failing send here can run a nested Reconnect before this one returns.
            if (success == false)
            {
                // 재접속 시도
                if (Reconnect() == true)
                {
                    // 재접속 성공 시 패킷 재전송 시도
                    success = m_Net.Send(MsgType, byteBuffer, lengthBuffer, UserId);
                }
            }

            // Reached when the first send failed and then either Reconnect failed or the resend on
            // the new session failed as well.
            if (success == false)
            {
                /// 여기에서 소켓을 닫아주면, 게임플레이중에 응답이 늦을경우 소켓닫힘 해버림
                m_Net.Close();
            }

            return success;
        }

        #region protocol

        /// <summary>
        /// 서비스 서버에서 CurrentTime 값을 CTime형으로 리턴하고 있으므로 C#의 DateTime형으로 변환 하는 작업
        /// </summary>
        /// <param name="CTime">시스템 시간</param>
        /// <returns></returns>
        public static DateTime CTimeToDate(long CTime)
        {
            // CTime is whole seconds since the Unix epoch, and one second is 10,000,000 ticks. For
            // example, CTime 90 gives 900,000,000 ticks.
            TimeSpan ctimespan = TimeSpan.FromTicks((long)CTime * 10000000);
            DateTime start = new DateTime(1970, 1, 1).Add(ctimespan);

            // The result is converted with the current system time zone, so the same CTime yields
            // different values on devices set to different zones.
            return (TimeZone.CurrentTimeZone.ToLocalTime(start));
        }

        /// <summary>
        /// "Heartbeat check" 승인
        /// </summary>
        public void sendHeartbeatACK()
        {
            // The array holds one byte, but the length passed is 0. The heartbeat reply goes out
            // with message type 3 and user ID 0, unencrypted and not recorded in SendDataList,
            // through the same reconnect-and-retry path as other packets.
            byte[] byteBuff = new byte[1];
            int lengthBuff = 0;

            Send(3, byteBuff, lengthBuff, 0);
        }

        /// <summary>
        /// 'MSG_REGISTER_CS' 전송
        /// </summary>
        /// <param name="UserId">id</param>
        /// <param name="Password">pw</param>
        /// <param name="RegistrationId">kakaoId</param>
        /// <param name="DeviceType">기기 타입</param>
        public void sendRegisterCS(string UserId, string Password, string RegistrationId, int DeviceType)
        {
            Register_CS param = new Register_CS();

            param.Id = UserId;
            param.Pw = Password;
            param.RegistrationId = RegistrationId;
            param.DeviceType = DeviceType;

            log.write("----> sendRegisterCS");
            MemoryStream stream = Helper<Register_CS>.ThriftObjToBuffer(param);
            // Sent encrypted under user ID 0, while the account packets further down pass
            // accountSeq as the user ID.
            Send((int)EM_PACKET_TYPE.MSG_REGISTER_CS,0,stream, true);
        }

        /// <summary>
        /// 'MSG_LOGIN_CS' 전송
        /// </summary>
        /// <param name="UserId">id</param>
        /// <param name="Password">pw</param>
        /// <param name="RegistrationId">kakaoId</param>
        /// <param name="DeviceType">기기 타입</param>
        public void sendLoginCS(string UserId, string Password, string RegistrationId, int DeviceType)
        {
            Login_CS param = new Login_CS();

            param.Id = UserId;
            param.Pw = Password;
            param.RegistrationId = RegistrationId;
            param.DeviceType = DeviceType;

            log.write("----> sendLoginCS");
            MemoryStream stream = Helper<Login_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_LOGIN_CS,0, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_NICK_SETUP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="Nick">닉네임</param>
        public void sendReqNickSetupCS(long accountSeq, string Nick)
        {
            ReqNickSetup_CS param = new ReqNickSetup_CS();

            param.AccountSeq = accountSeq;
            param.Nick = Nick;
            log.write("----> sendReqNickSetupCS");
            MemoryStream stream = Helper<ReqNickSetup_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_NICK_SETUP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_NICK_CHANGE_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="Nick">닉네임</param>
        public void sendNickChangeCS(long accountSeq, string Nick)
        {
            NickChange_CS param = new NickChange_CS();

            param.AccountSeq = accountSeq;
            param.Nick = Nick;
            log.write("----> sendNickChangeCS");
            MemoryStream stream = Helper<NickChange_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_NICK_CHANGE_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 게임 서버 정보 요청 (현재 처리 없음)
        /// </summary>
        public void ReqGameServerInfo()
        {
        }

        /// <summary>
        /// 'MSG_VERSION_INFO_CS' 전송
        /// </summary>
        /// <param name="kakaoId">카카오 ID</param>
        /// <param name="gameVersion">클라이언트의 클라이언트 버전</param>
        /// <param name="dataVersion">클라이언트의 data 버전</param>
        /// <param name="deviceType">기기 타입</param>
        public void sendVersionInfo_CS(string kakaoId, string gameVersion, ushort dataVersion, short deviceType)
        {
            // Stored so that Reconnect can resend version info with the same ID.
            m_kakaoId = kakaoId;

            VersionInfo_CS param = new VersionInfo_CS();

            // Concatenating with string.Empty turns a null ID into an empty string.
            param.Id = kakaoId+string.Empty;
            param.BinVersion = gameVersion;
            // Values above 32767 do not fit in short and wrap. For example, 40000 becomes -25536,
            // and reading the field back as unsigned restores 40000.
            param.DataVersion = (short)dataVersion; // data version should be 'unsigned short'
            param.DeviceType = deviceType;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_SENDING_VERSIONINFO);
            MemoryStream stream = Helper<VersionInfo_CS>.ThriftObjToBuffer(param);
            
            // This packet is sent unencrypted with user ID 0, unlike the account packets below.
            Send((int)EM_PACKET_TYPE.MSG_VERSION_INFO_CS, 0, stream, false);
        }

        /// <summary>
        /// 'MSG_AUTHENTICATE_CS' 전송
        /// </summary>
        /// <param name="kakaoId">카카오 토큰</param>
        /// <param name="registrationId">등록 ID</param>
        /// <param name="DeviceType">기기 타입</param>
        public void sendAuthenticateCS(string kakaoId, string registrationId, int DeviceType)
        {
            Authenticate_CS param = new Authenticate_CS();
            param.Id = kakaoId;
            param.RegistrationId = registrationId;
            param.DeviceType = DeviceType;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_SENDING_AUTHENTICATE);
            // The seed uses only the low 16 bits of the tick count, so there are at most 65536
            // distinct seeds.
            Random rand = new Random((int)DateTime.Now.Ticks & 0x0000FFFF);
            // The ID lies between 0 and Int32.MaxValue - 1. It is passed only as the packet's user
            // ID, not inside Authenticate_CS.
            int UserId = rand.Next(0, System.Int32.MaxValue);
            
            MemoryStream stream = Helper<Authenticate_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_AUTHENTICATE_CS,(long)UserId, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_USERINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq"></param>
        public void sendReqUserInfoCS(long accountSeq)
        {
            ReqUserInfo_CS param = new ReqUserInfo_CS();
            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_USERINFO);

            MemoryStream stream = Helper<ReqUserInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_USERINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_FRIENDINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="friends">친구 목록</param>
        public void sendReqFriendInfoCS(long accountSeq, List<long> friends)
        {
            ReqFriendInfo_CS param = new ReqFriendInfo_CS();
            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_FRIENDINFO);

            MemoryStream stream = Helper<ReqFriendInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_FRIENDINFO_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_FRIENDSTAT_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqFriendStatCS(long accountSeq)
        {
            ReqFriendStat_CS param = new ReqFriendStat_CS();

            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_FRIENDSTAT);

            MemoryStream stream = Helper<ReqFriendStat_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_FRIENDSTAT_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_CHARINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqCharInfoCS(long accountSeq)
        {
            ReqCharInfo_CS param = new ReqCharInfo_CS();

            param.AccountSeq = accountSeq;
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_CHARINFO);

            MemoryStream stream = Helper<ReqCharInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_CHARINFO_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_PETINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqPetInfoCS(long accountSeq)
        {
            ReqPetInfo_CS param = new ReqPetInfo_CS();

            param.AccountSeq = accountSeq;
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_PETINFO);

            MemoryStream stream = Helper<ReqPetInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_PETINFO_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_TREASUREINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqTreasureInfoCS(long accountSeq)
        {
            ReqTreasureInfo_CS param = new ReqTreasureInfo_CS();

            param.AccountSeq = accountSeq;
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_TREASUREINFO);

            MemoryStream stream = Helper<ReqTreasureInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_TREASUREINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_ITEMINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqItemInfoCS(long accountSeq)
        {
            ReqItemInfo_CS param = new ReqItemInfo_CS();

            param.AccountSeq = accountSeq;
            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_ITEMINFO);

            MemoryStream stream = Helper<ReqItemInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_ITEMINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_GAMEINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendReqGameInfoCS(long accountSeq)
        {
            ReqGameInfo_CS param = new ReqGameInfo_CS();

            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_GAMEINFO);

            MemoryStream stream = Helper<ReqGameInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_GAMEINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_POSTINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="page">현재 페이지</param>
        public void sendReqPostInfoCS(long accountSeq, int page)
        {
            ReqPostInfo_CS param = new ReqPostInfo_CS();

            param.AccountSeq = accountSeq;
            param.Page = page;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_POSTINFO);

            MemoryStream stream = Helper<ReqPostInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_POSTINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_RANDOMBOXINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendReqRandomBoxInfoCS(long accountSeq)
        {
            ReqRandomBoxInfo_CS param = new ReqRandomBoxInfo_CS();

            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_RANDOMBOXINFO);

            MemoryStream stream = Helper<ReqRandomBoxInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_RANDOMBOXINFO_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_SOCIALSLOTINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendReqSocialSlotInfoCS(long accountSeq)
        {
            ReqSocialSlotInfo_CS param = new ReqSocialSlotInfo_CS();

            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_SOCIALSLOTINFO);

            MemoryStream stream = Helper<ReqSocialSlotInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_SOCIALSLOTINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_GEARINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqGearInfoCS(long accountSeq)
        {
            ReqGearInfo_CS param = new ReqGearInfo_CS();

            param.AccountSeq = accountSeq;

            MemoryStream stream = Helper<ReqGearInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_GEARINFO_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REQ_EVENTINFO_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendReqEventInfoCS(long accountSeq)
        {
            ReqEventInfo_CS param = new ReqEventInfo_CS();

            param.AccountSeq = accountSeq;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_REQUESTING_EVENTINFO);

            MemoryStream stream = Helper<ReqEventInfo_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_EVENTINFO_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_TICKETING_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        public void sendTicketingCS(long accountSeq)
        {
            Ticketing_CS param = new Ticketing_CS();

            param.AccountSeq = accountSeq;

            log.write("----> TicketingCS");

            MemoryStream stream = Helper<Ticketing_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_TICKETING_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_GAME_START_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="charId">캐릭터 id</param>
        /// <param name="petId">펫 id</param>
        /// <param name="mapId">맵 id</param>
        /// <param name="restart">리스타트 여부</param>
        public void sendGameStartCS(long accountSeq, int charId, int petId, int mapId, bool restart, bool missionHelp, string postID, bool b_ladder)
        {
            GameStart_CS param = new GameStart_CS();

            param.AccountSeq = accountSeq;
            param.CharId = charId;
            param.PetId = petId;
            param.MapId = mapId;
            param.Restart = restart;
            param.MissionHelp = missionHelp;
                param.PostId = postID;
            param.Ladder = b_ladder;
            // Map 100 always clears the global premium flag and sends no premium item. Every other
            // map sends the current flag unchanged.
            if (mapId == 100)
            {
                UserData.b_Premium = false;
                param.PremiumItem = false;
            }
            else
                param.PremiumItem = UserData.b_Premium;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_SENDING_GAMESTART);

            MemoryStream stream = Helper<GameStart_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GAME_START_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_GAME_OVER_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="gameKey">게임키</param>
        /// <param name="charId">캐릭터 ID</param>
        /// <param name="petId">펫 ID</param>
        /// <param name="mapId">맵 ID</param>
        /// <param name="missionId">미션 ID</param>
        /// <param name="missionDone">미션 완료 여부</param>
        /// <param name="score">점수</param>        
        /// <param name="coin">획득한 코인</param>
        /// <param name="playtime">플레이 시간</param>
        /// <param name="expRatio">경험치 비율</param>
        /// <param name="GalnoZa">캐릭터 당 플레이 카운트</param>
        /// <param name="boxHigh">이번 게임에서 획득한 래빗상자 상 종류 개수</param>
        /// <param name="boxLow">이번 게임에서 획득한 래빗상자 하 종류 개수</param>
        /// <param name="resurection">부활석 사용 여부</param>
        /// <param name="name">보내는 사람 아이디</param>
        public void sendGameOverCS(long accountSeq, string gameKey, int charId, int petId, int mapId, int missionId, bool missionDone, int score, int coin, int playtime,
            int expRatio, int GalnoZa, int boxHigh, int boxLow, bool resurection, string name)
        {
            // 연습 맵은 보상 및 미션 처리 안함
            if (playtime == 0)
            {
                // A zero playtime is sent as 1, with every reward field zeroed and the mission
                // marked not done.
                playtime = 1;
                score = 0;
                coin = 0;
                expRatio = 0;
                boxHigh = 0;
                boxLow = 0;
                missionDone = false;
            }

            // Map 0 also zeroes the rewards and sets playtime to 1, but keeps missionDone as
            // passed.
            if (mapId == 0)
            {
                playtime = 1;
                score = 0;
                coin = 0;
                expRatio = 0;
                boxHigh = 0;
                boxLow = 0;
            }
            
            GameOver_CS param = new GameOver_CS();
            param.AccountSeq = accountSeq;
            param.GameKey = gameKey;
            param.CharId = charId;
            param.PetId = petId;
            param.MapId = mapId;
            param.MissionId = missionId;
            param.MissionDone = missionDone;
            param.Score = score;
            param.Coin = coin;
            param.Playtime = playtime;
            param.ExpRatio = expRatio;
            param.BoxHigh = boxHigh;
            param.BoxLow = boxLow;
            // Items is always sent and stays empty unless resurection is true.
            param.Items = new THashSet<int>();

            if (resurection == true)
            {
                param.Items.Add(4); // 부활석
            }
            param.GalnoZa = GalnoZa;

            m_delegateUpdateNetworkStatus(NETWORK_STATUS.NETWORK_SENDING_GAMEOVER);

            MemoryStream stream = Helper<GameOver_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GAME_OVER_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_SELECT_MAP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="mapId">맵 id</param>
        public void sendSelectMapCS(long accountSeq, int mapId)
        {
            SelectMap_CS param = new SelectMap_CS();

            param.AccountSeq = accountSeq;
            param.MapId = mapId;

            log.write("----> SelectMapCS");

            MemoryStream stream = Helper<SelectMap_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_SELECT_MAP_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_GACHA_MAP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendGachaMapCS(long accountSeq)
        {
            GachaMap_CS param = new GachaMap_CS();

            param.AccountSeq = accountSeq;

            log.write("----> GachaMapCS");

            MemoryStream stream = Helper<GachaMap_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GACHA_MAP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BUY_CHAR_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="charId">캐릭터 ID</param>
        public void sendBuyCharCS(long accountSeq, int charId)
        {
            BuyChar_CS param = new BuyChar_CS();

            param.AccountSeq = accountSeq;
            param.CharId = charId;

            log.write("----> BuyCharCS");

            MemoryStream stream = Helper<BuyChar_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BUY_CHAR_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_GACHA_PET_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="gachaType">당첨 타입</param>
        public void sendGachaPetCS(long accountSeq, GachaPetType gachaType)
        {
            GachaPet_CS param = new GachaPet_CS();

            param.AccountSeq = accountSeq;
            param.Type = gachaType;

            log.write("----> GachaPetCS");

            MemoryStream stream = Helper<GachaPet_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GACHA_PET_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_SKILL_UP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="skillId">스킬 ID</param>
        public void sendSkillUpCS(long accountSeq, SkillId skillId)
        {
            SkillUp_CS param = new SkillUp_CS();

            param.AccountSeq = accountSeq;
            param.SkillId = skillId;

            log.write("----> SkillUpCS");

            MemoryStream stream = Helper<SkillUp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_SKILL_UP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BUY_ITEM_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="itemId">아이템 ID</param>
        public void sendBuyItemCS(long accountSeq, int itemId)
        {
            BuyItem_CS param = new BuyItem_CS();

            param.AccountSeq = accountSeq;
            param.ItemId = itemId;

            log.write("----> BuyItemCS");

            MemoryStream stream = Helper<BuyItem_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BUY_ITEM_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_CHAR_UP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="charId">캐릭터 ID</param>
        public void sendCharUpCS(long accountSeq, int charId)
        {
            CharUp_CS param = new CharUp_CS();

            param.AccountSeq = accountSeq;
            param.CharId = charId;

            log.write("----> CharUpCS");

            MemoryStream stream = Helper<CharUp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_CHAR_UP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_PET_UP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="petId">펫ID</param>
        public void sendPetUpCS(long accountSeq, int petId)
        {
            PetUp_CS param = new PetUp_CS();

            param.AccountSeq = accountSeq;
            param.PetId = petId;

            log.write("----> PetUpCS");

            MemoryStream stream = Helper<PetUp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_PET_UP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BUY_RANDOMBOX_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendBuyRandomBoxCS(long accountSeq)
        {
            BuyRandomBox_CS param = new BuyRandomBox_CS();

            param.AccountSeq = accountSeq;

            log.write("----> BuyRandomBoxCS");

            MemoryStream stream = Helper<BuyRandomBox_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BUY_RANDOMBOX_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BILLING_GOOGLE_CS' 전송
        /// 구글 캐시 충전
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="productId">제품 ID</param>
        /// <param name="billingDate">결제 시간</param>
        /// <param name="orderId">주문 ID</param>
        /// <param name="signedData">사인 데이터</param>
        /// <param name="signature">사인</param>
        public void sendBillingGoogleCS(long accountSeq, int productId, long billingDate, string orderId, string signedData, string signature)
        {
            BillingGoogle_CS param = new BillingGoogle_CS();

            param.AccountSeq = accountSeq;
            param.ProductId = productId;
            param.BillingDate = billingDate;
            param.OrderId = orderId;
            param.SignedData = signedData;
            param.Signature = signature;
            // A giftIndex of -1 means the purchase is for the player. Any other value sends it as
            // a gift to StaticMenuData.giftID, with the player's own nickname as sender.
            if (StaticMenuData.giftIndex == -1)
            {
                param.FriendUid = 0;
                param.SenderName = String.Empty;
            }
            else
            {
                param.FriendUid = StaticMenuData.giftID;
                param.SenderName = UserData.myUserData.nickName;
            }

            log.write("----> BuyCashCS");

            MemoryStream stream = Helper<BillingGoogle_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_GOOGLE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BILLING_NAVER_CS' 전송
        /// 네이버 캐시 충전
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="productId">제품 ID</param>
        /// <param name="paymentTime">결제 시간</param>
        /// <param name="paymentSeq">주문 ID</param>
        /// <param name="signedData">사인 데이터</param>
        /// <param name="signature">사인</param>
        public void sendBillingNaverCS(long accountSeq, int productId, long paymentTime, string paymentSeq, string signedData, string signature)
        {
            BillingNaver_CS param = new BillingNaver_CS();
            
            param.AccountSeq = accountSeq;
            param.ProductId = productId;
            param.PaymentTime = paymentTime;
            param.PaymentSeq = paymentSeq;
            param.SignedData = signedData;
            param.Signature = signature;
            // Same gift rule as sendBillingGoogleCS.
            if (StaticMenuData.giftIndex == -1)
            {
                param.FriendUid = 0;
                param.SenderName = String.Empty;
            }
            else
            {
                param.FriendUid = StaticMenuData.giftID;
                param.SenderName = UserData.myUserData.nickName;
            }

            log.write("----> BuyCashCS");

            MemoryStream stream = Helper<BillingNaver_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_NAVER_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_BILLING_ALIPAY_REQ_ORDERID_CS' 전송
        /// 알리페이 캐시충전
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendBillingAlipayReqOrderIdCS(long accountSeq, int ProductId)
        {
            BillingAlipayReqOrderId_CS param = new BillingAlipayReqOrderId_CS();

            param.AccountSeq = accountSeq;
            param.ProductId = ProductId;

            log.write("----> sendBillingAlipayReqOrderIdCS");

            MemoryStream stream = Helper<BillingAlipayReqOrderId_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_ORDERID_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_BILLING_ALIPAY_REQ_CASH_CS' 전송
        /// 캐시 충전 알리페이
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="orderId">주문ID</param>
        public void sendBillingAlipayReqCashCS(long accountSeq, long orderId, int _ProductId)
        {
            BillingAlipayReqCash_CS param = new BillingAlipayReqCash_CS();

            param.AccountSeq = accountSeq;
            param.OrderId = orderId;
            param.ProductId = _ProductId;

            log.write("----> sendBillingAlipayReqCashCS");

            MemoryStream stream = Helper<BillingAlipayReqCash_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_ALIPAY_REQ_CASH_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_BILLING_XIAOMI_REQ_ORDERID_CS' 전송
        /// 샤오미 캐시충전
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendBillingXiaomiReqOrderIdCS(long accountSeq, int ProductId)
        {
            BillingXiaomiReqOrderId_CS param = new BillingXiaomiReqOrderId_CS();

            param.AccountSeq = accountSeq;
            param.ProductId = ProductId;

            log.write("----> sendBillingXiaomiReqOrderIdCS");

            MemoryStream stream = Helper<BillingXiaomiReqOrderId_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_ORDERID_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_BILLING_XIAOMI_REQ_CASH_CS' 전송
        /// 캐시 충전 샤오미
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="orderId">주문ID</param>
        public void sendBillingXiaomiReqCashCS(long accountSeq, long orderId, int _ProductId)
        {
            BillingXiaomiReqCash_CS param = new BillingXiaomiReqCash_CS();

            param.AccountSeq = accountSeq;
            param.OrderId = orderId;
            param.ProductId = _ProductId;

            log.write("----> sendBillingXiaomiReqOrderIdCS");

            MemoryStream stream = Helper<BillingXiaomiReqCash_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BILLING_XIAOMI_REQ_CASH_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_BUY_COIN_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="moneyId">아이템ID - 테이블 item_data 가 아니라, shop 에서"MSG_BUY_COIN_CS"에 보냄 수치</param>
        public void sendBuyCoinCS(long accountSeq, int moneyId)
        {
            BuyCoin_CS param = new BuyCoin_CS();

            param.AccountSeq = accountSeq;
            param.Id = moneyId;

            log.write("----> BuyCoinCS");

            MemoryStream stream = Helper<BuyCoin_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BUY_COIN_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_BUY_TICKET_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="moneyId">아이템ID - 테이블 item_data 가 아니라, shop 에서"MSG_BUY_TICKET_CS"에 보냄 수치</param>
        public void sendBuyTicketCS(long accountSeq, int moneyId)
        {
            BuyTicket_CS param = new BuyTicket_CS();

            param.AccountSeq = accountSeq;
            param.Id = moneyId;

            log.write("----> BuyTicketCS");

            MemoryStream stream = Helper<BuyTicket_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_BUY_TICKET_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_SOCIAL_GACHA_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendSocialGachaCS(long accountSeq)
        {
            SocialGacha_CS param = new SocialGacha_CS();

            param.AccountSeq = accountSeq;

            log.write("----> SocialGachaCS");

            MemoryStream stream = Helper<SocialGacha_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_SOCIAL_GACHA_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_ASK_HELP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">보내는 사람의 계정 ID</param>
        /// <param name="name">받는 사람 </param>
        /// <param name="FriendUid">친구의 계정 ID</param>
        /// <param name="map">맵 ID</param>
        /// <param name="missionId">미션 ID</param>
        public void sendAskHelpCS(long accountSeq, string name, long FriendUid, int map, int missionId)
        {
            AskHelp_CS param = new AskHelp_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = FriendUid;
            param.MapId = map;
            param.MissionId = missionId;

            log.write("----> AskHelpCS");

            MemoryStream stream = Helper<AskHelp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_ASK_HELP_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 미션 도움 요청 거부 'MSG_DENY_HELP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">보내는 사람의 계정 ID</param>
        /// <param name="name">받는 사람 </param>
        /// <param name="userSeq">친구의 계정 ID</param>
        public void sendDenyHelpCS(long accountSeq, string name, long userSeq, string postID)
        {
            DenyHelp_CS param = new DenyHelp_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = userSeq;
            param.PostId = postID;

            log.write("----> DenyHelpCS");

            MemoryStream stream = Helper<DenyHelp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_DENY_HELP_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_RECV_POST_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="postId">포스트 ID</param>
        public void sendRecvPostCS(long accountSeq, string postId)
        {
            RecvPost_CS param = new RecvPost_CS();

            param.AccountSeq = accountSeq;
            param.PostId = postId;

            log.write("----> RecvPostCS");

            MemoryStream stream = Helper<RecvPost_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_RECV_POST_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_INVITE_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="FriendUid">유저 시퀀스</param>
        public void sendInviteCS(long accountSeq, long FriendUid)
        {
            Invite_CS param = new Invite_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = FriendUid;

            log.write("----> InviteCS");

            MemoryStream stream = Helper<Invite_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_INVITE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_FRIEND_MESSAGE_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="FriendUid">유저 시퀀스</param>
        public void sendFriendMessageCS(long accountSeq, long FriendUid)
        {
            FriendMessage_CS param = new FriendMessage_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = FriendUid;

            log.write("----> sendFriendMessageCS");

            MemoryStream stream = Helper<FriendMessage_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_MESSAGE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_SEND_TICKET_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="FriendUid">유저 시퀀스</param>
        public void sendSendTicketCS(long accountSeq, long FriendUid, string name)
        {
            SendTicket_CS param = new SendTicket_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = FriendUid;

            log.write("----> sendSendTicketCS");

            MemoryStream stream = Helper<SendTicket_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_SEND_TICKET_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_DAILY_REWARD_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendDailyRewardCS(long accountSeq)
        {
            DailyReward_CS param = new DailyReward_CS();

            param.AccountSeq = accountSeq;

            log.write("----> sendSendTicketCS");

            MemoryStream stream = Helper<DailyReward_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_DAILY_REWARD_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_ALLOW_MESSAGE_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="allow">허락</param>
        public void sendAllowMessageCS(long accountSeq, bool allow)
        {
            AllowMessage_CS param = new AllowMessage_CS();

            param.AccountSeq = accountSeq;
            param.Allow = allow;

            log.write("----> sendAllowMessageCS");

            MemoryStream stream = Helper<AllowMessage_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_ALLOW_MESSAGE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_WITHDRAW_CS' 전송
        /// 계정 삭제
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="ID">ID</param>
        public void sendWithDrawCS(long accountSeq, string ID)
        {
            Withdraw_CS param = new Withdraw_CS();

            param.AccountSeq = accountSeq;
            param.Id = ID;

            log.write("----> sendWithDrawCS");

            MemoryStream stream = Helper<Withdraw_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_WITHDRAW_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_MEDAL_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="mMedalType">메달 ID</param>
        public void sendMedalCS(long accountSeq, MedalType mMedalType)
        {
            Medal_CS param = new Medal_CS();

            param.AccountSeq = accountSeq;
            param.Medal = mMedalType;

            log.write("----> sendMedalCS");

            MemoryStream stream = Helper<Medal_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_MEDAL_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_REVIEW_REWARD_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendReviewRewardCS(long accountSeq)
        {
            ReviewReward_CS param = new ReviewReward_CS();

            param.AccountSeq = accountSeq;

            log.write("----> sendReviewRewardCS");

            MemoryStream stream = Helper<ReviewReward_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REVIEW_REWARD_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_COUPON_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="Code">코드</param>
        public void sendCouponCS(long accountSeq, string Code)
        {
            Coupon_CS param = new Coupon_CS();

            param.AccountSeq = accountSeq;
            param.Code = Code;

            log.write("----> sendConponCS");

            MemoryStream stream = Helper<Coupon_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_COUPON_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_LADDER_QUERY_RANK_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="mapId">맵 ID</param>
        public void sendladderQueryRankCS(long accountSeq, int mapId)
        {
            LadderQueryRank_CS param = new LadderQueryRank_CS();

            param.AccountSeq = accountSeq;
            param.MapId = mapId;

            log.write("----> sendladderQueryRankCS");

            MemoryStream stream = Helper<LadderQueryRank_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 지난주 래더 랭킹 정보 요청 'MSG_LADDER_QUERY_RANK_LASTWEEK_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void msgladderQueryRankLaskWeekSC(long accountSeq)
        {
            LadderQueryRankLastWeek_CS param = new LadderQueryRankLastWeek_CS();

            param.AccountSeq = accountSeq;            

            log.write("----> msgladderQueryRankLaskWeekSC");

            MemoryStream stream = Helper<LadderQueryRankLastWeek_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_LADDER_QUERY_RANK_LASTWEEK_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_LADDER_REWARD_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="mapId">맵 ID</param>
        public void sendLadderRewardCS(long accountSeq, int mapId)
        {
            LadderReward_CS param = new LadderReward_CS();

            param.AccountSeq = accountSeq;
            param.MapId = mapId;

            log.write("----> sendLadderRewardCS");

            MemoryStream stream = Helper<LadderReward_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_LADDER_REWARD_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_LADDER_QUERY_MY_RANK_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정ID</param>
        /// <param name="mapId">맵 ID</param>
        public void sendLadderQueryMyRankCS(long accountSeq, int mapId)
        {
            LadderQueryMyRank_CS param = new LadderQueryMyRank_CS();

            param.AccountSeq = accountSeq;
            param.MapId = mapId;

            log.write("----> sendLadderQueryMyRankCS");

            MemoryStream stream = Helper<LadderQueryMyRank_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_LADDER_QUERY_MY_RANK_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_PET_INVEN_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="petId">펫 ID</param>
        public void sendPetInvenCS(long accountSeq, int petId)
        {
            PetInven_CS param = new PetInven_CS();

            param.AccountSeq = accountSeq;
            param.PetId = petId;

            log.write("----> sendPetInvenCS");

            MemoryStream stream = Helper<PetInven_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_PET_INVEN_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_GACHA_GEAR_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="b_Premium">프리미엄인지</param>
        public void sendGachaGearCS(long accountSeq, bool b_Premium)
        {
            GachaGear_CS param = new GachaGear_CS();

            param.AccountSeq = accountSeq;
            param.Premium = b_Premium;

            log.write("----> sendGachaTreasureCS");

            MemoryStream stream = Helper<GachaGear_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GACHA_GEAR_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_TREASURE_COMBINE_CS' send
        /// </summary>
        /// <param name="accountSeq">account ID</param>
        /// <param name="treasureIds">the three treasures combined</param>
        public void sendTreasureCombineCS(long accountSeq, List<int> treasureIds)
        {
            TreasureCombine_CS param = new TreasureCombine_CS();

            param.AccountSeq = accountSeq;
            param.TreasureIds = treasureIds;

            log.write("----> sendTreasureCombineCS");

            MemoryStream stream = Helper<TreasureCombine_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_TREASURE_COMBINE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_GEAR_UP_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="GearTargetId">타겟 gear ID</param>
        /// <param name="GearSourceId">재료 gear ID</param>
        public void sendGearUpCS(long accountSeq, string GearTargetId, string GearSourceId)
        {
            GearUp_CS param = new GearUp_CS();

            param.AccountSeq = accountSeq;
            param.GearTargetId = GearTargetId;
            param.GearSourceId = GearSourceId;

            log.write("----> sendGearUpCS");

            MemoryStream stream = Helper<GearUp_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_GEAR_UP_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_SELL_GEAR_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="gearId">기어 ID</param>
        public void sendSellGearCS(long accountSeq, string gearId)
        {
            SellGear_CS param = new SellGear_CS();

            param.AccountSeq = accountSeq;
            param.GearId = gearId;

            log.write("----> sendSellGearCS");

            MemoryStream stream = Helper<SellGear_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_SELL_GEAR_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_FRIEND_SEARCH_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="friendUid">친구 ID</param>
        public void sendFriendSearchCS(long accountSeq, long friendUid)
        {
            FriendSearch_CS param = new FriendSearch_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = friendUid;

            log.write("----> sendFriendSearchCS");

            MemoryStream stream = Helper<FriendSearch_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_SEARCH_CS, accountSeq, stream, true);
        }
        

        /// <summary>
        /// 'MSG_FRIEND_REQUEST_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="friendUid">친구 ID</param>
        public void sendFriendRequestCS(long accountSeq, long friendUid)
        {
            FriendRequest_CS param = new FriendRequest_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = friendUid;

            log.write("----> sendFriendSearchCS");

            MemoryStream stream = Helper<FriendRequest_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_REQUEST_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_REQ_FRIENDREQ_CS' 전송
        /// 친구추가 신청 목록
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
       public void sendReq_FriendReqCS(long accountSeq)
        {
            ReqFriendReq_CS param = new ReqFriendReq_CS();

            param.AccountSeq = accountSeq;

            log.write("----> sendReq_FriendReqCS");

            MemoryStream stream = Helper<ReqFriendReq_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_REQ_FRIENDREQ_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_FRIEND_ACCEPT_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="friendUid">친구 ID</param>
        public void sendFriendAcceptCS(long accountSeq, long friendUid)
        {
            FriendAccept_CS param = new FriendAccept_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = friendUid;

            log.write("----> sendFriendAcceptCS");

            MemoryStream stream = Helper<FriendAccept_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_ACCEPT_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_FRIEND_DENY_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="friendUid">친구 ID</param>
        public void sendFriendDenyCS(long accountSeq, long friendUid)
        {
            FriendDeny_CS param = new FriendDeny_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = friendUid;

            log.write("----> sendFriendDenyCS");

            MemoryStream stream = Helper<FriendDeny_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_DENY_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_FRIEND_DELETE_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        /// <param name="friendUid">친구 ID</param>
        public void sendFriendDeleteCS(long accountSeq, long friendUid)
        {
            FriendDelete_CS param = new FriendDelete_CS();

            param.AccountSeq = accountSeq;
            param.FriendUid = friendUid;

            log.write("----> sendFriendDeleteCS");

            MemoryStream stream = Helper<FriendDelete_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_DELETE_CS, accountSeq, stream, true);
        }
        
        /// <summary>
        /// 'MSG_FRIEND_RECOMMEND_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendFriendRecommendCS(long accountSeq)
        {
            FriendRecommend_CS param = new FriendRecommend_CS();

            param.AccountSeq = accountSeq;

            log.write("----> sendFriendRecommendCS");

            MemoryStream stream = Helper<FriendRecommend_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_FRIEND_RECOMMEND_CS, accountSeq, stream, true);
        }

        /// <summary>
        /// 'MSG_ASSET_QUERY_RANK_CS' 전송
        /// </summary>
        /// <param name="accountSeq">계정 ID</param>
        public void sendAssetQueryRankCS(long accountSeq)
        {
            AssetQueryRank_CS param = new AssetQueryRank_CS();

            param.AccountSeq = accountSeq;

            log.write("----> sendAssetQueryRankCS");

            MemoryStream stream = Helper<AssetQueryRank_CS>.ThriftObjToBuffer(param);
            Send((int)EM_PACKET_TYPE.MSG_ASSET_QUERY_RANK_CS, accountSeq, stream, true);
        }

        #endregion
    }
}

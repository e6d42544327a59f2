// Stand-in for the login server's steps: version check, AES key, game server info, register, login, authenticate, heartbeat.
using msg;

namespace GameServer
{
	public partial class Server
	{
		void RegisterCoreHandlers()
		{
			On<VersionInfo_CS>(EM_PACKET_TYPE.MSG_VERSION_INFO_CS, EM_PACKET_TYPE.MSG_PATCH_INFO_SC, Version);
			On<Register_CS>(EM_PACKET_TYPE.MSG_REGISTER_CS, EM_PACKET_TYPE.MSG_REGISTER_SC, Register);
			On<Login_CS>(EM_PACKET_TYPE.MSG_LOGIN_CS, EM_PACKET_TYPE.MSG_LOGIN_SC, Login);
			On<Authenticate_CS>(EM_PACKET_TYPE.MSG_AUTHENTICATE_CS, EM_PACKET_TYPE.MSG_AUTHENTICATE_SC, Authenticate);
			m_Handlers[EM_PACKET_TYPE.MSG_HEARTBEAT_ACK] = (s, body) => null;
			m_Handlers[EM_PACKET_TYPE.MSG_KEEPALIVE_CS] = (s, body) => null;
		}

		/// <summary>
		/// Another version gets the patch info; the right one gets the AES key, then this same server as the game server.
		/// </summary>
		Thrift.Protocol.TBase Version(Session s, VersionInfo_CS req)
		{
			short dataVersion = (short)Setting("Version");
			if (req.BinVersion != BinVersion || req.DataVersion != dataVersion)
				return new PatchInfo_SC { BinVersion = BinVersion, DataVersion = dataVersion };
			s.Send(EM_PACKET_TYPE.MSG_AES_KEY_IV_SC, new AesKeyIv_SC { Key = m_AesKey, Iv = m_AesIv });
			s.Send(EM_PACKET_TYPE.MSG_GAME_SERVER_INFO_SC, new GameServerInfo_SC { Ip = ((System.Net.IPEndPoint)m_Listener.LocalEndpoint).Address.ToString(), Port = Port });
			return null;
		}

		Thrift.Protocol.TBase Register(Session s, Register_CS req)
		{
			if (FindById(req.Id) != null)
				return new Register_SC { Result = RegisterResult.ERROR_ALREADY, AccountSeq = 0 };
			s.Account = NewAccount(req.Id, req.Pw);
			return new Register_SC { Result = RegisterResult.SUCCESS, AccountSeq = s.Account.AccountSeq };
		}

		Thrift.Protocol.TBase Login(Session s, Login_CS req)
		{
			Account a = FindById(req.Id);
			if (a == null)
				return new Login_SC { Result = LoginResult.ERROR_ID, AccountSeq = 0 };
			if (a.Password != req.Pw)
				return new Login_SC { Result = LoginResult.ERROR_PW, AccountSeq = 0 };
			s.Account = a;
			return new Login_SC { Result = a.Nickname.Length == 0 ? LoginResult.SUCCESS_NOT_NICK : LoginResult.SUCCESS, AccountSeq = a.AccountSeq, Nick = a.Nickname };
		}

		/// <summary>
		/// Social sign-in: the id is the sign-in service's; a first sign-in makes the account.
		/// </summary>
		Thrift.Protocol.TBase Authenticate(Session s, Authenticate_CS req)
		{
			Account a = FindById(req.Id) ?? NewAccount(req.Id, null);
			s.Account = a;
			return new Authenticate_SC { Result = a.Nickname.Length == 0 ? AuthenticateResult.SUCCESS_NOT_NICK : AuthenticateResult.SUCCESS, AccountSeq = a.AccountSeq, Nick = a.Nickname };
		}
	}
}

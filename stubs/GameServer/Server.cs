// Stand-in for the login and game servers: one listener on 127.0.0.1 plays both, with in-memory accounts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using csNet;
using msg;
using Thrift.Protocol;

namespace GameServer
{
	public partial class Server : IDisposable
	{
		/// <summary>
		/// The client version to send (with BasicData's Version); another one gets MSG_PATCH_INFO_SC.
		/// </summary>
		public string BinVersion = "1.0.0";
		/// <summary>
		/// Seconds between two MSG_HEARTBEAT_REQ on each connection.
		/// </summary>
		public int HeartbeatSec = 60;

		/// <summary>
		/// Every account by AccountSeq; lock Lock to touch them (handlers already run under it).
		/// </summary>
		public readonly Dictionary<long, Account> Accounts = new Dictionary<long, Account>();
		public readonly object Lock = new object();
		readonly List<Session> m_Sessions = new List<Session>();
		readonly Dictionary<EM_PACKET_TYPE, Func<Session, byte[], TBase>> m_Handlers = new Dictionary<EM_PACKET_TYPE, Func<Session, byte[], TBase>>();
		readonly Dictionary<EM_PACKET_TYPE, EM_PACKET_TYPE> m_ReplyTypes = new Dictionary<EM_PACKET_TYPE, EM_PACKET_TYPE>();
		readonly string m_AesKey = Guid.NewGuid().ToString("N");
		readonly string m_AesIv = Guid.NewGuid().ToString("N");
		internal readonly Aes Aes;
		readonly TcpListener m_Listener;
		Timer m_Heartbeat;
		long m_NextSeq = 1000;
		public readonly Random Rand = new Random();

		public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

		public Server(int port)
		{
			Aes = new Aes(m_AesKey, m_AesIv);
			m_Listener = new TcpListener(IPAddress.Loopback, port);
			RegisterCoreHandlers();
			RegisterPlayerHandlers();
			RegisterShopHandlers();
		}

		partial void RegisterShopHandlers();

		/// <summary>
		/// Registers the handler of a request; what it returns (unless null) goes back as replyType.
		/// Handlers run one at a time, under Lock.
		/// </summary>
		public void On<TReq>(EM_PACKET_TYPE reqType, EM_PACKET_TYPE replyType, Func<Session, TReq, TBase> handler) where TReq : TBase, new()
		{
			m_Handlers[reqType] = (s, body) => handler(s, Helper<TReq>.BufferToThriftObj(body));
			m_ReplyTypes[reqType] = replyType;
		}

		public void Start()
		{
			m_Listener.Start();
			Thread thread = new Thread(AcceptLoop);
			thread.IsBackground = true;
			thread.Start();
			m_Heartbeat = new Timer(_ => { foreach (Session s in SessionsCopy()) s.Send(EM_PACKET_TYPE.MSG_HEARTBEAT_REQ, null); }, null, HeartbeatSec * 1000, HeartbeatSec * 1000);
		}

		public void Stop()
		{
			if (m_Heartbeat != null)
				m_Heartbeat.Dispose();
			m_Listener.Stop();
			foreach (Session s in SessionsCopy())
				s.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		List<Session> SessionsCopy()
		{
			lock (m_Sessions)
				return new List<Session>(m_Sessions);
		}

		/// <summary>
		/// The connections logged in as this account (for notifications to another player).
		/// </summary>
		public List<Session> SessionsOf(long accountSeq)
		{
			return SessionsCopy().FindAll(s => s.Account != null && s.Account.AccountSeq == accountSeq);
		}

		void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient client = m_Listener.AcceptTcpClient();
					Session session = new Session(this, client);
					lock (m_Sessions)
						m_Sessions.Add(session);
					Thread thread = new Thread(() => Serve(session));
					thread.IsBackground = true;
					thread.Start();
				}
			}
			catch (Exception)
			{
				// listener stopped
			}
		}

		void Serve(Session session)
		{
			try
			{
				PacketBuffer packet;
				while ((packet = PacketBuffer.Read(session.Stream)) != null)
					Dispatch(session, packet);
			}
			catch (Exception e)
			{
				Console.WriteLine("[server] connection closed: " + e.Message);
			}
			session.Close();
			lock (m_Sessions)
				m_Sessions.Remove(session);
		}

		void Dispatch(Session session, PacketBuffer packet)
		{
			EM_PACKET_TYPE type = (EM_PACKET_TYPE)packet.MsgType;
			Func<Session, byte[], TBase> handler;
			if (!m_Handlers.TryGetValue(type, out handler))
			{
				Console.WriteLine("[server] no handler for " + type);
				return;
			}
			byte[] body = packet.Body;
			if (packet.Encrypted && (body = Aes.Decrypt(body, body.Length, false)) == null)
				return;
			TBase reply;
			lock (Lock)
			{
				// A reconnect to the game server resends without authenticating: the header names the account.
				if (session.Account == null)
					Accounts.TryGetValue(packet.UserId, out session.Account);
				if (session.Account != null)
					Roll(session.Account);
				try
				{
					reply = handler(session, body);
				}
				catch (Exception e)
				{
					Console.WriteLine("[server] " + type + " failed: " + e.Message);
					return;
				}
			}
			if (reply != null)
				session.Send(m_ReplyTypes[type], reply);
		}

		/// <summary>
		/// A new account with what BasicData gives a first player.
		/// </summary>
		public Account NewAccount(string id, string password)
		{
			Account a = new Account(++m_NextSeq, id, password);
			a.Seen = DateTime.Now;
			a.Coin = Setting("CoinDefault");
			a.Cash = Setting("CashDefault");
			a.Ticket = Setting("TicketDefault");
			XmlElement basic = Table("BasicData");
			a.LastPlayCharId = int.Parse(basic["DefaultCharacter"].GetAttribute("ID"));
			a.Chars.Add(new CharInfo { CharId = a.LastPlayCharId, CharLevel = int.Parse(basic["DefaultCharacter"].GetAttribute("level")) });
			a.LastPlayPetId = int.Parse(basic["DefaultPet"].GetAttribute("ID"));
			a.Pets.Add(new PetInfo { PetId = a.LastPlayPetId, PetLevel = int.Parse(basic["DefaultPet"].GetAttribute("level")), PetInven = 0 });
			Accounts[a.AccountSeq] = a;
			return a;
		}

		/// <summary>
		/// A number of BasicData, e.g. Setting("NickChangeCash").
		/// </summary>
		public int Setting(string name)
		{
			return int.Parse(Table("BasicData")[name].InnerText);
		}

		public Account FindById(string id)
		{
			foreach (Account a in Accounts.Values)
				if (a.Id == id)
					return a;
			return null;
		}
	}

	/// <summary>
	/// One client connection and the account it is logged in as.
	/// </summary>
	public class Session
	{
		public readonly Server Server;
		public Account Account;
		readonly TcpClient m_Client;
		internal readonly Stream Stream;

		public Session(Server server, TcpClient client)
		{
			Server = server;
			m_Client = client;
			Stream = client.GetStream();
		}

		/// <summary>
		/// Sends a message (null: empty body); those after MSG_AES_KEY_IV_SC go encrypted with the checksum byte.
		/// </summary>
		public void Send(EM_PACKET_TYPE type, TBase message)
		{
			byte[] packet = Packet(Server.Aes, type, message, Account != null ? Account.AccountSeq : 0);
			try
			{
				lock (this)
					Stream.Write(packet, 0, packet.Length);
			}
			catch (Exception)
			{
				// closed meanwhile
			}
		}

		public void Close()
		{
			m_Client.Close();
		}

		/// <summary>
		/// The bytes of a message as the server sends it: those after MSG_AES_KEY_IV_SC encrypted with the checksum byte.
		/// </summary>
		public static byte[] Packet(csNet.Aes aes, EM_PACKET_TYPE type, TBase message, long userId)
		{
			byte[] body = new byte[0];
			if (message != null)
			{
				MemoryStream stream = new MemoryStream();
				message.Write(new TBinaryProtocol(new Thrift.Transport.TStreamTransport(stream, stream)));
				body = stream.ToArray();
			}
			bool encrypted = PacketBuffer.IsEncrypted((int)type);
			if (encrypted)
				body = aes.Encrypt(body, body.Length, true);
			return PacketBuffer.Build((int)type, userId, encrypted, body, body.Length);
		}
	}
}

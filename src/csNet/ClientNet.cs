using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace csNet
{
	/// <summary>
	/// TCP connection to one server at a time. A receive thread puts each whole packet into the RecvQueue;
	/// when the connection drops without Close, it signals the reconnect event NetManager waits on.
	/// </summary>
	public class ClientNet : IDisposable
	{
		RecvQueue m_RecvQueue;
		ManualResetEvent m_EventReconnect;
		TcpClient m_Client;
		readonly object m_SendLock = new object();

		public ClientNet(RecvQueue recvQueue, ManualResetEvent eventReconnect)
		{
			m_RecvQueue = recvQueue;
			m_EventReconnect = eventReconnect;
		}

		/// <summary>
		/// Closes any current connection and connects; the callers only connect synchronously (bAsync false).
		/// </summary>
		public bool Connect(string ip, int port, bool bAsync)
		{
			Close();
			TcpClient client = new TcpClient();
			try
			{
				client.NoDelay = true;
				client.Connect(ip, port);
			}
			catch (Exception e)
			{
				log.write("Connect {0}:{1} failed: {2}", ip, port, e.Message);
				client.Close();
				return false;
			}
			m_Client = client;
			Thread thread = new Thread(() => ReceiveLoop(client));
			thread.IsBackground = true;
			thread.Start();
			return true;
		}

		void ReceiveLoop(TcpClient client)
		{
			try
			{
				PacketBuffer packet;
				while ((packet = PacketBuffer.Read(client.GetStream())) != null)
					m_RecvQueue.Enqueue(packet);
			}
			catch (Exception e)
			{
				log.write("Receive: {0}", e.Message);
			}
			if (m_Client == client)
			{
				log.write("Connection lost");
				SignalReconnect();
			}
		}

		public bool Send(int msgType, byte[] buffer, int length, long userId)
		{
			TcpClient client = m_Client;
			if (client == null)
				return false;
			byte[] packet = PacketBuffer.Build(msgType, userId, PacketBuffer.IsEncrypted(msgType), buffer, length);
			try
			{
				lock (m_SendLock)
					client.GetStream().Write(packet, 0, packet.Length);
				return true;
			}
			catch (Exception e)
			{
				log.write("Send {0} failed: {1}", msgType, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Closes the connection on purpose: its receive thread ends without asking to reconnect.
		/// </summary>
		public void Close()
		{
			TcpClient client = m_Client;
			m_Client = null;
			if (client != null)
				client.Close();
		}

		public void SignalReconnect()
		{
			m_EventReconnect.Set();
		}

		public void Dispose()
		{
			Close();
		}
	}

	/// <summary>
	/// Packets handed from the receive thread to the main loop.
	/// </summary>
	public class RecvQueue
	{
		Queue<PacketBuffer> m_Queue = new Queue<PacketBuffer>();

		public void Enqueue(PacketBuffer packet)
		{
			lock (m_Queue)
				m_Queue.Enqueue(packet);
		}

		public PacketBuffer Dequeue()
		{
			lock (m_Queue)
				return m_Queue.Count > 0 ? m_Queue.Dequeue() : null;
		}

		public int Size()
		{
			lock (m_Queue)
				return m_Queue.Count;
		}
	}
}

/*
 * Routes each received packet to the one receiver registered for its message type. Process looks
 * up the receiver first, so a packet with no receiver is logged and dropped before any decryption.
 * Encrypted bodies go through the network manager's AesDecrypt and are dropped when it returns
 * null; otherwise the receiver gets the plain body.
 */
using System.Collections.Generic;
using msg;

namespace csNet
{
	/// <summary>
	/// Receives the plain body of one packet.
	/// </summary>
	public delegate void PacketReceiver(byte[] data);

	public delegate void delegateUpdateNetworkStatus(NETWORK_STATUS status);

	public enum NETWORK_STATUS
	{
		NETWORK_CONNECTING_LOGIN,
		NETWORK_FAILED_CONNECT_LOGIN,
		NETWORK_SENDING_VERSIONINFO,
		NETWORK_CONNECTING_GAME,
		NETWORK_FAILED_CONNECT_GAME,
		NETWORK_SENDING_AUTHENTICATE,
		NETWORK_REQUESTING_USERINFO,
		NETWORK_REQUESTING_FRIENDINFO,
		NETWORK_REQUESTING_FRIENDSTAT,
		NETWORK_REQUESTING_CHARINFO,
		NETWORK_REQUESTING_PETINFO,
		NETWORK_REQUESTING_TREASUREINFO,
		NETWORK_REQUESTING_ITEMINFO,
		NETWORK_REQUESTING_GAMEINFO,
		NETWORK_REQUESTING_POSTINFO,
		NETWORK_REQUESTING_RANDOMBOXINFO,
		NETWORK_REQUESTING_SOCIALSLOTINFO,
		NETWORK_REQUESTING_EVENTINFO,
		NETWORK_SENDING_GAMESTART,
		NETWORK_SENDING_GAMEOVER,
		NETWORK_RECONNECTING,
	}

	/// <summary>
	/// Decrypts what a packet marks encrypted (replies carry the checksum byte) and calls the receiver
	/// registered for its type.
	/// </summary>
	public class PacketProcess
	{
		Dictionary<EM_PACKET_TYPE, PacketReceiver> m_Receivers = new Dictionary<EM_PACKET_TYPE, PacketReceiver>();

		public void RegisterFunc(EM_PACKET_TYPE PacketType, PacketReceiver ReceiverFunc)
		{
			// Registering a second receiver for the same type replaces the first one rather than
			// adding to it.
			m_Receivers[PacketType] = ReceiverFunc;
		}

		public void Process(PacketBuffer Packet)
		{
			PacketReceiver receiver;
			// The header int is cast without a range check, so an unknown type number simply finds
			// no receiver.
			if (!m_Receivers.TryGetValue((EM_PACKET_TYPE)Packet.MsgType, out receiver))
			{
				log.write("No receiver for packet {0}", Packet.MsgType);
				return;
			}
			byte[] body = Packet.Body;
			if (Packet.Encrypted)
			{
				body = UserData.mNetMain.m_NetManager.AesDecrypt(body, body.Length, true);
				if (body == null)
				{
					log.write("Packet {0} dropped: decryption or checksum failed", Packet.MsgType);
					return;
				}
			}
			receiver(body);
		}
	}
}

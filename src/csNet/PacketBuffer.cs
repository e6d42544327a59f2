using System;
using System.Buffers.Binary;
using System.IO;
using msg;

namespace csNet
{
	/// <summary>
	/// One packet on the wire, the only layout the client and the server stand-in use. Big-endian:
	/// length of the whole packet (int32), message type (int32), user id (int64), encrypted flag
	/// (1 byte), body.
	/// </summary>
	public class PacketBuffer
	{
		public const int HEADER_SIZE = 17;

		public int MsgType;
		public long UserId;
		public bool Encrypted;
		public byte[] Body;

		/// <summary>
		/// Messages after MSG_AES_KEY_IV_SC travel AES-encrypted; heartbeat, version, server info and key do not.
		/// </summary>
		public static bool IsEncrypted(int msgType)
		{
			return msgType > (int)EM_PACKET_TYPE.MSG_AES_KEY_IV_SC;
		}

		/// <summary>
		/// The bytes of one packet carrying body[0..length).
		/// </summary>
		public static byte[] Build(int msgType, long userId, bool encrypted, byte[] body, int length)
		{
			byte[] buf = new byte[HEADER_SIZE + length];
			BinaryPrimitives.WriteInt32BigEndian(buf, buf.Length);
			BinaryPrimitives.WriteInt32BigEndian(buf.AsSpan(4), msgType);
			BinaryPrimitives.WriteInt64BigEndian(buf.AsSpan(8), userId);
			buf[16] = (byte)(encrypted ? 1 : 0);
			Buffer.BlockCopy(body, 0, buf, HEADER_SIZE, length);
			return buf;
		}

		/// <summary>
		/// The packet at the start of buf[0..count), or null while it has not all arrived.
		/// </summary>
		public static PacketBuffer Parse(byte[] buf, int count)
		{
			if (count < HEADER_SIZE)
				return null;
			int length = BinaryPrimitives.ReadInt32BigEndian(buf);
			if (length < HEADER_SIZE)
				throw new InvalidDataException("Bad packet length " + length);
			if (count < length)
				return null;
			PacketBuffer p = new PacketBuffer();
			p.MsgType = BinaryPrimitives.ReadInt32BigEndian(buf.AsSpan(4));
			p.UserId = BinaryPrimitives.ReadInt64BigEndian(buf.AsSpan(8));
			p.Encrypted = buf[16] != 0;
			p.Body = buf.AsSpan(HEADER_SIZE, length - HEADER_SIZE).ToArray();
			return p;
		}

		/// <summary>
		/// Reads one whole packet from the stream; null when the stream ends.
		/// </summary>
		public static PacketBuffer Read(Stream stream)
		{
			byte[] head = new byte[HEADER_SIZE];
			if (stream.ReadAtLeast(head, HEADER_SIZE, false) < HEADER_SIZE)
				return null;
			int length = BinaryPrimitives.ReadInt32BigEndian(head);
			if (length < HEADER_SIZE)
				throw new InvalidDataException("Bad packet length " + length);
			byte[] buf = new byte[length];
			head.CopyTo(buf, 0);
			if (stream.ReadAtLeast(buf.AsSpan(HEADER_SIZE), length - HEADER_SIZE, false) < length - HEADER_SIZE)
				return null;
			return Parse(buf, length);
		}
	}
}

// Server-to-client replies (account, connection, info, run): generated form.
using System.Collections.Generic;

namespace msg
{
	/// <summary>
	/// A message with two fields: a string under ID 1 and a 16-bit integer under ID 2. Each value
	/// sits in a private field, and __isset records whether it was ever assigned. Write sends only
	/// assigned fields, and a short of 0 cannot by itself tell a sent zero from a value that never
	/// arrived.
	/// </summary>
	[System.Serializable]
	public class PatchInfo_SC : Thrift.Protocol.TBase
	{
		private  string _binVersion;
		private  short _dataVersion;
		[System.Serializable]
		public struct Isset {
			public bool binVersion;
			public bool dataVersion;
		}
		
		/// <summary>
		/// The flags are public and mutable. Clearing one by hand makes Write omit that field even
		/// though the value is still held. Read never clears a flag, so reading a second body into
		/// the same instance keeps the flags and values of fields the first body had and the second
		/// lacks.
		/// </summary>
		public Isset __isset;
		
		public string BinVersion
		{
			get { return _binVersion; }
			set {
				// Every assignment sets the flag, including the ones Read makes. Nothing through
				// the property can clear it again.
				__isset.binVersion = true;
				this._binVersion = value;
			}
		}
		
		public short DataVersion
		{
			get { return _dataVersion; }
			set {
				__isset.dataVersion = true;
				this._dataVersion = value;
			}
		}
		
		
		/// <summary>
		/// Consumes one struct. It reads field headers until the Stop marker and dispatches on the
		/// numeric ID, never on the name. A field whose wire type differs from the expected one is
		/// skipped whole. For example, an ID 2 field sent as I32 leaves DataVersion at 0 with its
		/// flag false, and the next header is then read normally.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				// The Stop marker is the only way out of this loop, so a body cut short before it
				// makes the protocol read fail rather than return a partial object quietly.
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.String) {
							// Assigning through BinVersion rather than _binVersion is what marks
							// the field as present once it is found on the wire.
							BinVersion = iprot.ReadString();
						} else { 
							// Skip consumes exactly the bytes of the declared type, including
							// nested containers, which keeps the stream aligned for the next
							// header.
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I16) {
							DataVersion = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// IDs this class does not know are skipped, so a body carrying extra fields
					// still parses. Only IDs 1 and 2 are kept.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Keep each End call paired with its Begin call so the protocol stays in step; the
				// Read and Write of every message here follow the same pairing.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes only flagged fields, in ascending ID order, and ends with the Stop marker that
		/// Read loops on. A string is also left out when it is null even if flagged, so setting
		/// BinVersion to null and writing yields a struct without field 1.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PatchInfo_SC");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field. Name, type and ID are overwritten before each
			// WriteFieldBegin, so a new field must set all three. Read matches fields by type and
			// ID alone.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// The null check comes before the flag. Reference fields need both conditions to be
			// written, while value fields need only the flag.
			if (BinVersion != null && __isset.binVersion) {
				field.Name = "binVersion";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BinVersion);
				oprot.WriteFieldEnd();
			}
			// A flagged DataVersion of 0 is written as a real zero. An unflagged one is omitted,
			// and Read on the other side then leaves it unflagged too.
			if (__isset.dataVersion) {
				field.Name = "dataVersion";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(DataVersion);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints the current values whether flagged or not. An unsent DataVersion shows as 0 and
		/// an unsent BinVersion as nothing, so this text cannot show which fields arrived.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PatchInfo_SC(");
			__sb.Append("BinVersion: ");
			__sb.Append(BinVersion);
			__sb.Append(",DataVersion: ");
			__sb.Append(DataVersion);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Holds a string Ip under ID 1 and an int Port under ID 2. Both follow the same flag, read and
	/// write rules as PatchInfo_SC.
	/// </summary>
	[System.Serializable]
	public class GameServerInfo_SC : Thrift.Protocol.TBase
	{
		private  string _ip;
		private  int _port;
		[System.Serializable]
		public struct Isset {
			public bool ip;
			public bool port;
		}
		
		public Isset __isset;
		
		public string Ip
		{
			get { return _ip; }
			set {
				__isset.ip = true;
				this._ip = value;
			}
		}
		
		public int Port
		{
			get { return _port; }
			set {
				__isset.port = true;
				this._port = value;
			}
		}
		
		
		/// <summary>
		/// Port is read only when its header says I32. A Port sent as I16 or I64 is skipped rather
		/// than converted, leaving Port 0 and __isset.port false. Code that uses Port should check
		/// that flag, because 0 is also what an absent field yields.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.String) {
							Ip = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// The type test guards the read: calling ReadI32 on a field of another
						// width would take the wrong number of bytes and shift every later header.
						if (field.Type == Thrift.Protocol.TType.I32) {
							Port = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameServerInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Ip is written only when it is both flagged and non-null. An object with only Port
			// set therefore produces a struct holding just field 2.
			if (Ip != null && __isset.ip) {
				field.Name = "ip";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Ip);
				oprot.WriteFieldEnd();
			}
			if (__isset.port) {
				field.Name = "port";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Port);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Port prints as 0 when it was never received, and a null Ip appends nothing, giving text
		/// such as "GameServerInfo_SC(Ip: ,Port: 0)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameServerInfo_SC(");
			__sb.Append("Ip: ");
			__sb.Append(Ip);
			__sb.Append(",Port: ");
			__sb.Append(Port);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Carries two strings, Key under ID 1 and Iv under ID 2. Each is read only when its wire type
	/// is String.
	/// </summary>
	[System.Serializable]
	public class AesKeyIv_SC : Thrift.Protocol.TBase
	{
		private  string _key;
		private  string _iv;
		[System.Serializable]
		public struct Isset {
			public bool key;
			public bool iv;
		}
		
		public Isset __isset;
		
		public string Key
		{
			get { return _key; }
			set {
				__isset.key = true;
				this._key = value;
			}
		}
		
		public string Iv
		{
			get { return _iv; }
			set {
				__isset.iv = true;
				this._iv = value;
			}
		}
		
		
		/// <summary>
		/// The two fields are independent. A body carrying only field 1 leaves Iv null and
		/// __isset.iv false, and Read still returns normally, so a consumer must check both values
		/// before using them.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.String) {
							Key = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Under the binary protocol each string arrives as a byte count followed
						// by UTF-8 bytes, and ReadString turns it back into a .NET string.
						if (field.Type == Thrift.Protocol.TType.String) {
							Iv = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AesKeyIv_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Key != null && __isset.key) {
				field.Name = "key";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Key);
				oprot.WriteFieldEnd();
			}
			// Both strings are guarded by the flag and a null check, so a flagged but null Iv is
			// simply left out of the output.
			if (Iv != null && __isset.iv) {
				field.Name = "iv";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Iv);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Key and Iv are printed in full, so logging this object puts both strings into the log
		/// text.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AesKeyIv_SC(");
			__sb.Append("Key: ");
			__sb.Append(Key);
			__sb.Append(",Iv: ");
			__sb.Append(Iv);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Declares no fields. Its body is only the Stop marker, and the packet type alone identifies
	/// the message.
	/// </summary>
	[System.Serializable]
	public class Maintenance_SC : Thrift.Protocol.TBase
	{
		[System.Serializable]
		public struct Isset {
		}
		
		public Isset __isset;
		
		
		/// <summary>
		/// Every field that arrives goes to the default case and is skipped. A body with unexpected
		/// fields still reads without error and leaves nothing behind.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes the struct begin, the Stop marker and the struct end, which is the smallest body
		/// any message here can have.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Maintenance_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Always yields "Maintenance_SC()", since there are no values to print.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Maintenance_SC(");
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One int, RemainMin, under ID 1. An absent value also reads as 0, so only __isset.remainMin
	/// separates "none sent" from "zero sent".
	/// </summary>
	[System.Serializable]
	public class NotifyMaintenance_SC : Thrift.Protocol.TBase
	{
		private  int _remainMin;
		[System.Serializable]
		public struct Isset {
			public bool remainMin;
		}
		
		public Isset __isset;
		
		public int RemainMin
		{
			get { return _remainMin; }
			set {
				__isset.remainMin = true;
				this._remainMin = value;
			}
		}
		
		
		/// <summary>
		/// If ID 1 appears twice in a body, the second value overwrites the first; the last one
		/// read wins.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RemainMin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NotifyMaintenance_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Written only when flagged, so an instance built with the parameterless constructor
			// and never assigned serializes to an empty struct.
			if (__isset.remainMin) {
				field.Name = "remainMin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RemainMin);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("NotifyMaintenance_SC(");
			__sb.Append("RemainMin: ");
			__sb.Append(RemainMin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A field-free message read and written exactly as Maintenance_SC is. Read skips whatever
	/// arrives, and Write emits an empty struct.
	/// </summary>
	[System.Serializable]
	public class Quit_SC : Thrift.Protocol.TBase
	{
		[System.Serializable]
		public struct Isset {
		}
		
		public Isset __isset;
		
		
		/// <summary>
		/// The switch has only a default case, so the type of each incoming field does not matter;
		/// every one is skipped.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// No flags exist to consult. The output is the same for every instance.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Quit_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Quit_SC(");
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Another message without fields. Its meaning comes from the packet type under which it
	/// arrives.
	/// </summary>
	[System.Serializable]
	public class Ban_SC : Thrift.Protocol.TBase
	{
		[System.Serializable]
		public struct Isset {
		}
		
		public Isset __isset;
		
		
		/// <summary>
		/// Behaves like Quit_SC.Read: the loop only consumes headers and skips each field until
		/// Stop.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Ban_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Ban_SC(");
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A result code and a 64-bit account sequence. Result travels as an I32, is cast to
	/// RegisterResult on reading and is cast back to int on writing.
	/// </summary>
	[System.Serializable]
	public class Register_SC : Thrift.Protocol.TBase
	{
		private  RegisterResult _result;
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public RegisterResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The cast accepts any int. A value with no named RegisterResult
							// member, say 99, is stored as is and prints as the number in
							// ToString.
							Result = (RegisterResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// AccountSeq must arrive as I64. An I32 under ID 2 is skipped, not
						// widened, leaving AccountSeq 0 and unflagged.
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Register_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Result is a value type, so it is written whenever flagged, including when its
			// numeric value is 0.
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Result prints as its member name when the value is defined, and as the bare number
		/// otherwise.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Register_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// The same first two fields as Register_SC, but with a LoginResult code, plus a string Nick
	/// under ID 3.
	/// </summary>
	[System.Serializable]
	public class Login_SC : Thrift.Protocol.TBase
	{
		private  LoginResult _result;
		private  long _accountSeq;
		private  string _nick;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool accountSeq;
			public bool nick;
		}
		
		public Isset __isset;
		
		public LoginResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		
		/// <summary>
		/// Fields may come in any order, since each header carries its own ID. A body ordered 3, 1,
		/// 2 fills the same properties as one ordered 1, 2, 3.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The cast happens only after the I32 type check passes. A result
							// field of any other type leaves Result at the enum's zero value with
							// its flag false.
							Result = (LoginResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							Nick = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Login_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			// Nick is dropped from the output when it is null, even if flagged. Result and
			// AccountSeq are value types and depend on their flags alone.
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Values are printed in ID order. A missing Nick leaves an empty gap after "Nick: ".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Login_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Uses the same field IDs and wire types as Login_SC and differs only in the result enum. A
	/// body written from one reads field for field into the other, with the result int cast to the
	/// other enum type.
	/// </summary>
	[System.Serializable]
	public class Authenticate_SC : Thrift.Protocol.TBase
	{
		private  AuthenticateResult _result;
		private  long _accountSeq;
		private  string _nick;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool accountSeq;
			public bool nick;
		}
		
		public Isset __isset;
		
		public AuthenticateResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// As in the other result-bearing messages, the int is stored without
							// checking that AuthenticateResult names it.
							Result = (AuthenticateResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							Nick = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Authenticate_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			// The only reference field in this message, and so the only one with a null check in
			// Write.
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Authenticate_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// The largest message here. It has 33 fields with IDs 1 to 33 in declaration order: two I64
	/// (AccountSeq and Uid), five Bool and twenty-six I32. Each property, its Isset flag, its case
	/// in Read and its block in Write must agree on ID and type, so a new field means editing all
	/// four places plus ToString.
	/// </summary>
	[System.Serializable]
	public class ReqUserInfo_SC : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _uid;
		private  int _level;
		private  int _exp;
		private  int _cash;
		private  int _coin;
		private  int _ticket;
		private  int _specialTicket;
		private  int _ticketingRemainSec;
		private  int _bestScore;
		private  int _weeklyBestScore;
		private  int _lastWeekScore;
		private  int _lastPlayCharId;
		private  int _lastPlayPetId;
		private  int _nextMap;
		private  int _galnoZa;
		private  bool _dailyRewarded;
		private  bool _allowMessage;
		private  bool _review;
		private  bool _firstConnThisWeek;
		private  int _friendMsgTodayCount;
		private  int _todayTicketCount;
		private  int _inviteCountToday;
		private  int _inviteCountTotal;
		private  bool _medalThisWeek;
		private  int _gold;
		private  int _silver;
		private  int _bronze;
		private  int _skillA;
		private  int _skillB;
		private  int _skillC;
		private  int _todayLadderCount;
		private  int _nextRivalId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool uid;
			public bool level;
			public bool exp;
			public bool cash;
			public bool coin;
			public bool ticket;
			public bool specialTicket;
			public bool ticketingRemainSec;
			public bool bestScore;
			public bool weeklyBestScore;
			public bool lastWeekScore;
			public bool lastPlayCharId;
			public bool lastPlayPetId;
			public bool nextMap;
			public bool galnoZa;
			public bool dailyRewarded;
			public bool allowMessage;
			public bool review;
			public bool firstConnThisWeek;
			public bool friendMsgTodayCount;
			public bool todayTicketCount;
			public bool inviteCountToday;
			public bool inviteCountTotal;
			public bool medalThisWeek;
			public bool gold;
			public bool silver;
			public bool bronze;
			public bool skillA;
			public bool skillB;
			public bool skillC;
			public bool todayLadderCount;
			public bool nextRivalId;
		}
		
		/// <summary>
		/// One flag per field, 33 in all. A freshly constructed instance has every flag false and
		/// every value 0 or false.
		/// </summary>
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long Uid
		{
			get { return _uid; }
			set {
				__isset.uid = true;
				this._uid = value;
			}
		}
		
		public int Level
		{
			get { return _level; }
			set {
				__isset.level = true;
				this._level = value;
			}
		}
		
		public int Exp
		{
			get { return _exp; }
			set {
				__isset.exp = true;
				this._exp = value;
			}
		}
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
			}
		}
		
		public int Coin
		{
			get { return _coin; }
			set {
				__isset.coin = true;
				this._coin = value;
			}
		}
		
		public int Ticket
		{
			get { return _ticket; }
			set {
				__isset.ticket = true;
				this._ticket = value;
			}
		}
		
		public int SpecialTicket
		{
			get { return _specialTicket; }
			set {
				__isset.specialTicket = true;
				this._specialTicket = value;
			}
		}
		
		public int TicketingRemainSec
		{
			get { return _ticketingRemainSec; }
			set {
				__isset.ticketingRemainSec = true;
				this._ticketingRemainSec = value;
			}
		}
		
		public int BestScore
		{
			get { return _bestScore; }
			set {
				__isset.bestScore = true;
				this._bestScore = value;
			}
		}
		
		public int WeeklyBestScore
		{
			get { return _weeklyBestScore; }
			set {
				__isset.weeklyBestScore = true;
				this._weeklyBestScore = value;
			}
		}
		
		public int LastWeekScore
		{
			get { return _lastWeekScore; }
			set {
				__isset.lastWeekScore = true;
				this._lastWeekScore = value;
			}
		}
		
		public int LastPlayCharId
		{
			get { return _lastPlayCharId; }
			set {
				__isset.lastPlayCharId = true;
				this._lastPlayCharId = value;
			}
		}
		
		public int LastPlayPetId
		{
			get { return _lastPlayPetId; }
			set {
				__isset.lastPlayPetId = true;
				this._lastPlayPetId = value;
			}
		}
		
		public int NextMap
		{
			get { return _nextMap; }
			set {
				__isset.nextMap = true;
				this._nextMap = value;
			}
		}
		
		public int GalnoZa
		{
			get { return _galnoZa; }
			set {
				__isset.galnoZa = true;
				this._galnoZa = value;
			}
		}
		
		public bool DailyRewarded
		{
			get { return _dailyRewarded; }
			set {
				__isset.dailyRewarded = true;
				this._dailyRewarded = value;
			}
		}
		
		public bool AllowMessage
		{
			get { return _allowMessage; }
			set {
				__isset.allowMessage = true;
				this._allowMessage = value;
			}
		}
		
		public bool Review
		{
			get { return _review; }
			set {
				__isset.review = true;
				this._review = value;
			}
		}
		
		public bool FirstConnThisWeek
		{
			get { return _firstConnThisWeek; }
			set {
				__isset.firstConnThisWeek = true;
				this._firstConnThisWeek = value;
			}
		}
		
		public int FriendMsgTodayCount
		{
			get { return _friendMsgTodayCount; }
			set {
				__isset.friendMsgTodayCount = true;
				this._friendMsgTodayCount = value;
			}
		}
		
		public int TodayTicketCount
		{
			get { return _todayTicketCount; }
			set {
				__isset.todayTicketCount = true;
				this._todayTicketCount = value;
			}
		}
		
		public int InviteCountToday
		{
			get { return _inviteCountToday; }
			set {
				__isset.inviteCountToday = true;
				this._inviteCountToday = value;
			}
		}
		
		public int InviteCountTotal
		{
			get { return _inviteCountTotal; }
			set {
				__isset.inviteCountTotal = true;
				this._inviteCountTotal = value;
			}
		}
		
		public bool MedalThisWeek
		{
			get { return _medalThisWeek; }
			set {
				__isset.medalThisWeek = true;
				this._medalThisWeek = value;
			}
		}
		
		public int Gold
		{
			get { return _gold; }
			set {
				__isset.gold = true;
				this._gold = value;
			}
		}
		
		public int Silver
		{
			get { return _silver; }
			set {
				__isset.silver = true;
				this._silver = value;
			}
		}
		
		public int Bronze
		{
			get { return _bronze; }
			set {
				__isset.bronze = true;
				this._bronze = value;
			}
		}
		
		public int SkillA
		{
			get { return _skillA; }
			set {
				__isset.skillA = true;
				this._skillA = value;
			}
		}
		
		public int SkillB
		{
			get { return _skillB; }
			set {
				__isset.skillB = true;
				this._skillB = value;
			}
		}
		
		public int SkillC
		{
			get { return _skillC; }
			set {
				__isset.skillC = true;
				this._skillC = value;
			}
		}
		
		public int TodayLadderCount
		{
			get { return _todayLadderCount; }
			set {
				__isset.todayLadderCount = true;
				this._todayLadderCount = value;
			}
		}
		
		public int NextRivalId
		{
			get { return _nextRivalId; }
			set {
				__isset.nextRivalId = true;
				this._nextRivalId = value;
			}
		}
		
		
		/// <summary>
		/// A long switch in which each case checks the wire type before reading. A mismatched type
		/// on one ID skips just that field. For example, Cash sent as I64 leaves Cash 0 and
		/// unflagged while every other field still loads.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// Both 64-bit fields sit at IDs 1 and 2. An I32 sent under either ID is
						// skipped, so a small number sent with the narrower type is lost rather
						// than widened.
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							Uid = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Exp = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Ticket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SpecialTicket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TicketingRemainSec = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == Thrift.Protocol.TType.I32) {
							WeeklyBestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastWeekScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayCharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayPetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == Thrift.Protocol.TType.I32) {
							NextMap = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == Thrift.Protocol.TType.I32) {
							GalnoZa = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						// Bool fields expect TType.Bool. A value sent as an I32 0 or 1 is skipped,
						// not converted, and the property stays false with its flag unset.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							DailyRewarded = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							AllowMessage = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Review = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							FirstConnThisWeek = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == Thrift.Protocol.TType.I32) {
							FriendMsgTodayCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TodayTicketCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == Thrift.Protocol.TType.I32) {
							InviteCountToday = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == Thrift.Protocol.TType.I32) {
							InviteCountTotal = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							MedalThisWeek = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Gold = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Silver = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Bronze = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 29:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SkillA = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SkillB = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SkillC = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TodayLadderCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == Thrift.Protocol.TType.I32) {
							NextRivalId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Skipping unknown IDs lets a body carrying fields above 33 still fill the
					// first 33 normally.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Emits up to 33 fields, each only if flagged. With no flags set the output is just the
		/// struct begin and the Stop marker. Every field here is a value type, so none of the
		/// blocks checks for null.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqUserInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			if (__isset.uid) {
				field.Name = "uid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Uid);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.exp) {
				field.Name = "exp";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Exp);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticket) {
				field.Name = "ticket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Ticket);
				oprot.WriteFieldEnd();
			}
			if (__isset.specialTicket) {
				field.Name = "specialTicket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SpecialTicket);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticketingRemainSec) {
				field.Name = "ticketingRemainSec";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TicketingRemainSec);
				oprot.WriteFieldEnd();
			}
			if (__isset.bestScore) {
				field.Name = "bestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.weeklyBestScore) {
				field.Name = "weeklyBestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WeeklyBestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastWeekScore) {
				field.Name = "lastWeekScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastWeekScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayCharId) {
				field.Name = "lastPlayCharId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayCharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayPetId) {
				field.Name = "lastPlayPetId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayPetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.nextMap) {
				field.Name = "nextMap";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextMap);
				oprot.WriteFieldEnd();
			}
			if (__isset.galnoZa) {
				field.Name = "galnoZa";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GalnoZa);
				oprot.WriteFieldEnd();
			}
			// A flagged false is written as a real Bool field. Only an unflagged one is omitted,
			// which the receiver cannot tell apart from false except through its own flag.
			if (__isset.dailyRewarded) {
				field.Name = "dailyRewarded";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(DailyRewarded);
				oprot.WriteFieldEnd();
			}
			if (__isset.allowMessage) {
				field.Name = "allowMessage";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(AllowMessage);
				oprot.WriteFieldEnd();
			}
			if (__isset.review) {
				field.Name = "review";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Review);
				oprot.WriteFieldEnd();
			}
			if (__isset.firstConnThisWeek) {
				field.Name = "firstConnThisWeek";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(FirstConnThisWeek);
				oprot.WriteFieldEnd();
			}
			if (__isset.friendMsgTodayCount) {
				field.Name = "friendMsgTodayCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FriendMsgTodayCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.todayTicketCount) {
				field.Name = "todayTicketCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TodayTicketCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.inviteCountToday) {
				field.Name = "inviteCountToday";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InviteCountToday);
				oprot.WriteFieldEnd();
			}
			if (__isset.inviteCountTotal) {
				field.Name = "inviteCountTotal";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 24;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InviteCountTotal);
				oprot.WriteFieldEnd();
			}
			if (__isset.medalThisWeek) {
				field.Name = "medalThisWeek";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 25;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(MedalThisWeek);
				oprot.WriteFieldEnd();
			}
			if (__isset.gold) {
				field.Name = "gold";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 26;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Gold);
				oprot.WriteFieldEnd();
			}
			if (__isset.silver) {
				field.Name = "silver";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 27;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Silver);
				oprot.WriteFieldEnd();
			}
			if (__isset.bronze) {
				field.Name = "bronze";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 28;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Bronze);
				oprot.WriteFieldEnd();
			}
			if (__isset.skillA) {
				field.Name = "skillA";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 29;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SkillA);
				oprot.WriteFieldEnd();
			}
			if (__isset.skillB) {
				field.Name = "skillB";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SkillB);
				oprot.WriteFieldEnd();
			}
			if (__isset.skillC) {
				field.Name = "skillC";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 31;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SkillC);
				oprot.WriteFieldEnd();
			}
			if (__isset.todayLadderCount) {
				field.Name = "todayLadderCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 32;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TodayLadderCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.nextRivalId) {
				field.Name = "nextRivalId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 33;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextRivalId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Builds one line with all 33 values in ID order, flagged or not. Bools print as True or
		/// False.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqUserInfo_SC(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Uid: ");
			__sb.Append(Uid);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",Exp: ");
			__sb.Append(Exp);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Ticket: ");
			__sb.Append(Ticket);
			__sb.Append(",SpecialTicket: ");
			__sb.Append(SpecialTicket);
			__sb.Append(",TicketingRemainSec: ");
			__sb.Append(TicketingRemainSec);
			__sb.Append(",BestScore: ");
			__sb.Append(BestScore);
			__sb.Append(",WeeklyBestScore: ");
			__sb.Append(WeeklyBestScore);
			__sb.Append(",LastWeekScore: ");
			__sb.Append(LastWeekScore);
			__sb.Append(",LastPlayCharId: ");
			__sb.Append(LastPlayCharId);
			__sb.Append(",LastPlayPetId: ");
			__sb.Append(LastPlayPetId);
			__sb.Append(",NextMap: ");
			__sb.Append(NextMap);
			__sb.Append(",GalnoZa: ");
			__sb.Append(GalnoZa);
			__sb.Append(",DailyRewarded: ");
			__sb.Append(DailyRewarded);
			__sb.Append(",AllowMessage: ");
			__sb.Append(AllowMessage);
			__sb.Append(",Review: ");
			__sb.Append(Review);
			__sb.Append(",FirstConnThisWeek: ");
			__sb.Append(FirstConnThisWeek);
			__sb.Append(",FriendMsgTodayCount: ");
			__sb.Append(FriendMsgTodayCount);
			__sb.Append(",TodayTicketCount: ");
			__sb.Append(TodayTicketCount);
			__sb.Append(",InviteCountToday: ");
			__sb.Append(InviteCountToday);
			__sb.Append(",InviteCountTotal: ");
			__sb.Append(InviteCountTotal);
			__sb.Append(",MedalThisWeek: ");
			__sb.Append(MedalThisWeek);
			__sb.Append(",Gold: ");
			__sb.Append(Gold);
			__sb.Append(",Silver: ");
			__sb.Append(Silver);
			__sb.Append(",Bronze: ");
			__sb.Append(Bronze);
			__sb.Append(",SkillA: ");
			__sb.Append(SkillA);
			__sb.Append(",SkillB: ");
			__sb.Append(SkillB);
			__sb.Append(",SkillC: ");
			__sb.Append(SkillC);
			__sb.Append(",TodayLadderCount: ");
			__sb.Append(TodayLadderCount);
			__sb.Append(",NextRivalId: ");
			__sb.Append(NextRivalId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Holds one list of CharInfo structs under ID 1.
	/// </summary>
	[System.Serializable]
	public class ReqCharInfo_SC : Thrift.Protocol.TBase
	{
		private  List<CharInfo> _characters;
		[System.Serializable]
		public struct Isset {
			public bool characters;
		}
		
		public Isset __isset;
		
		public List<CharInfo> Characters
		{
			get { return _characters; }
			set {
				__isset.characters = true;
				this._characters = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// Each List-typed field 1 creates a new list that replaces any earlier one
						// rather than adding to it. The list is filled with exactly the element
						// count from the list header, so a header of count 0 yields an empty list
						// that is non-null and flagged.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Characters = new List<CharInfo>();
								// The element type named in the list header is not compared with
								// Struct; each element is read as a CharInfo whatever that header
								// says.
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									// Each element is a fresh CharInfo read in place from the same
									// protocol. The element's own Read must consume exactly its
									// struct for the next element to line up.
									CharInfo _elem2;
									_elem2 = new CharInfo();
									_elem2.Read(iprot);
									Characters.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqCharInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// A null list is left out even when flagged. An empty list is written as a list header
			// with count 0 and no elements.
			if (Characters != null && __isset.characters) {
				field.Name = "characters";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The count goes into the header before any element is written, so the list
					// must not change while Write runs; otherwise the count and the elements would
					// disagree.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Characters.Count));
					foreach (CharInfo _iter3 in Characters)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appending the list object prints its type name rather than its elements, and a null list
		/// appends nothing.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqCharInfo_SC(");
			__sb.Append("Characters: ");
			__sb.Append(Characters);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One list of PetInfo structs under ID 1, handled like ReqCharInfo_SC.
	/// </summary>
	[System.Serializable]
	public class ReqPetInfo_SC : Thrift.Protocol.TBase
	{
		private  List<PetInfo> _pets;
		[System.Serializable]
		public struct Isset {
			public bool pets;
		}
		
		public Isset __isset;
		
		public List<PetInfo> Pets
		{
			get { return _pets; }
			set {
				__isset.pets = true;
				this._pets = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field 1 of any non-List type, a Map for example, is skipped whole.
						// Pets then stays null with its flag false, which differs from receiving
						// an empty list.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Pets = new List<PetInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									PetInfo _elem2;
									_elem2 = new PetInfo();
									_elem2.Read(iprot);
									Pets.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqPetInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Pets.Count becomes the header count and each PetInfo writes its own nested struct in
			// list order.
			if (Pets != null && __isset.pets) {
				field.Name = "pets";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Pets.Count));
					foreach (PetInfo _iter3 in Pets)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqPetInfo_SC(");
			__sb.Append("Pets: ");
			__sb.Append(Pets);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One list of TreasureInfo structs under ID 1. GameOver_SC later carries two lists of the same
	/// element type.
	/// </summary>
	[System.Serializable]
	public class ReqTreasureInfo_SC : Thrift.Protocol.TBase
	{
		private  List<TreasureInfo> _treasures;
		[System.Serializable]
		public struct Isset {
			public bool treasures;
		}
		
		public Isset __isset;
		
		public List<TreasureInfo> Treasures
		{
			get { return _treasures; }
			set {
				__isset.treasures = true;
				this._treasures = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// If the body repeats field 1, the second list replaces the first;
								// elements are never merged across occurrences.
								Treasures = new List<TreasureInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									TreasureInfo _elem2;
									_elem2 = new TreasureInfo();
									_elem2.Read(iprot);
									Treasures.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqTreasureInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Treasures != null && __isset.treasures) {
				field.Name = "treasures";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The element type Struct is written into the header. Read here does not check
					// it, but it matches what each element's Write produces.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Treasures.Count));
					foreach (TreasureInfo _iter3 in Treasures)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqTreasureInfo_SC(");
			__sb.Append("Treasures: ");
			__sb.Append(Treasures);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One list of ItemInfo structs under ID 1. GameStart_SC carries the same element type under ID
	/// 13.
	/// </summary>
	[System.Serializable]
	public class ReqItemInfo_SC : Thrift.Protocol.TBase
	{
		private  List<ItemInfo> _items;
		[System.Serializable]
		public struct Isset {
			public bool items;
		}
		
		public Isset __isset;
		
		public List<ItemInfo> Items
		{
			get { return _items; }
			set {
				__isset.items = true;
				this._items = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// The list is assigned before its elements are read. If an element's Read
						// throws partway, the property already holds the shorter list and is
						// flagged.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Items = new List<ItemInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									ItemInfo _elem2;
									_elem2 = new ItemInfo();
									_elem2.Read(iprot);
									Items.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqItemInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Null and flag are both required before the list header and elements go out.
			if (Items != null && __isset.items) {
				field.Name = "items";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Items.Count));
					foreach (ItemInfo _iter3 in Items)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqItemInfo_SC(");
			__sb.Append("Items: ");
			__sb.Append(Items);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A Bool Done under ID 1 and a string GameKey under ID 2.
	/// </summary>
	[System.Serializable]
	public class ReqGameInfo_SC : Thrift.Protocol.TBase
	{
		private  bool _done;
		private  string _gameKey;
		[System.Serializable]
		public struct Isset {
			public bool done;
			public bool gameKey;
		}
		
		public Isset __isset;
		
		public bool Done
		{
			get { return _done; }
			set {
				__isset.done = true;
				this._done = value;
			}
		}
		
		public string GameKey
		{
			get { return _gameKey; }
			set {
				__isset.gameKey = true;
				this._gameKey = value;
			}
		}
		
		
		/// <summary>
		/// The two fields do not depend on each other: a body may carry Done without GameKey and
		/// Read still succeeds.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Done = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							GameKey = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqGameInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Done is written whenever flagged, so an explicit false goes on the wire. An
			// unflagged Done is omitted and also reads back as false; only __isset.done separates
			// the two.
			if (__isset.done) {
				field.Name = "done";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Done);
				oprot.WriteFieldEnd();
			}
			// GameKey follows the usual string rule and is written only when it is non-null and
			// flagged.
			if (GameKey != null && __isset.gameKey) {
				field.Name = "gameKey";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GameKey);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqGameInfo_SC(");
			__sb.Append("Done: ");
			__sb.Append(Done);
			__sb.Append(",GameKey: ");
			__sb.Append(GameKey);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three ints, Page, RowPerPage and Total under IDs 1 to 3, plus a list of PostInfo under ID 4.
	/// </summary>
	[System.Serializable]
	public class ReqPostInfo_SC : Thrift.Protocol.TBase
	{
		private  int _page;
		private  int _rowPerPage;
		private  int _total;
		private  List<PostInfo> _posts;
		[System.Serializable]
		public struct Isset {
			public bool page;
			public bool rowPerPage;
			public bool total;
			public bool posts;
		}
		
		public Isset __isset;
		
		public int Page
		{
			get { return _page; }
			set {
				__isset.page = true;
				this._page = value;
			}
		}
		
		public int RowPerPage
		{
			get { return _rowPerPage; }
			set {
				__isset.rowPerPage = true;
				this._rowPerPage = value;
			}
		}
		
		public int Total
		{
			get { return _total; }
			set {
				__isset.total = true;
				this._total = value;
			}
		}
		
		public List<PostInfo> Posts
		{
			get { return _posts; }
			set {
				__isset.posts = true;
				this._posts = value;
			}
		}
		
		
		/// <summary>
		/// The three counts and the list are read independently. Nothing checks that Posts.Count
		/// matches RowPerPage or lies within Total.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Page = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RowPerPage = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Total = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Only ID 4 holds a container. A body with the three ints and no field 4
					// leaves Posts null and unflagged.
					case 4:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Posts = new List<PostInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									PostInfo _elem2;
									_elem2 = new PostInfo();
									_elem2.Read(iprot);
									Posts.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqPostInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.page) {
				field.Name = "page";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Page);
				oprot.WriteFieldEnd();
			}
			if (__isset.rowPerPage) {
				field.Name = "rowPerPage";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RowPerPage);
				oprot.WriteFieldEnd();
			}
			if (__isset.total) {
				field.Name = "total";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Total);
				oprot.WriteFieldEnd();
			}
			// The ints are written before the list, so the output keeps ascending ID order like
			// every other Write here.
			if (Posts != null && __isset.posts) {
				field.Name = "posts";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Posts.Count));
					foreach (PostInfo _iter3 in Posts)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqPostInfo_SC(");
			__sb.Append("Page: ");
			__sb.Append(Page);
			__sb.Append(",RowPerPage: ");
			__sb.Append(RowPerPage);
			__sb.Append(",Total: ");
			__sb.Append(Total);
			__sb.Append(",Posts: ");
			__sb.Append(Posts);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Holds one nested RandomBoxInfo struct under ID 1 rather than a list.
	/// </summary>
	[System.Serializable]
	public class ReqRandomBoxInfo_SC : Thrift.Protocol.TBase
	{
		private  RandomBoxInfo _info;
		[System.Serializable]
		public struct Isset {
			public bool info;
		}
		
		public Isset __isset;
		
		public RandomBoxInfo Info
		{
			get { return _info; }
			set {
				__isset.info = true;
				this._info = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A Struct-typed field 1 creates a new RandomBoxInfo and reads it in
						// place. The property is assigned before the nested Read, so Info and its
						// flag are already set when that inner Read begins.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Info = new RandomBoxInfo();
							Info.Read(iprot);
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqRandomBoxInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Info.Write emits its own struct begin, fields and Stop, all nested inside field 1 of
			// this struct.
			if (Info != null && __isset.info) {
				field.Name = "info";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Info.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appends the nested object, which prints whatever that type's ToString gives, or nothing
		/// when Info is null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqRandomBoxInfo_SC(");
			__sb.Append("Info: ");
			__sb.Append(Info);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One nested SocialSlotInfo struct under ID 1, read and written the same way as
	/// ReqRandomBoxInfo_SC.
	/// </summary>
	[System.Serializable]
	public class ReqSocialSlotInfo_SC : Thrift.Protocol.TBase
	{
		private  SocialSlotInfo _info;
		[System.Serializable]
		public struct Isset {
			public bool info;
		}
		
		public Isset __isset;
		
		public SocialSlotInfo Info
		{
			get { return _info; }
			set {
				__isset.info = true;
				this._info = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A second Struct field 1 in the same body replaces the first object with
						// a newly read one.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Info = new SocialSlotInfo();
							Info.Read(iprot);
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqSocialSlotInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// A null Info is left out even when flagged, and the struct then carries no fields at
			// all.
			if (Info != null && __isset.info) {
				field.Name = "info";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Info.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqSocialSlotInfo_SC(");
			__sb.Append("Info: ");
			__sb.Append(Info);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One list of GearInfo structs under ID 1, following the same list rules as ReqCharInfo_SC.
	/// </summary>
	[System.Serializable]
	public class ReqGearInfo_SC : Thrift.Protocol.TBase
	{
		private  List<GearInfo> _gears;
		[System.Serializable]
		public struct Isset {
			public bool gears;
		}
		
		public Isset __isset;
		
		public List<GearInfo> Gears
		{
			get { return _gears; }
			set {
				__isset.gears = true;
				this._gears = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// The loop runs header-count times. A header claiming more elements than
						// the body holds makes the nested Read fail rather than stop early.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Gears = new List<GearInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									GearInfo _elem2;
									_elem2 = new GearInfo();
									_elem2.Read(iprot);
									Gears.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqGearInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Only a non-null, flagged Gears list produces field 1.
			if (Gears != null && __isset.gears) {
				field.Name = "gears";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Gears.Count));
					foreach (GearInfo _iter3 in Gears)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqGearInfo_SC(");
			__sb.Append("Gears: ");
			__sb.Append(Gears);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Five Bool fields, Avail1k through Avail50k, under IDs 1 to 5 in that order.
	/// </summary>
	[System.Serializable]
	public class ReqEventInfo_SC : Thrift.Protocol.TBase
	{
		private  bool _avail1k;
		private  bool _avail5k;
		private  bool _avail10k;
		private  bool _avail30k;
		private  bool _avail50k;
		[System.Serializable]
		public struct Isset {
			public bool avail1k;
			public bool avail5k;
			public bool avail10k;
			public bool avail30k;
			public bool avail50k;
		}
		
		public Isset __isset;
		
		public bool Avail1k
		{
			get { return _avail1k; }
			set {
				__isset.avail1k = true;
				this._avail1k = value;
			}
		}
		
		public bool Avail5k
		{
			get { return _avail5k; }
			set {
				__isset.avail5k = true;
				this._avail5k = value;
			}
		}
		
		public bool Avail10k
		{
			get { return _avail10k; }
			set {
				__isset.avail10k = true;
				this._avail10k = value;
			}
		}
		
		public bool Avail30k
		{
			get { return _avail30k; }
			set {
				__isset.avail30k = true;
				this._avail30k = value;
			}
		}
		
		public bool Avail50k
		{
			get { return _avail50k; }
			set {
				__isset.avail50k = true;
				this._avail50k = value;
			}
		}
		
		
		/// <summary>
		/// Each Bool is read only when its header type is Bool. A body setting just IDs 2 and 5
		/// leaves the other three false and unflagged.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Avail1k = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Avail5k = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Avail10k = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Avail30k = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Avail50k = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqEventInfo_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Each flag is tested separately, so an instance with only Avail30k assigned writes a
			// struct containing field 4 alone.
			if (__isset.avail1k) {
				field.Name = "avail1k";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Avail1k);
				oprot.WriteFieldEnd();
			}
			if (__isset.avail5k) {
				field.Name = "avail5k";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Avail5k);
				oprot.WriteFieldEnd();
			}
			if (__isset.avail10k) {
				field.Name = "avail10k";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Avail10k);
				oprot.WriteFieldEnd();
			}
			if (__isset.avail30k) {
				field.Name = "avail30k";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Avail30k);
				oprot.WriteFieldEnd();
			}
			if (__isset.avail50k) {
				field.Name = "avail50k";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Avail50k);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// All five values are printed, with an unsent one showing as False like a received false.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqEventInfo_SC(");
			__sb.Append("Avail1k: ");
			__sb.Append(Avail1k);
			__sb.Append(",Avail5k: ");
			__sb.Append(Avail5k);
			__sb.Append(",Avail10k: ");
			__sb.Append(Avail10k);
			__sb.Append(",Avail30k: ");
			__sb.Append(Avail30k);
			__sb.Append(",Avail50k: ");
			__sb.Append(Avail50k);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One list of FriendReq structs under ID 1.
	/// </summary>
	[System.Serializable]
	public class ReqFriendReq_SC : Thrift.Protocol.TBase
	{
		private  List<FriendReq> _requests;
		[System.Serializable]
		public struct Isset {
			public bool requests;
		}
		
		public Isset __isset;
		
		public List<FriendReq> Requests
		{
			get { return _requests; }
			set {
				__isset.requests = true;
				this._requests = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A new list is built for each List-typed field 1, and FriendReq elements
						// are read one after another from the same stream.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Requests = new List<FriendReq>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									FriendReq _elem2;
									_elem2 = new FriendReq();
									_elem2.Read(iprot);
									Requests.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqFriendReq_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// An empty Requests list still writes a field 1 with count 0, so the receiver sees a
			// flagged empty list rather than an absent one.
			if (Requests != null && __isset.requests) {
				field.Name = "requests";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Requests.Count));
					foreach (FriendReq _iter3 in Requests)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqFriendReq_SC(");
			__sb.Append("Requests: ");
			__sb.Append(Requests);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A NickSetupResult code under ID 1 and a string Nick under ID 2.
	/// </summary>
	[System.Serializable]
	public class ReqNickSetup_SC : Thrift.Protocol.TBase
	{
		private  NickSetupResult _result;
		private  string _nick;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool nick;
		}
		
		public Isset __isset;
		
		public NickSetupResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The result int is cast to NickSetupResult without checking that a
							// member exists for it.
							Result = (NickSetupResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Nick = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqNickSetup_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			// Nick is written only when non-null and flagged, so a reply carrying only a result
			// code has field 1 alone.
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqNickSetup_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A NickChangeResult code, a string Nick and an int Cash under IDs 1, 2 and 3.
	/// </summary>
	[System.Serializable]
	public class NickChange_SC : Thrift.Protocol.TBase
	{
		private  NickChangeResult _result;
		private  string _nick;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool nick;
			public bool cash;
		}
		
		public Isset __isset;
		
		public NickChangeResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
			}
		}
		
		
		/// <summary>
		/// Each of the three fields is optional on the wire. A body with only the result leaves
		/// Nick null and Cash 0, both unflagged.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Result = (NickChangeResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Nick = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NickChange_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
				oprot.WriteFieldEnd();
			}
			// Cash is a value type: once flagged it is written, even when it is 0.
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("NickChange_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Wraps a single PostInfo struct under ID 1.
	/// </summary>
	[System.Serializable]
	public class NotifyPost_SC : Thrift.Protocol.TBase
	{
		private  PostInfo _post;
		[System.Serializable]
		public struct Isset {
			public bool post;
		}
		
		public Isset __isset;
		
		public PostInfo Post
		{
			get { return _post; }
			set {
				__isset.post = true;
				this._post = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// The nested PostInfo is created fresh for each Struct-typed field 1, and
						// its own Read consumes its fields up to its Stop marker.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Post = new PostInfo();
							Post.Read(iprot);
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NotifyPost_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Post.Write nests the full PostInfo struct inside field 1 of this one.
			if (Post != null && __isset.post) {
				field.Name = "post";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				Post.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("NotifyPost_SC(");
			__sb.Append("Post: ");
			__sb.Append(Post);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Holds one map from int to int under ID 1.
	/// </summary>
	[System.Serializable]
	public class KindStock_SC : Thrift.Protocol.TBase
	{
		private  Dictionary<int, int> _kinds;
		[System.Serializable]
		public struct Isset {
			public bool kinds;
		}
		
		public Isset __isset;
		
		public Dictionary<int, int> Kinds
		{
			get { return _kinds; }
			set {
				__isset.kinds = true;
				this._kinds = value;
			}
		}
		
		
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// Map entries are read header-count times, key first and then value, both
						// as I32; the key and value types named in the map header are not
						// compared.
						if (field.Type == Thrift.Protocol.TType.Map) {
							{
								Kinds = new Dictionary<int, int>();
								Thrift.Protocol.TMap _map0 = iprot.ReadMapBegin();
								for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
								{
									int _key2;
									int _val3;
									// Key and value are read in that fixed order, matching the
									// order in which Write emits them.
									_key2 = iprot.ReadI32();
									_val3 = iprot.ReadI32();
									// Storing through the indexer means a repeated key overwrites
									// the earlier entry. Entries (3,10) then (3,12) leave one
									// entry, 3→12, so Kinds.Count can end up below the header
									// count.
									Kinds[_key2] = _val3;
								}
								iprot.ReadMapEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("KindStock_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Kinds != null && __isset.kinds) {
				field.Name = "kinds";
				field.Type = Thrift.Protocol.TType.Map;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				{
					// The header declares I32 keys and values and the dictionary's current count.
					// Entries follow in the dictionary's enumeration order, which Read does not
					// depend on.
					oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.I32, Kinds.Count));
					// Each value is looked up again by its key inside the loop, so the dictionary
					// must not change while Write runs.
					foreach (int _iter4 in Kinds.Keys)
					{
						oprot.WriteI32(_iter4);
						oprot.WriteI32(Kinds[_iter4]);
					}
					oprot.WriteMapEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appending the dictionary prints its type name, not its entries, and nothing when Kinds
		/// is null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("KindStock_SC(");
			__sb.Append("Kinds: ");
			__sb.Append(Kinds);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two ints, Ticket under ID 1 and TicketingRemainSec under ID 2. GameStart_SC and GameOver_SC
	/// also carry both values under other IDs.
	/// </summary>
	[System.Serializable]
	public class Ticketing_SC : Thrift.Protocol.TBase
	{
		private  int _ticket;
		private  int _ticketingRemainSec;
		[System.Serializable]
		public struct Isset {
			public bool ticket;
			public bool ticketingRemainSec;
		}
		
		public Isset __isset;
		
		public int Ticket
		{
			get { return _ticket; }
			set {
				__isset.ticket = true;
				this._ticket = value;
			}
		}
		
		public int TicketingRemainSec
		{
			get { return _ticketingRemainSec; }
			set {
				__isset.ticketingRemainSec = true;
				this._ticketingRemainSec = value;
			}
		}
		
		
		/// <summary>
		/// Both fields expect I32. A body missing field 2 leaves TicketingRemainSec at 0 with its
		/// flag false, which reads the same as a sent zero unless the flag is checked.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Ticket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TicketingRemainSec = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Ticketing_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Ticket and TicketingRemainSec are written independently, each according to its own
			// flag.
			if (__isset.ticket) {
				field.Name = "ticket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Ticket);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticketingRemainSec) {
				field.Name = "ticketingRemainSec";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TicketingRemainSec);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Ticketing_SC(");
			__sb.Append("Ticket: ");
			__sb.Append(Ticket);
			__sb.Append(",TicketingRemainSec: ");
			__sb.Append(TicketingRemainSec);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Thirteen fields: a GameStartResult code under ID 1, a string GameKey under ID 2, ten I32
	/// values under IDs 3 to 12 and a list of ItemInfo under ID 13.
	/// </summary>
	[System.Serializable]
	public class GameStart_SC : Thrift.Protocol.TBase
	{
		private  GameStartResult _result;
		private  string _gameKey;
		private  int _mapId;
		private  int _charId;
		private  int _petId;
		private  int _mission;
		private  int _ticket;
		private  int _specialTicket;
		private  int _coin;
		private  int _cash;
		private  int _treasureBoxNum;
		private  int _ticketingRemainSec;
		private  List<ItemInfo> _items;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool gameKey;
			public bool mapId;
			public bool charId;
			public bool petId;
			public bool mission;
			public bool ticket;
			public bool specialTicket;
			public bool coin;
			public bool cash;
			public bool treasureBoxNum;
			public bool ticketingRemainSec;
			public bool items;
		}
		
		public Isset __isset;
		
		public GameStartResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public string GameKey
		{
			get { return _gameKey; }
			set {
				__isset.gameKey = true;
				this._gameKey = value;
			}
		}
		
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
			}
		}
		
		public int CharId
		{
			get { return _charId; }
			set {
				__isset.charId = true;
				this._charId = value;
			}
		}
		
		public int PetId
		{
			get { return _petId; }
			set {
				__isset.petId = true;
				this._petId = value;
			}
		}
		
		public int Mission
		{
			get { return _mission; }
			set {
				__isset.mission = true;
				this._mission = value;
			}
		}
		
		public int Ticket
		{
			get { return _ticket; }
			set {
				__isset.ticket = true;
				this._ticket = value;
			}
		}
		
		public int SpecialTicket
		{
			get { return _specialTicket; }
			set {
				__isset.specialTicket = true;
				this._specialTicket = value;
			}
		}
		
		public int Coin
		{
			get { return _coin; }
			set {
				__isset.coin = true;
				this._coin = value;
			}
		}
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
			}
		}
		
		public int TreasureBoxNum
		{
			get { return _treasureBoxNum; }
			set {
				__isset.treasureBoxNum = true;
				this._treasureBoxNum = value;
			}
		}
		
		public int TicketingRemainSec
		{
			get { return _ticketingRemainSec; }
			set {
				__isset.ticketingRemainSec = true;
				this._ticketingRemainSec = value;
			}
		}
		
		public List<ItemInfo> Items
		{
			get { return _items; }
			set {
				__isset.items = true;
				this._items = value;
			}
		}
		
		
		/// <summary>
		/// Follows the same dispatch as the other Read methods. Each of the thirteen IDs checks its
		/// own wire type, so one mismatched field does not disturb the rest.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// As with the other result enums, any int is accepted and stored as a
							// GameStartResult.
							Result = (GameStartResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							GameKey = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Mission = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Ticket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SpecialTicket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TreasureBoxNum = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TicketingRemainSec = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						// Items is rebuilt from scratch for each List-typed field 13, with one
						// fresh ItemInfo per header element.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								Items = new List<ItemInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									ItemInfo _elem2;
									_elem2 = new ItemInfo();
									_elem2.Read(iprot);
									Items.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes in ID order from 1 to 13. GameKey and Items carry null checks because they are
		/// the only reference fields here.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameStart_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (GameKey != null && __isset.gameKey) {
				field.Name = "gameKey";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GameKey);
				oprot.WriteFieldEnd();
			}
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.mission) {
				field.Name = "mission";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Mission);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticket) {
				field.Name = "ticket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Ticket);
				oprot.WriteFieldEnd();
			}
			if (__isset.specialTicket) {
				field.Name = "specialTicket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SpecialTicket);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			if (__isset.treasureBoxNum) {
				field.Name = "treasureBoxNum";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TreasureBoxNum);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticketingRemainSec) {
				field.Name = "ticketingRemainSec";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TicketingRemainSec);
				oprot.WriteFieldEnd();
			}
			// Items goes last, as the only container field. An empty list is still written, with
			// count 0.
			if (Items != null && __isset.items) {
				field.Name = "items";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Items.Count));
					foreach (ItemInfo _iter3 in Items)
					{
						_iter3.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all thirteen values in ID order. Items appears as the list's type name or as
		/// nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameStart_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",GameKey: ");
			__sb.Append(GameKey);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",Mission: ");
			__sb.Append(Mission);
			__sb.Append(",Ticket: ");
			__sb.Append(Ticket);
			__sb.Append(",SpecialTicket: ");
			__sb.Append(SpecialTicket);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",TreasureBoxNum: ");
			__sb.Append(TreasureBoxNum);
			__sb.Append(",TicketingRemainSec: ");
			__sb.Append(TicketingRemainSec);
			__sb.Append(",Items: ");
			__sb.Append(Items);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Nineteen fields: a GameOverResult code under ID 1, I32 values under IDs 2 to 12 and 14 to
	/// 17, a 16-bit RewardType under ID 13, and two TreasureInfo lists under IDs 18 and 19.
	/// </summary>
	[System.Serializable]
	public class GameOver_SC : Thrift.Protocol.TBase
	{
		private  GameOverResult _result;
		private  int _exp;
		private  int _ticket;
		private  int _specialTicket;
		private  int _coin;
		private  int _cash;
		private  int _bestScore;
		private  int _weeklyBestScore;
		private  int _nextMap;
		private  int _galnoZa;
		private  int _totalPlayCount;
		private  int _todayLadderCount;
		private  short _rewardType;
		private  int _rewardParam2;
		private  int _oldRivalId;
		private  int _nextRivalId;
		private  int _ticketingRemainSec;
		private  List<TreasureInfo> _treasuresHigh;
		private  List<TreasureInfo> _treasuresLow;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool exp;
			public bool ticket;
			public bool specialTicket;
			public bool coin;
			public bool cash;
			public bool bestScore;
			public bool weeklyBestScore;
			public bool nextMap;
			public bool galnoZa;
			public bool totalPlayCount;
			public bool todayLadderCount;
			public bool rewardType;
			public bool rewardParam2;
			public bool oldRivalId;
			public bool nextRivalId;
			public bool ticketingRemainSec;
			public bool treasuresHigh;
			public bool treasuresLow;
		}
		
		public Isset __isset;
		
		public GameOverResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int Exp
		{
			get { return _exp; }
			set {
				__isset.exp = true;
				this._exp = value;
			}
		}
		
		public int Ticket
		{
			get { return _ticket; }
			set {
				__isset.ticket = true;
				this._ticket = value;
			}
		}
		
		public int SpecialTicket
		{
			get { return _specialTicket; }
			set {
				__isset.specialTicket = true;
				this._specialTicket = value;
			}
		}
		
		public int Coin
		{
			get { return _coin; }
			set {
				__isset.coin = true;
				this._coin = value;
			}
		}
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
			}
		}
		
		public int BestScore
		{
			get { return _bestScore; }
			set {
				__isset.bestScore = true;
				this._bestScore = value;
			}
		}
		
		public int WeeklyBestScore
		{
			get { return _weeklyBestScore; }
			set {
				__isset.weeklyBestScore = true;
				this._weeklyBestScore = value;
			}
		}
		
		public int NextMap
		{
			get { return _nextMap; }
			set {
				__isset.nextMap = true;
				this._nextMap = value;
			}
		}
		
		public int GalnoZa
		{
			get { return _galnoZa; }
			set {
				__isset.galnoZa = true;
				this._galnoZa = value;
			}
		}
		
		public int TotalPlayCount
		{
			get { return _totalPlayCount; }
			set {
				__isset.totalPlayCount = true;
				this._totalPlayCount = value;
			}
		}
		
		public int TodayLadderCount
		{
			get { return _todayLadderCount; }
			set {
				__isset.todayLadderCount = true;
				this._todayLadderCount = value;
			}
		}
		
		public short RewardType
		{
			get { return _rewardType; }
			set {
				__isset.rewardType = true;
				this._rewardType = value;
			}
		}
		
		public int RewardParam2
		{
			get { return _rewardParam2; }
			set {
				__isset.rewardParam2 = true;
				this._rewardParam2 = value;
			}
		}
		
		public int OldRivalId
		{
			get { return _oldRivalId; }
			set {
				__isset.oldRivalId = true;
				this._oldRivalId = value;
			}
		}
		
		public int NextRivalId
		{
			get { return _nextRivalId; }
			set {
				__isset.nextRivalId = true;
				this._nextRivalId = value;
			}
		}
		
		public int TicketingRemainSec
		{
			get { return _ticketingRemainSec; }
			set {
				__isset.ticketingRemainSec = true;
				this._ticketingRemainSec = value;
			}
		}
		
		public List<TreasureInfo> TreasuresHigh
		{
			get { return _treasuresHigh; }
			set {
				__isset.treasuresHigh = true;
				this._treasuresHigh = value;
			}
		}
		
		public List<TreasureInfo> TreasuresLow
		{
			get { return _treasuresLow; }
			set {
				__isset.treasuresLow = true;
				this._treasuresLow = value;
			}
		}
		
		
		/// <summary>
		/// Reads the fields in any order the body gives them. Each ID fills only its own property,
		/// so the two lists never mix even though they share an element type.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Result = (GameOverResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Exp = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Ticket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							SpecialTicket = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							WeeklyBestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.I32) {
							NextMap = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == Thrift.Protocol.TType.I32) {
							GalnoZa = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TotalPlayCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TodayLadderCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						// RewardType is the only 16-bit field in this message. An I32 under ID 13
						// is skipped rather than narrowed, leaving RewardType 0 and unflagged.
						if (field.Type == Thrift.Protocol.TType.I16) {
							RewardType = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RewardParam2 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == Thrift.Protocol.TType.I32) {
							OldRivalId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == Thrift.Protocol.TType.I32) {
							NextRivalId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TicketingRemainSec = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Field 18 fills TreasuresHigh only. A body carrying just field 19 leaves
					// TreasuresHigh null and unflagged while TreasuresLow is filled.
					case 18:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								TreasuresHigh = new List<TreasureInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									TreasureInfo _elem2;
									_elem2 = new TreasureInfo();
									_elem2.Read(iprot);
									TreasuresHigh.Add(_elem2);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						// This loop has its own header, so the two lists may have different
						// lengths, and either one may be empty.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								TreasuresLow = new List<TreasureInfo>();
								Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
								for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
								{
									TreasureInfo _elem5;
									_elem5 = new TreasureInfo();
									_elem5.Read(iprot);
									TreasuresLow.Add(_elem5);
								}
								iprot.ReadListEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Emits flagged value fields from 1 to 17, then each list that is non-null and flagged,
		/// ending with the Stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameOver_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.exp) {
				field.Name = "exp";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Exp);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticket) {
				field.Name = "ticket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Ticket);
				oprot.WriteFieldEnd();
			}
			if (__isset.specialTicket) {
				field.Name = "specialTicket";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(SpecialTicket);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			if (__isset.bestScore) {
				field.Name = "bestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.weeklyBestScore) {
				field.Name = "weeklyBestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WeeklyBestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.nextMap) {
				field.Name = "nextMap";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextMap);
				oprot.WriteFieldEnd();
			}
			if (__isset.galnoZa) {
				field.Name = "galnoZa";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GalnoZa);
				oprot.WriteFieldEnd();
			}
			if (__isset.totalPlayCount) {
				field.Name = "totalPlayCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TotalPlayCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.todayLadderCount) {
				field.Name = "todayLadderCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TodayLadderCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewardType) {
				field.Name = "rewardType";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(RewardType);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewardParam2) {
				field.Name = "rewardParam2";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RewardParam2);
				oprot.WriteFieldEnd();
			}
			if (__isset.oldRivalId) {
				field.Name = "oldRivalId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OldRivalId);
				oprot.WriteFieldEnd();
			}
			if (__isset.nextRivalId) {
				field.Name = "nextRivalId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(NextRivalId);
				oprot.WriteFieldEnd();
			}
			if (__isset.ticketingRemainSec) {
				field.Name = "ticketingRemainSec";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TicketingRemainSec);
				oprot.WriteFieldEnd();
			}
			// Each list is written with its own header and element count, so a receiver reads back
			// two separate lists of the same lengths.
			if (TreasuresHigh != null && __isset.treasuresHigh) {
				field.Name = "treasuresHigh";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, TreasuresHigh.Count));
					foreach (TreasureInfo _iter6 in TreasuresHigh)
					{
						_iter6.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (TreasuresLow != null && __isset.treasuresLow) {
				field.Name = "treasuresLow";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, TreasuresLow.Count));
					foreach (TreasureInfo _iter7 in TreasuresLow)
					{
						_iter7.Write(oprot);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// All nineteen values are printed in ID order. Both lists appear as their type name, or as
		/// nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameOver_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Exp: ");
			__sb.Append(Exp);
			__sb.Append(",Ticket: ");
			__sb.Append(Ticket);
			__sb.Append(",SpecialTicket: ");
			__sb.Append(SpecialTicket);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",BestScore: ");
			__sb.Append(BestScore);
			__sb.Append(",WeeklyBestScore: ");
			__sb.Append(WeeklyBestScore);
			__sb.Append(",NextMap: ");
			__sb.Append(NextMap);
			__sb.Append(",GalnoZa: ");
			__sb.Append(GalnoZa);
			__sb.Append(",TotalPlayCount: ");
			__sb.Append(TotalPlayCount);
			__sb.Append(",TodayLadderCount: ");
			__sb.Append(TodayLadderCount);
			__sb.Append(",RewardType: ");
			__sb.Append(RewardType);
			__sb.Append(",RewardParam2: ");
			__sb.Append(RewardParam2);
			__sb.Append(",OldRivalId: ");
			__sb.Append(OldRivalId);
			__sb.Append(",NextRivalId: ");
			__sb.Append(NextRivalId);
			__sb.Append(",TicketingRemainSec: ");
			__sb.Append(TicketingRemainSec);
			__sb.Append(",TreasuresHigh: ");
			__sb.Append(TreasuresHigh);
			__sb.Append(",TreasuresLow: ");
			__sb.Append(TreasuresLow);
			__sb.Append(")");
			return __sb.ToString();
		}
	}
}

// Client-to-server requests (generated form).
using System.Collections.Generic;
using Thrift.Collections;

namespace msg
{
	/// <summary>
	/// Register_CS is a Thrift struct with four optional fields: id (ID 1, string), pw (ID 2,
	/// string), registrationId (ID 3, string) and deviceType (ID 4, i32). Each value sits in a
	/// private backing field behind a property whose setter also raises the matching flag in
	/// __isset. Write consults those flags to decide which fields go on the wire. Read fills the
	/// properties through the same setters, so a decoded instance flags exactly the fields that
	/// arrived with the expected type.
	/// </summary>
	[System.Serializable]
	public class Register_CS : Thrift.Protocol.TBase
	{
		private  string _id;
		private  string _pw;
		private  string _registrationId;
		private  int _deviceType;
		[System.Serializable]
		public struct Isset {
			public bool id;
			public bool pw;
			public bool registrationId;
			public bool deviceType;
		}
		
		/// <summary>
		/// The flags are public and can be written directly. Clearing __isset.pw, for example,
		/// makes Write leave field 2 out while Pw still returns its stored value. Because Isset is
		/// a struct, copying __isset into a local gives an independent snapshot rather than a live
		/// view.
		/// </summary>
		public Isset __isset;
		
		public string Id
		{
			get { return _id; }
			set {
				// Raising the flag here lets Write tell an id that was never touched from one
				// assigned on purpose. An assigned null is still omitted, though, because Write
				// also requires a non-null string.
				__isset.id = true;
				this._id = value;
			}
		}
		
		public string Pw
		{
			get { return _pw; }
			set {
				__isset.pw = true;
				this._pw = value;
			}
		}
		
		public string RegistrationId
		{
			get { return _registrationId; }
			set {
				__isset.registrationId = true;
				this._registrationId = value;
			}
		}
		
		public int DeviceType
		{
			get { return _deviceType; }
			set {
				// For a value type the flag is the only record of presence. DeviceType = 0 marks
				// field 4 as set and Write sends the 0, while an instance where DeviceType was
				// never assigned also returns 0 but sends nothing.
				__isset.deviceType = true;
				this._deviceType = value;
			}
		}
		
		
		/// <summary>
		/// Decodes one struct from iprot by looping over field headers until the Stop marker. Each
		/// header is dispatched on its numeric ID, and the value is read only when the wire type
		/// matches the declared type; otherwise it is skipped so the stream stays aligned. Nothing
		/// is reset first, so fields absent from the message keep whatever value and flag the
		/// instance already had. Decode each message into a new instance.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				// A Stop header marks the end of the struct's fields, so the loop exits before
				// ReadFieldEnd, and ReadStructEnd below closes the struct.
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// If field 1 arrives typed as I32 instead of String, this test fails, the
						// integer is skipped, and Id stays null with __isset.id false. If field 1
						// arrives twice typed as String, the second value replaces the first.
						if (field.Type == Thrift.Protocol.TType.String) {
							Id = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Pw = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							RegistrationId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							DeviceType = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Any field ID outside 1 to 4 is consumed by TProtocolUtil.Skip, which also
					// walks nested structs and containers. A peer that sends extra fields
					// therefore does not break decoding of the known ones.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Encodes the struct in field-ID order 1 to 4. A single TField object is reused for every
		/// field, so each block must set Name, Type and ID before WriteFieldBegin. The struct
		/// always ends with WriteFieldStop and WriteStructEnd, even when no field was written; that
		/// yields an empty struct, which Read still accepts.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Register_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// A string field needs both a raised flag and a non-null value. With Id = "u1" and Pw
			// = null both assigned, field 1 is written and field 2 is omitted, even though
			// __isset.pw is true.
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Pw != null && __isset.pw) {
				field.Name = "pw";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Pw);
				oprot.WriteFieldEnd();
			}
			if (RegistrationId != null && __isset.registrationId) {
				field.Name = "registrationId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RegistrationId);
				oprot.WriteFieldEnd();
			}
			// An int has no null state, so only the flag decides. A DeviceType explicitly set to 0
			// is emitted as an i32 zero.
			if (__isset.deviceType) {
				field.Name = "deviceType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DeviceType);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Builds a one-line text form listing all four properties regardless of their flags.
		/// StringBuilder.Append with a null string adds nothing, so an unset string shows as an
		/// empty value and an unset DeviceType shows as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Register_CS(");
			__sb.Append("Id: ");
			__sb.Append(Id);
			__sb.Append(",Pw: ");
			__sb.Append(Pw);
			__sb.Append(",RegistrationId: ");
			__sb.Append(RegistrationId);
			__sb.Append(",DeviceType: ");
			__sb.Append(DeviceType);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Login_CS has the same four fields, IDs and wire types as Register_CS: id, pw and
	/// registrationId as strings 1 to 3, and deviceType as i32 4. Only the struct name passed to
	/// WriteStructBegin differs, and the binary and compact protocols do not put that name on the
	/// wire. Bytes written by one class therefore decode into the other with every value intact.
	/// </summary>
	[System.Serializable]
	public class Login_CS : Thrift.Protocol.TBase
	{
		private  string _id;
		private  string _pw;
		private  string _registrationId;
		private  int _deviceType;
		[System.Serializable]
		public struct Isset {
			public bool id;
			public bool pw;
			public bool registrationId;
			public bool deviceType;
		}
		
		/// <summary>
		/// A decoded Login_CS shows a true flag only for fields that arrived with a matching type.
		/// This is how a receiver tells a missing registrationId (flag false, value null) from an
		/// empty one (flag true, value "").
		/// </summary>
		public Isset __isset;
		
		public string Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		public string Pw
		{
			get { return _pw; }
			set {
				__isset.pw = true;
				this._pw = value;
			}
		}
		
		public string RegistrationId
		{
			get { return _registrationId; }
			set {
				__isset.registrationId = true;
				this._registrationId = value;
			}
		}
		
		public int DeviceType
		{
			get { return _deviceType; }
			set {
				__isset.deviceType = true;
				this._deviceType = value;
			}
		}
		
		
		/// <summary>
		/// Accepts fields 1 to 3 only as String and field 4 only as I32. A deviceType sent as I16
		/// is skipped rather than widened, which leaves DeviceType at its prior value and, on a new
		/// instance, 0 and unflagged.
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
							Id = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Pw = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							RegistrationId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							DeviceType = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd runs after every handled or skipped field. This keeps begin and end
				// calls paired for protocols that track per-field state.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Emits only the flagged fields, in ID order. After setting only Id = "a" and DeviceType =
		/// 2, the output holds field 1 (string "a") and field 4 (i32 2), followed by Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Login_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Pw != null && __isset.pw) {
				field.Name = "pw";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Pw);
				oprot.WriteFieldEnd();
			}
			// A RegistrationId assigned null still raises its flag, yet this null test keeps field
			// 3 out. The receiver therefore sees the field as absent, not as an empty string.
			if (RegistrationId != null && __isset.registrationId) {
				field.Name = "registrationId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RegistrationId);
				oprot.WriteFieldEnd();
			}
			if (__isset.deviceType) {
				field.Name = "deviceType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DeviceType);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// For a fresh instance the result is "Login_CS(Id: ,Pw: ,RegistrationId: ,DeviceType: 0)".
		/// The output does not distinguish unset fields from empty strings or a real zero.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Login_CS(");
			__sb.Append("Id: ");
			__sb.Append(Id);
			__sb.Append(",Pw: ");
			__sb.Append(Pw);
			__sb.Append(",RegistrationId: ");
			__sb.Append(RegistrationId);
			__sb.Append(",DeviceType: ");
			__sb.Append(DeviceType);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// VersionInfo_CS carries id (ID 1, string), binVersion (ID 2, string), dataVersion (ID 3, i16)
	/// and deviceType (ID 4, i16). Register_CS, Login_CS and Authenticate_CS type deviceType as
	/// i32, but this struct uses a 16-bit short. Values here must stay within -32768 to 32767, and
	/// a peer that writes field 4 as I32 will have it skipped.
	/// </summary>
	[System.Serializable]
	public class VersionInfo_CS : Thrift.Protocol.TBase
	{
		private  string _id;
		private  string _binVersion;
		/// <summary>
		/// Stored as short to match the I16 wire type used by Read and Write. Assigning from an int
		/// needs an explicit cast, and in the default unchecked context out-of-range values wrap:
		/// (short)40000 becomes -25536.
		/// </summary>
		private  short _dataVersion;
		private  short _deviceType;
		[System.Serializable]
		public struct Isset {
			public bool id;
			public bool binVersion;
			public bool dataVersion;
			public bool deviceType;
		}
		
		public Isset __isset;
		
		public string Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		public string BinVersion
		{
			get { return _binVersion; }
			set {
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
		
		public short DeviceType
		{
			get { return _deviceType; }
			set {
				__isset.deviceType = true;
				this._deviceType = value;
			}
		}
		
		
		/// <summary>
		/// Uses the same stop-terminated header loop as the other readers. Fields 1 and 2 are
		/// accepted only as String, and fields 3 and 4 only as I16.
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
							Id = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							BinVersion = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// If dataVersion is sent as I32, this test fails and the value is skipped.
						// DataVersion then stays 0 with its flag false, which ToString cannot
						// distinguish from a real zero.
						if (field.Type == Thrift.Protocol.TType.I16) {
							DataVersion = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I16) {
							DeviceType = iprot.ReadI16();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("VersionInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (BinVersion != null && __isset.binVersion) {
				field.Name = "binVersion";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BinVersion);
				oprot.WriteFieldEnd();
			}
			// A short has no null, so the flag alone decides. DataVersion explicitly set to 0 is
			// written as an i16 zero.
			if (__isset.dataVersion) {
				field.Name = "dataVersion";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(DataVersion);
				oprot.WriteFieldEnd();
			}
			if (__isset.deviceType) {
				field.Name = "deviceType";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(DeviceType);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all four properties in ID order, using the raw short values whether or not they
		/// were set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("VersionInfo_CS(");
			__sb.Append("Id: ");
			__sb.Append(Id);
			__sb.Append(",BinVersion: ");
			__sb.Append(BinVersion);
			__sb.Append(",DataVersion: ");
			__sb.Append(DataVersion);
			__sb.Append(",DeviceType: ");
			__sb.Append(DeviceType);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Authenticate_CS has three optional fields: id (ID 1, string), registrationId (ID 2, string)
	/// and deviceType (ID 3, i32). The IDs differ from Register_CS, where registrationId is 3 and
	/// deviceType is 4. Decoding Register_CS bytes with this class puts pw into RegistrationId,
	/// skips Register's field 3 because a String fails the I32 test for ID 3, and skips field 4 as
	/// unknown.
	/// </summary>
	[System.Serializable]
	public class Authenticate_CS : Thrift.Protocol.TBase
	{
		private  string _id;
		private  string _registrationId;
		private  int _deviceType;
		[System.Serializable]
		public struct Isset {
			public bool id;
			public bool registrationId;
			public bool deviceType;
		}
		
		public Isset __isset;
		
		public string Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		public string RegistrationId
		{
			get { return _registrationId; }
			set {
				__isset.registrationId = true;
				this._registrationId = value;
			}
		}
		
		/// <summary>
		/// Sent as i32 under ID 3, not under ID 4 as in Register_CS and Login_CS. Any change to the
		/// ID must be made on both the reading and writing sides.
		/// </summary>
		public int DeviceType
		{
			get { return _deviceType; }
			set {
				__isset.deviceType = true;
				this._deviceType = value;
			}
		}
		
		
		/// <summary>
		/// Accepts ID 1 and ID 2 as String and ID 3 as I32. Every other header is skipped, and
		/// fields that are not present keep their earlier values.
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
							Id = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							RegistrationId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Case 3 is the deviceType slot here. A string arriving under ID 3 fails this
					// check and is skipped, leaving DeviceType 0 and unflagged on a new instance.
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							DeviceType = iprot.ReadI32();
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
		/// Writes id, registrationId and deviceType in that order, each only when flagged. The two
		/// strings also require a non-null value.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Authenticate_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (RegistrationId != null && __isset.registrationId) {
				field.Name = "registrationId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(RegistrationId);
				oprot.WriteFieldEnd();
			}
			if (__isset.deviceType) {
				field.Name = "deviceType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DeviceType);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Omits no field: unset strings print as empty and an unset DeviceType prints as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Authenticate_CS(");
			__sb.Append("Id: ");
			__sb.Append(Id);
			__sb.Append(",RegistrationId: ");
			__sb.Append(RegistrationId);
			__sb.Append(",DeviceType: ");
			__sb.Append(DeviceType);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// ReqUserInfo_CS holds one optional field, accountSeq, with ID 1 and wire type i64. Write
	/// emits that field followed by Stop, or only Stop when AccountSeq was never assigned. Decoding
	/// the empty form yields AccountSeq 0 with __isset.accountSeq false, so a receiver should test
	/// the flag rather than the value.
	/// </summary>
	[System.Serializable]
	public class ReqUserInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			/// <summary>
			/// Starts false and turns true on the first assignment to AccountSeq, including an
			/// assignment made by Read.
			/// </summary>
			public bool accountSeq;
		}
		
		public Isset __isset;
		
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
						// ID 1 is accepted only with an I64 header. An I32 carrying the same
						// number is skipped, not widened, so AccountSeq keeps its prior value.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqUserInfo_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints the property whether or not it was set, giving "ReqUserInfo_CS(AccountSeq: 0)"
		/// for a fresh instance.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqUserInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Has the same wire layout as ReqUserInfo_CS: one optional i64 field, accountSeq, under ID 1.
	/// The binary and compact protocols do not write the struct name, so identical bytes decode
	/// into either class. The receiver must pick the class from context outside the struct.
	/// </summary>
	[System.Serializable]
	public class ReqFriendInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				// Any long is stored as given; nothing here checks sign or range.
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Reads field headers until Stop. Only field 1 with type I64 is kept, and every other ID
		/// or type is consumed by Skip so the next header is read from the right position.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqFriendInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Without this flag test, an instance that was never filled would send accountSeq 0,
			// which a receiver could not tell apart from a real zero.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqFriendInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field, accountSeq (ID 1, i64), encoded under the struct name
	/// "ReqFriendStat_CS".
	/// </summary>
	[System.Serializable]
	public class ReqFriendStat_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Read does not clear existing state. Reading first a struct with accountSeq 7 and then an
		/// empty struct into the same instance leaves AccountSeq at 7 with its flag true, so decode
		/// each message into a new instance.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqFriendStat_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// The value is emitted only after it was assigned. Set AccountSeq = 0 explicitly when
			// a zero must go on the wire.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Produces "ReqFriendStat_CS(AccountSeq: n)" with the current value, set or not.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqFriendStat_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Carries only accountSeq (ID 1, i64); Read skips anything else a sender adds.
	/// </summary>
	[System.Serializable]
	public class ReqCharInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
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
					// If ID 1 appears twice with type I64, both values are read and the later one
					// wins. If the second occurrence is typed String, it is skipped and the first
					// value stays.
					case 1:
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqCharInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Writes nothing but Stop unless the flag was raised by the setter or by Read.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form is "ReqCharInfo_CS(AccountSeq: n)", where n is 0 when unset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqCharInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A single optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class ReqPetInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		/// <summary>
		/// This field is public, so callers can inspect presence after Read or clear it before
		/// Write. Setting __isset.accountSeq = false makes Write send an empty struct, even though
		/// AccountSeq still returns its stored value.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Field IDs other than 1 go here and are skipped whole. The loop then
					// continues with the next header.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqPetInfo_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Reports the stored value only; presence is visible solely through __isset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqPetInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class ReqTreasureInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// ReadStructBegin and ReadStructEnd bracket the loop so protocols that keep per-struct
		/// state stay in step.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Suppose a sender adds a field 2 string. Skip consumes its length and bytes,
					// ReadFieldEnd follows, and the loop reads the next header, so AccountSeq from
					// field 1 is still decoded.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Output is either field 1 then Stop, or only Stop. The struct name "ReqTreasureInfo_CS"
		/// goes to WriteStructBegin.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqTreasureInfo_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqTreasureInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Carries accountSeq alone, as ID 1 with i64 type.
	/// </summary>
	[System.Serializable]
	public class ReqItemInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Stops at the first Stop header. Headers other than an I64 field 1 are skipped without
		/// changing state.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqItemInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// This check also covers an explicit AccountSeq = 0, which is sent because the setter
			// raised the flag.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// AccountSeq = 42 gives "ReqItemInfo_CS(AccountSeq: 42)". The text never shows whether the
		/// flag is set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqItemInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional i64 field, accountSeq, under ID 1.
	/// </summary>
	[System.Serializable]
	public class ReqGameInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		/// <summary>
		/// Isset is a struct, so var flags = msg.__isset copies the flags. Later assignments to
		/// AccountSeq change msg.__isset but not that copy.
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
						// Only an I64-typed field 1 reaches this read; the value goes through the
						// setter, so the flag is raised as a side effect.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqGameInfo_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists AccountSeq in the fixed form "ReqGameInfo_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqGameInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and page (ID 2, i32). Each is written only when
	/// its flag is set, so a request can carry a page without an account number or the other way
	/// round. An instance with neither assigned encodes as an empty struct.
	/// </summary>
	[System.Serializable]
	public class ReqPostInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _page;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool page;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Page accepts any int, including zero and negatives, and the class does no range check.
		/// Page = 0 counts as set.
		/// </summary>
		public int Page
		{
			get { return _page; }
			set {
				__isset.page = true;
				this._page = value;
			}
		}
		
		
		/// <summary>
		/// Dispatches ID 1 as I64 and ID 2 as I32 and skips everything else, stopping at the Stop
		/// header.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Page must arrive typed I32. An I64 page from a peer is skipped, leaving
						// Page 0 and __isset.page false on a new instance.
						if (field.Type == Thrift.Protocol.TType.I32) {
							Page = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqPostInfo_CS");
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
			// With AccountSeq = 5 and Page = 0 assigned, Write emits field 1 (i64 5), then field 2
			// (i32 0), then Stop. If Page is left unassigned, field 2 is dropped entirely.
			if (__isset.page) {
				field.Name = "page";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Page);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows both values, for example "ReqPostInfo_CS(AccountSeq: 5,Page: 0)", even when a
		/// field was never set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqPostInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Page: ");
			__sb.Append(Page);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A single optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class ReqRandomBoxInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Loops until Stop. Each header that is not an I64 field 1 is skipped, so unknown fields
		/// cost only the bytes they occupy.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqRandomBoxInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Writes field 1 only when flagged, then always closes with WriteFieldStop and
			// WriteStructEnd.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints AccountSeq as a decimal long with no flag information.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqRandomBoxInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Holds accountSeq (ID 1, i64) and nothing else.
	/// </summary>
	[System.Serializable]
	public class ReqSocialSlotInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Leaves AccountSeq untouched when field 1 is missing, so its value after Read depends on
		/// the instance's earlier state.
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
						// A mismatched type for ID 1 falls to the else branch below and is
						// skipped, not converted.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqSocialSlotInfo_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Uses the struct name as prefix, as in "ReqSocialSlotInfo_CS(AccountSeq: 3)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqSocialSlotInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field, accountSeq, with ID 1 and type i64.
	/// </summary>
	[System.Serializable]
	public class ReqGearInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Reads headers until Stop and keeps only an I64 field 1. A second occurrence of that
		/// field replaces the first.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqGearInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// An unflagged AccountSeq is not sent, so the reader's default of 0 applies on its
			// side.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "ReqGearInfo_CS(AccountSeq: n)"; n is 0 both when unset and when set to zero.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqGearInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A single optional i64 field, accountSeq, at ID 1.
	/// </summary>
	[System.Serializable]
	public class ReqEventInfo_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Every field other than an I64 field 1 is skipped. The loop ends only on Stop, so a
		/// truncated stream makes the protocol's read calls fail rather than return early.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqEventInfo_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// The flag test here is what separates "sent zero" from "not sent" for the receiver.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Produces "ReqEventInfo_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqEventInfo_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Carries accountSeq alone (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class ReqFriendReq_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Uses the same stop-terminated loop as the other single-field readers; decode into a new
		/// instance to avoid keeping values from an earlier message.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqFriendReq_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Sends field 1 when the flag is set, then Stop; with the flag clear the struct body
			// is only Stop.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows the current AccountSeq, set or not.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqFriendReq_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and nick (ID 2, string). NickChange_CS below
	/// uses the same IDs and types, so the two are interchangeable on the wire.
	/// </summary>
	[System.Serializable]
	public class ReqNickSetup_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _nick;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool nick;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Nick can be absent on the wire in two ways: never assigned, or assigned null. An empty
		/// string "" is different, because it is not null, so with the flag set Write sends a
		/// zero-length string.
		/// </summary>
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		
		/// <summary>
		/// Takes ID 1 as I64 and ID 2 as String. Anything else, including a nick sent as
		/// binary-typed data under another ID, is skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A String header under ID 2 stores the decoded text through the setter,
						// which raises __isset.nick.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReqNickSetup_CS");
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
			// Requires both the flag and a non-null Nick. Nick = null after assignment leaves
			// field 2 out.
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
		
		/// <summary>
		/// An unset or null Nick adds nothing after "Nick: ", because StringBuilder.Append with a
		/// null string is a no-op.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReqNickSetup_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Same fields as ReqNickSetup_CS: accountSeq (ID 1, i64) and nick (ID 2, string). Only the
	/// struct name differs.
	/// </summary>
	[System.Serializable]
	public class NickChange_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _nick;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool nick;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Setting Nick to null still raises the flag. Write's null test then keeps the field off
		/// the wire.
		/// </summary>
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
			}
		}
		
		
		/// <summary>
		/// Dispatches on ID 1 and ID 2 only. A repeated nick field overwrites the earlier value.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NickChange_CS");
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
			// A flagged, non-null Nick is sent as field 2. Nick = "" counts as present and sends a
			// zero-length string.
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
		
		/// <summary>
		/// Produces "NickChange_CS(AccountSeq: n,Nick: text)", with text empty when Nick is null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("NickChange_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class Ticketing_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop; an I64 field 1 is stored and everything else is skipped.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Ticketing_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Writes field 1 only after AccountSeq was assigned, otherwise just the Stop marker.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows AccountSeq without flag state.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Ticketing_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Nine optional fields: accountSeq (1, i64), charId (2, i32), petId (3, i32), mapId (4, i32),
	/// restart (5, bool), missionHelp (6, bool), postId (7, string), ladder (8, bool) and
	/// premiumItem (9, bool). Each field is independent. Write sends any subset, and Read accepts
	/// the fields in any order, so at this level a message carrying only mapId and ladder is valid.
	/// </summary>
	[System.Serializable]
	public class GameStart_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _charId;
		private  int _petId;
		private  int _mapId;
		private  bool _restart;
		private  bool _missionHelp;
		private  string _postId;
		private  bool _ladder;
		private  bool _premiumItem;
		/// <summary>
		/// The flags matter most for the four bools, since an unassigned bool reads as false just
		/// like one set to false. Only __isset.restart, for instance, tells a receiver whether
		/// restart = false was actually sent.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool charId;
			public bool petId;
			public bool mapId;
			public bool restart;
			public bool missionHelp;
			public bool postId;
			public bool ladder;
			public bool premiumItem;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
			}
		}
		
		public bool Restart
		{
			get { return _restart; }
			set {
				__isset.restart = true;
				this._restart = value;
			}
		}
		
		public bool MissionHelp
		{
			get { return _missionHelp; }
			set {
				__isset.missionHelp = true;
				this._missionHelp = value;
			}
		}
		
		/// <summary>
		/// PostId is the only reference-typed field here. It is written only when flagged and
		/// non-null, so assigning null leaves field 7 out.
		/// </summary>
		public string PostId
		{
			get { return _postId; }
			set {
				__isset.postId = true;
				this._postId = value;
			}
		}
		
		public bool Ladder
		{
			get { return _ladder; }
			set {
				__isset.ladder = true;
				this._ladder = value;
			}
		}
		
		public bool PremiumItem
		{
			get { return _premiumItem; }
			set {
				__isset.premiumItem = true;
				this._premiumItem = value;
			}
		}
		
		
		/// <summary>
		/// Loops over headers until Stop, dispatching IDs 1 to 9. Each case accepts only its
		/// declared type (I64 for 1, I32 for 2 to 4, Bool for 5, 6, 8 and 9, String for 7) and
		/// skips anything else.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// A bool sent as I32, for example 1, fails this check and is skipped.
						// Restart then stays false and unflagged rather than being read as true.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Restart = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							MissionHelp = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.String) {
							PostId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Ladder = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							PremiumItem = iprot.ReadBool();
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
		/// Fields go out in ID order. The shared TField object is rewritten for each field, so the
		/// Name, Type and ID lines in each block must agree with the value call that follows;
		/// otherwise the reader would misread the bytes.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameStart_CS");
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
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			// Restart = false, once assigned, writes field 5 as a bool false. Leaving Restart
			// untouched writes nothing, and the reader then sees false with __isset.restart false.
			if (__isset.restart) {
				field.Name = "restart";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Restart);
				oprot.WriteFieldEnd();
			}
			if (__isset.missionHelp) {
				field.Name = "missionHelp";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(MissionHelp);
				oprot.WriteFieldEnd();
			}
			// The only null check in this method. All other fields are value types and depend on
			// their flags alone.
			if (PostId != null && __isset.postId) {
				field.Name = "postId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PostId);
				oprot.WriteFieldEnd();
			}
			if (__isset.ladder) {
				field.Name = "ladder";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Ladder);
				oprot.WriteFieldEnd();
			}
			if (__isset.premiumItem) {
				field.Name = "premiumItem";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(PremiumItem);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists all nine properties in ID order. Bools print as True or False, and an unset PostId
		/// prints nothing after its label.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameStart_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(",Restart: ");
			__sb.Append(Restart);
			__sb.Append(",MissionHelp: ");
			__sb.Append(MissionHelp);
			__sb.Append(",PostId: ");
			__sb.Append(PostId);
			__sb.Append(",Ladder: ");
			__sb.Append(Ladder);
			__sb.Append(",PremiumItem: ");
			__sb.Append(PremiumItem);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Fifteen optional fields: accountSeq (1, i64), gameKey (2, string), the i32 fields charId,
	/// petId, mapId and missionId (3 to 6), missionDone (7, bool), the i32 fields score, coin,
	/// playtime, expRatio, boxHigh and boxLow (8 to 13), items (14, set of i32) and galnoZa (15,
	/// i32). Any subset may be sent. The set is the only field whose read and write handle more
	/// than one value.
	/// </summary>
	[System.Serializable]
	public class GameOver_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _gameKey;
		private  int _charId;
		private  int _petId;
		private  int _mapId;
		private  int _missionId;
		private  bool _missionDone;
		private  int _score;
		private  int _coin;
		private  int _playtime;
		private  int _expRatio;
		private  int _boxHigh;
		private  int _boxLow;
		/// <summary>
		/// THashSet from Thrift.Collections holds the item values. The setter stores the reference
		/// it is given, so changes a caller makes to that set after assignment show up in the next
		/// Write.
		/// </summary>
		private  THashSet<int> _items;
		private  int _galnoZa;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool gameKey;
			public bool charId;
			public bool petId;
			public bool mapId;
			public bool missionId;
			public bool missionDone;
			public bool score;
			public bool coin;
			public bool playtime;
			public bool expRatio;
			public bool boxHigh;
			public bool boxLow;
			/// <summary>
			/// Raised by the Items setter. Read assigns a new set for every field-14 header, so a
			/// second occurrence replaces the first set instead of merging into it.
			/// </summary>
			public bool items;
			public bool galnoZa;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
			}
		}
		
		public int MissionId
		{
			get { return _missionId; }
			set {
				__isset.missionId = true;
				this._missionId = value;
			}
		}
		
		public bool MissionDone
		{
			get { return _missionDone; }
			set {
				__isset.missionDone = true;
				this._missionDone = value;
			}
		}
		
		public int Score
		{
			get { return _score; }
			set {
				__isset.score = true;
				this._score = value;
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
		
		public int Playtime
		{
			get { return _playtime; }
			set {
				__isset.playtime = true;
				this._playtime = value;
			}
		}
		
		public int ExpRatio
		{
			get { return _expRatio; }
			set {
				__isset.expRatio = true;
				this._expRatio = value;
			}
		}
		
		public int BoxHigh
		{
			get { return _boxHigh; }
			set {
				__isset.boxHigh = true;
				this._boxHigh = value;
			}
		}
		
		public int BoxLow
		{
			get { return _boxLow; }
			set {
				__isset.boxLow = true;
				this._boxLow = value;
			}
		}
		
		/// <summary>
		/// Assigning null raises the flag, but Write still omits field 14 because of its null test.
		/// Assigning an empty set sends a set header with count 0 and no elements.
		/// </summary>
		public THashSet<int> Items
		{
			get { return _items; }
			set {
				__isset.items = true;
				this._items = value;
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
		
		
		/// <summary>
		/// Uses the same header loop as the other readers, with fifteen cases. Fields 1 to 13 and
		/// 15 each read a single scalar, while field 14 reads a set header followed by a counted
		/// run of i32 elements.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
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
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MissionId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.Bool) {
							MissionDone = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Score = iprot.ReadI32();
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
							Playtime = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ExpRatio = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BoxHigh = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BoxLow = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						// A set header with count 3 followed by 4, 4 and 9 makes the loop call
						// ReadI32 three times and Add each value to the new set. The count in the
						// header alone decides how many values are consumed.
						if (field.Type == Thrift.Protocol.TType.Set) {
							{
								// A fresh set is created before the header is read. Even a set
								// field with count 0 therefore leaves Items non-null, empty and
								// flagged.
								Items = new THashSet<int>();
								Thrift.Protocol.TSet _set0 = iprot.ReadSetBegin();
								// _set0.Count bounds the loop; a count of 0 skips the body and
								// goes straight to ReadSetEnd.
								for( int _i1 = 0; _i1 < _set0.Count; ++_i1)
								{
									int _elem2;
									_elem2 = iprot.ReadI32();
									Items.Add(_elem2);
								}
								iprot.ReadSetEnd();
							}
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == Thrift.Protocol.TType.I32) {
							GalnoZa = iprot.ReadI32();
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
		/// Writes the flagged fields in ID order 1 to 15. The same TField object is reused
		/// throughout, and field 14 writes a nested set block between WriteFieldBegin and
		/// WriteFieldEnd.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GameOver_CS");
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
			if (GameKey != null && __isset.gameKey) {
				field.Name = "gameKey";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GameKey);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			if (__isset.missionId) {
				field.Name = "missionId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MissionId);
				oprot.WriteFieldEnd();
			}
			if (__isset.missionDone) {
				field.Name = "missionDone";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(MissionDone);
				oprot.WriteFieldEnd();
			}
			if (__isset.score) {
				field.Name = "score";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Score);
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
			if (__isset.playtime) {
				field.Name = "playtime";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Playtime);
				oprot.WriteFieldEnd();
			}
			if (__isset.expRatio) {
				field.Name = "expRatio";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ExpRatio);
				oprot.WriteFieldEnd();
			}
			if (__isset.boxHigh) {
				field.Name = "boxHigh";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BoxHigh);
				oprot.WriteFieldEnd();
			}
			if (__isset.boxLow) {
				field.Name = "boxLow";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BoxLow);
				oprot.WriteFieldEnd();
			}
			// Items.Count goes into the header before the foreach, and the reader consumes exactly
			// that many values. The set must not change between writing the header and finishing
			// the loop.
			if (Items != null && __isset.items) {
				field.Name = "items";
				field.Type = Thrift.Protocol.TType.Set;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				{
					oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, Items.Count));
					foreach (int _iter3 in Items)
					{
						oprot.WriteI32(_iter3);
					}
					oprot.WriteSetEnd();
				}
				oprot.WriteFieldEnd();
			}
			if (__isset.galnoZa) {
				field.Name = "galnoZa";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GalnoZa);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists all fifteen properties. Items is appended as an object, so its text is whatever
		/// the set type's ToString returns, and a null Items appends nothing.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GameOver_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",GameKey: ");
			__sb.Append(GameKey);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(",MissionId: ");
			__sb.Append(MissionId);
			__sb.Append(",MissionDone: ");
			__sb.Append(MissionDone);
			__sb.Append(",Score: ");
			__sb.Append(Score);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Playtime: ");
			__sb.Append(Playtime);
			__sb.Append(",ExpRatio: ");
			__sb.Append(ExpRatio);
			__sb.Append(",BoxHigh: ");
			__sb.Append(BoxHigh);
			__sb.Append(",BoxLow: ");
			__sb.Append(BoxLow);
			__sb.Append(",Items: ");
			__sb.Append(Items);
			__sb.Append(",GalnoZa: ");
			__sb.Append(GalnoZa);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and charId (ID 2, i32). CharUp_CS has the
	/// identical layout.
	/// </summary>
	[System.Serializable]
	public class BuyChar_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _charId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool charId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Any int is accepted and no range is enforced here. CharId = 0 counts as set once
		/// assigned.
		/// </summary>
		public int CharId
		{
			get { return _charId; }
			set {
				__isset.charId = true;
				this._charId = value;
			}
		}
		
		
		/// <summary>
		/// Accepts an I64 field 1 and an I32 field 2 and skips the rest, stopping at Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyChar_CS");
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
			// An unassigned CharId is left off the wire, and the receiver then reads 0 with the
			// flag false.
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Gives "BuyChar_CS(AccountSeq: a,CharId: c)" from the current values.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyChar_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and charId (ID 2, i32), the same layout as BuyChar_CS.
	/// </summary>
	[System.Serializable]
	public class CharUp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _charId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool charId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		
		/// <summary>
		/// Fields missing from the stream keep their earlier values. Nothing is cleared before the
		/// loop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A charId sent as I16 or I64 fails this test and is skipped, not
						// converted.
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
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
		/// Emits flagged fields in ID order, then Stop and the struct end.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CharUp_CS");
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
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both values whether or not they were sent.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("CharUp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and petId (ID 2, i32). PetInven_CS further down shares this layout.
	/// </summary>
	[System.Serializable]
	public class PetUp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _petId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool petId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// PetId = 0 after assignment is sent as a real zero; an untouched PetId is not sent.
		/// </summary>
		public int PetId
		{
			get { return _petId; }
			set {
				__isset.petId = true;
				this._petId = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop, taking ID 1 as I64 and ID 2 as I32. A repeated field keeps its last
		/// value.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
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
		/// Field 1 then field 2, each guarded by its flag; an instance with neither set writes only
		/// Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PetUp_CS");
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
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form is "PetUp_CS(AccountSeq: a,PetId: p)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PetUp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and itemId (ID 2, i32), both optional.
	/// </summary>
	[System.Serializable]
	public class BuyItem_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _itemId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool itemId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Stored as given; negative or zero values are neither rejected nor altered here.
		/// </summary>
		public int ItemId
		{
			get { return _itemId; }
			set {
				__isset.itemId = true;
				this._itemId = value;
			}
		}
		
		
		/// <summary>
		/// Takes an I64 field 1 and an I32 field 2. Unknown IDs and mismatched types are skipped so
		/// later fields still decode.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ItemId = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyItem_CS");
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
			// If only AccountSeq was assigned, the output is field 1 and Stop, and the receiver's
			// ItemId stays 0 and unflagged.
			if (__isset.itemId) {
				field.Name = "itemId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ItemId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows ItemId as 0 both when unset and when set to zero.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyItem_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",ItemId: ");
			__sb.Append(ItemId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class BuyRandomBox_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Reads headers until Stop and keeps only an I64 field 1.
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
		
		/// <summary>
		/// Sends field 1 only when flagged; the struct always ends with WriteFieldStop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyRandomBox_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints "BuyRandomBox_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyRandomBox_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and id (ID 2, i32). Here Id is an int, whereas Register_CS and
	/// Withdraw_CS carry a string named id. BuyTicket_CS has the same layout as this struct.
	/// </summary>
	[System.Serializable]
	public class BuyCoin_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _id;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool id;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// An int property. Assigning 0 still raises __isset.id, so Write sends the zero.
		/// </summary>
		public int Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		
		/// <summary>
		/// Takes ID 1 as I64 and ID 2 as I32, skips the rest, and stops at Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A string sent under ID 2 fails this check and is skipped, leaving Id 0
						// and unflagged on a new instance.
						if (field.Type == Thrift.Protocol.TType.I32) {
							Id = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyCoin_CS");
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
			// No null test is needed because Id is a value type; the flag alone decides.
			if (__isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "BuyCoin_CS(AccountSeq: a,Id: i)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyCoin_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Id: ");
			__sb.Append(Id);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and id (ID 2, i32), the same layout as BuyCoin_CS.
	/// </summary>
	[System.Serializable]
	public class BuyTicket_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _id;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool id;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public int Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		
		/// <summary>
		/// Reads the two known fields and skips everything else. Values from an earlier Read on the
		/// same instance persist when a field is absent.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Id = iprot.ReadI32();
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
		/// Writes whichever of the two fields were assigned, in ID order, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyTicket_CS");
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
			if (__isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows both values without flag state.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyTicket_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Id: ");
			__sb.Append(Id);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class SocialGacha_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Only an I64 field 1 changes state; other fields are skipped through TProtocolUtil.Skip.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SocialGacha_CS");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// An explicit AccountSeq = 0 passes this test and is sent.
			if (__isset.accountSeq) {
				field.Name = "accountSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(AccountSeq);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints "SocialGacha_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SocialGacha_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Eight optional fields for a billing record: accountSeq (1, i64), productId (2, i32),
	/// billingDate (3, i64), orderId (4, string), signedData (5, string), signature (6, string),
	/// friendUid (7, i64) and senderName (8, string). The four strings are sent only when flagged
	/// and non-null. A receiver finding signedData or signature missing sees null values with flags
	/// false.
	/// </summary>
	[System.Serializable]
	public class BillingGoogle_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _productId;
		/// <summary>
		/// An i64 stored and sent unchanged; this class does not interpret its unit or epoch.
		/// </summary>
		private  long _billingDate;
		private  string _orderId;
		private  string _signedData;
		private  string _signature;
		private  long _friendUid;
		private  string _senderName;
		/// <summary>
		/// One flag per field. The string flags alone do not guarantee a value on the wire, because
		/// Write also checks for null.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool productId;
			public bool billingDate;
			public bool orderId;
			public bool signedData;
			public bool signature;
			public bool friendUid;
			public bool senderName;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		public long BillingDate
		{
			get { return _billingDate; }
			set {
				__isset.billingDate = true;
				this._billingDate = value;
			}
		}
		
		public string OrderId
		{
			get { return _orderId; }
			set {
				__isset.orderId = true;
				this._orderId = value;
			}
		}
		
		public string SignedData
		{
			get { return _signedData; }
			set {
				__isset.signedData = true;
				this._signedData = value;
			}
		}
		
		public string Signature
		{
			get { return _signature; }
			set {
				__isset.signature = true;
				this._signature = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		public string SenderName
		{
			get { return _senderName; }
			set {
				__isset.senderName = true;
				this._senderName = value;
			}
		}
		
		
		/// <summary>
		/// Dispatches IDs 1 to 8, each only with its declared type: I64 for 1, 3 and 7, I32 for 2,
		/// and String for 4, 5, 6 and 8.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// billingDate must arrive as I64. A 32-bit timestamp typed I32 is skipped,
						// leaving BillingDate 0.
						if (field.Type == Thrift.Protocol.TType.I64) {
							BillingDate = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							OrderId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.String) {
							SignedData = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.String) {
							Signature = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.String) {
							SenderName = iprot.ReadString();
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
		/// Writes the flagged fields in ID order 1 to 8 with one reused TField, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingGoogle_CS");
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
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			if (__isset.billingDate) {
				field.Name = "billingDate";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(BillingDate);
				oprot.WriteFieldEnd();
			}
			// OrderId must be non-null as well as flagged. With OrderId = "" it is sent as an
			// empty string; with null it is left out.
			if (OrderId != null && __isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(OrderId);
				oprot.WriteFieldEnd();
			}
			if (SignedData != null && __isset.signedData) {
				field.Name = "signedData";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SignedData);
				oprot.WriteFieldEnd();
			}
			if (Signature != null && __isset.signature) {
				field.Name = "signature";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Signature);
				oprot.WriteFieldEnd();
			}
			// FriendUid is a long with no null state, so an assigned 0 is sent; an untouched one
			// is not.
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			if (SenderName != null && __isset.senderName) {
				field.Name = "senderName";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SenderName);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists all eight properties in ID order, printing empty text for unset strings and 0 for
		/// unset numbers.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingGoogle_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(",BillingDate: ");
			__sb.Append(BillingDate);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(",SignedData: ");
			__sb.Append(SignedData);
			__sb.Append(",Signature: ");
			__sb.Append(Signature);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",SenderName: ");
			__sb.Append(SenderName);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// The same eight IDs and wire types as the billing struct above: i64 at 1, 3 and 7; i32 at 2;
	/// strings at 4, 5, 6 and 8. Only the names at IDs 3 and 4 differ (paymentTime, paymentSeq), so
	/// the two are interchangeable on the wire.
	/// </summary>
	[System.Serializable]
	public class BillingNaver_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _productId;
		/// <summary>
		/// An i64 under ID 3, passed through as given.
		/// </summary>
		private  long _paymentTime;
		private  string _paymentSeq;
		private  string _signedData;
		private  string _signature;
		private  long _friendUid;
		private  string _senderName;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool productId;
			public bool paymentTime;
			public bool paymentSeq;
			public bool signedData;
			public bool signature;
			public bool friendUid;
			public bool senderName;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		public long PaymentTime
		{
			get { return _paymentTime; }
			set {
				__isset.paymentTime = true;
				this._paymentTime = value;
			}
		}
		
		public string PaymentSeq
		{
			get { return _paymentSeq; }
			set {
				__isset.paymentSeq = true;
				this._paymentSeq = value;
			}
		}
		
		public string SignedData
		{
			get { return _signedData; }
			set {
				__isset.signedData = true;
				this._signedData = value;
			}
		}
		
		public string Signature
		{
			get { return _signature; }
			set {
				__isset.signature = true;
				this._signature = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		public string SenderName
		{
			get { return _senderName; }
			set {
				__isset.senderName = true;
				this._senderName = value;
			}
		}
		
		
		/// <summary>
		/// Reads IDs 1 to 8 with strict type checks and skips unknown IDs. A repeated field keeps
		/// its last occurrence.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I64) {
							PaymentTime = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// paymentSeq is a string here. A peer sending it as I64 has it skipped,
						// leaving PaymentSeq null and unflagged.
						if (field.Type == Thrift.Protocol.TType.String) {
							PaymentSeq = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.String) {
							SignedData = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.String) {
							Signature = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.String) {
							SenderName = iprot.ReadString();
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
		/// Emits each flagged field in ID order; the string fields additionally require a non-null
		/// value.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingNaver_CS");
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
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			if (__isset.paymentTime) {
				field.Name = "paymentTime";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(PaymentTime);
				oprot.WriteFieldEnd();
			}
			// Assigning PaymentSeq = null raises the flag, but this test still keeps field 4 off
			// the wire.
			if (PaymentSeq != null && __isset.paymentSeq) {
				field.Name = "paymentSeq";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PaymentSeq);
				oprot.WriteFieldEnd();
			}
			if (SignedData != null && __isset.signedData) {
				field.Name = "signedData";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SignedData);
				oprot.WriteFieldEnd();
			}
			if (Signature != null && __isset.signature) {
				field.Name = "signature";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Signature);
				oprot.WriteFieldEnd();
			}
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			if (SenderName != null && __isset.senderName) {
				field.Name = "senderName";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SenderName);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows all eight properties, including unset ones as empty text or 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingNaver_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(",PaymentTime: ");
			__sb.Append(PaymentTime);
			__sb.Append(",PaymentSeq: ");
			__sb.Append(PaymentSeq);
			__sb.Append(",SignedData: ");
			__sb.Append(SignedData);
			__sb.Append(",Signature: ");
			__sb.Append(Signature);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",SenderName: ");
			__sb.Append(SenderName);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and productId (ID 2, i32). The struct two places
	/// below (4232) has the same layout.
	/// </summary>
	[System.Serializable]
	public class BillingAlipayReqOrderId_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _productId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool productId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		
		/// <summary>
		/// Takes an I64 field 1 and an I32 field 2 and skips everything else until Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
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
		/// Writes field 1 and field 2 only when their flags are set.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingAlipayReqOrderId_CS");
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
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "&lt;name&gt;(AccountSeq: a,ProductId: p)" using this struct's name.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingAlipayReqOrderId_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three optional fields: accountSeq (ID 1, i64), orderId (ID 2, i64) and productId (ID 3,
	/// i32). orderId is numeric here but a string at ID 4 in the eight-field billing structs above,
	/// and productId sits at ID 3 here rather than 2. The struct at 4333 matches this layout
	/// exactly.
	/// </summary>
	[System.Serializable]
	public class BillingAlipayReqCash_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// A long, so an order reference that is not numeric cannot be carried here. A string order
		/// ID sent under ID 2 is skipped by Read.
		/// </summary>
		private  long _orderId;
		private  int _productId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool orderId;
			public bool productId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long OrderId
		{
			get { return _orderId; }
			set {
				__isset.orderId = true;
				this._orderId = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		
		/// <summary>
		/// Dispatches ID 1 and ID 2 as I64 and ID 3 as I32. Unknown or mistyped fields are skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// If an order number arrives under ID 2 typed String, it fails this test
						// and OrderId stays 0 with __isset.orderId false.
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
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
		/// Writes accountSeq, orderId and productId in ID order, each only when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingAlipayReqCash_CS");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all three values, set or not.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingAlipayReqCash_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and productId (ID 2, i32), the same layout as the struct at 4002.
	/// </summary>
	[System.Serializable]
	public class BillingXiaomiReqOrderId_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _productId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool productId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		
		/// <summary>
		/// Reads the two known fields and leaves others skipped. Absent fields keep earlier values.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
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
		/// Output contains only the assigned fields followed by Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingXiaomiReqOrderId_CS");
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
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows AccountSeq and ProductId without flag state.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingXiaomiReqOrderId_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64), orderId (ID 2, i64) and productId (ID 3, i32), the same layout as
	/// the struct at 4103.
	/// </summary>
	[System.Serializable]
	public class BillingXiaomiReqCash_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _orderId;
		private  int _productId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool orderId;
			public bool productId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long OrderId
		{
			get { return _orderId; }
			set {
				__isset.orderId = true;
				this._orderId = value;
			}
		}
		
		public int ProductId
		{
			get { return _productId; }
			set {
				__isset.productId = true;
				this._productId = value;
			}
		}
		
		
		/// <summary>
		/// Accepts I64 at IDs 1 and 2 and I32 at ID 3. A productId placed at ID 2, as in the
		/// two-field order struct, would be read as OrderId only if typed I64; an I32 there is
		/// skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ProductId = iprot.ReadI32();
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
		/// Writes each of the three fields only when flagged; with none set the body is just Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingXiaomiReqCash_CS");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
			if (__isset.productId) {
				field.Name = "productId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ProductId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists the three values in ID order.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingXiaomiReqCash_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(",ProductId: ");
			__sb.Append(ProductId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Four optional fields: accountSeq (1, i64), friendUid (2, i64), mapId (3, i32) and missionId
	/// (4, i32).
	/// </summary>
	[System.Serializable]
	public class AskHelp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// Both accountSeq and friendUid are i64 at adjacent IDs. Swapping the IDs on only one side
		/// would exchange their values silently, since the types match.
		/// </summary>
		private  long _friendUid;
		private  int _mapId;
		private  int _missionId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
			public bool mapId;
			public bool missionId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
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
		
		public int MissionId
		{
			get { return _missionId; }
			set {
				__isset.missionId = true;
				this._missionId = value;
			}
		}
		
		
		/// <summary>
		/// Accepts I64 at IDs 1 and 2 and I32 at IDs 3 and 4, skipping everything else until Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
							MissionId = iprot.ReadI32();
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
		/// Emits the flagged fields in ID order 1 to 4, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AskHelp_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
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
			if (__isset.missionId) {
				field.Name = "missionId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MissionId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows all four values; unset ones appear as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AskHelp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(",MissionId: ");
			__sb.Append(MissionId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three optional fields: accountSeq (1, i64), friendUid (2, i64) and postId (3, string).
	/// </summary>
	[System.Serializable]
	public class DenyHelp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		private  string _postId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
			public bool postId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		/// <summary>
		/// A string whose flag alone does not put it on the wire; Write also requires it to be
		/// non-null.
		/// </summary>
		public string PostId
		{
			get { return _postId; }
			set {
				__isset.postId = true;
				this._postId = value;
			}
		}
		
		
		/// <summary>
		/// Takes I64 at IDs 1 and 2 and String at ID 3. Any other combination is skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							PostId = iprot.ReadString();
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
		/// Writes accountSeq and friendUid when flagged, and postId when flagged and non-null.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DenyHelp_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			// PostId = "" is sent as an empty string, while PostId = null is omitted even though
			// its flag is set.
			if (PostId != null && __isset.postId) {
				field.Name = "postId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PostId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// An unset PostId prints nothing after "PostId: ".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("DenyHelp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",PostId: ");
			__sb.Append(PostId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and postId (ID 2, string).
	/// </summary>
	[System.Serializable]
	public class RecvPost_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _postId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool postId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Assigning null raises the flag but does not make Write send the field.
		/// </summary>
		public string PostId
		{
			get { return _postId; }
			set {
				__isset.postId = true;
				this._postId = value;
			}
		}
		
		
		/// <summary>
		/// Reads an I64 field 1 and a String field 2 and skips the rest. A repeated postId keeps
		/// its last value.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							PostId = iprot.ReadString();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecvPost_CS");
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
			// Both the flag and a non-null value are required before field 2 is written.
			if (PostId != null && __isset.postId) {
				field.Name = "postId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PostId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints "RecvPost_CS(AccountSeq: a,PostId: text)", with text empty when PostId is null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecvPost_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",PostId: ");
			__sb.Append(PostId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional i64 fields: accountSeq (ID 1) and friendUid (ID 2). FriendMessage_CS and the
	/// five Friend structs near the end share this exact layout.
	/// </summary>
	[System.Serializable]
	public class Invite_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Stored as given; a friendUid of 0 is sent only when assigned explicitly.
		/// </summary>
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Both cases accept only I64. A friendUid sent as I32 is skipped and FriendUid keeps its
		/// earlier value.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// Writes field 1 and then field 2, each guarded by its flag.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Invite_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "Invite_CS(AccountSeq: a,FriendUid: f)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Invite_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and friendUid (ID 2, i64), the same layout as Invite_CS.
	/// </summary>
	[System.Serializable]
	public class FriendMessage_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop and keeps I64 values for IDs 1 and 2.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// A message with only FriendUid assigned carries field 2 alone, and the receiver's
		/// AccountSeq stays 0 and unflagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendMessage_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both values regardless of flags.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendMessage_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class DailyReward_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Only an I64 field 1 is stored; Read does not reset AccountSeq when the field is missing.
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
		
		/// <summary>
		/// Emits field 1 if assigned, then always the Stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DailyReward_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows "DailyReward_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("DailyReward_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and allow (ID 2, bool).
	/// </summary>
	[System.Serializable]
	public class AllowMessage_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  bool _allow;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool allow;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// Because an unassigned bool reads as false, only __isset.allow tells a receiver whether
		/// allow = false was actually sent.
		/// </summary>
		public bool Allow
		{
			get { return _allow; }
			set {
				__isset.allow = true;
				this._allow = value;
			}
		}
		
		
		/// <summary>
		/// Accepts ID 1 as I64 and ID 2 as Bool and skips everything else.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// An allow sent as I32, such as 1, fails this check and is skipped,
						// leaving Allow false and unflagged.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Allow = iprot.ReadBool();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AllowMessage_CS");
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
			// Allow = false, once assigned, is written as a bool false; an untouched Allow is left
			// out.
			if (__isset.allow) {
				field.Name = "allow";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Allow);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Bools print as True or False.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AllowMessage_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Allow: ");
			__sb.Append(Allow);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and id (ID 2, string).
	/// </summary>
	[System.Serializable]
	public class Withdraw_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _id;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool id;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// A string, unlike the int Id of BuyCoin_CS and BuyTicket_CS. Null after assignment keeps
		/// field 2 off the wire.
		/// </summary>
		public string Id
		{
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}
		
		
		/// <summary>
		/// Takes an I64 field 1 and a String field 2, skipping other headers until Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Id = iprot.ReadString();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Withdraw_CS");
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
			// Field 2 is written only when flagged and non-null.
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Unset Id prints as empty text after "Id: ".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Withdraw_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Id: ");
			__sb.Append(Id);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and medal (ID 2), whose MedalType value travels
	/// as an i32.
	/// </summary>
	[System.Serializable]
	public class Medal_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// Converted with an explicit cast to and from int in Read and Write; no range check is
		/// made here, so any i32 received is stored as a MedalType value.
		/// </summary>
		private  MedalType _medal;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool medal;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public MedalType Medal
		{
			get { return _medal; }
			set {
				__isset.medal = true;
				this._medal = value;
			}
		}
		
		
		/// <summary>
		/// Accepts ID 1 as I64 and ID 2 as I32 and skips everything else.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The i32 read from the stream is cast directly. A number that matches
							// no named value still becomes the property value and raises the flag.
							Medal = (MedalType)iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Medal_CS");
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
			if (__isset.medal) {
				field.Name = "medal";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				// The cast back to int sends the underlying number, so both sides must agree on
				// the numeric values.
				oprot.WriteI32((int)Medal);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appends Medal as an object, so the text is whatever MedalType's ToString returns.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Medal_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Medal: ");
			__sb.Append(Medal);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and code (ID 2, string).
	/// </summary>
	[System.Serializable]
	public class Coupon_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _code;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool code;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// An empty string counts as present and is sent. Null is omitted by Write even after
		/// assignment.
		/// </summary>
		public string Code
		{
			get { return _code; }
			set {
				__isset.code = true;
				this._code = value;
			}
		}
		
		
		/// <summary>
		/// Reads an I64 field 1 and a String field 2 and skips the rest.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							Code = iprot.ReadString();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Coupon_CS");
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
			// Requires a raised flag and a non-null Code before writing field 2.
			if (Code != null && __isset.code) {
				field.Name = "code";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Code);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows Code as text, empty when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Coupon_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Code: ");
			__sb.Append(Code);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and mapId (ID 2, i32). LadderReward_CS and
	/// LadderQueryMyRank_CS have the same layout.
	/// </summary>
	[System.Serializable]
	public class LadderQueryRank_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _mapId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool mapId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		/// <summary>
		/// MapId = 0 after assignment is sent; an untouched MapId is not.
		/// </summary>
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
			}
		}
		
		
		/// <summary>
		/// Takes ID 1 as I64 and ID 2 as I32 until Stop, skipping other headers.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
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
		/// Writes only the flagged fields in ID order.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryRank_CS");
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
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both values without flag state.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryRank_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class LadderQueryRankLastWeek_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Keeps an I64 field 1 and skips every other header.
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
		
		/// <summary>
		/// Sends field 1 when flagged, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryRankLastWeek_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows "LadderQueryRankLastWeek_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryRankLastWeek_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and mapId (ID 2, i32), the same layout as LadderQueryRank_CS.
	/// </summary>
	[System.Serializable]
	public class LadderReward_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _mapId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool mapId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		
		/// <summary>
		/// Mismatched types are skipped rather than converted, so a mapId sent as I64 leaves MapId
		/// unchanged.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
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
		/// Emits field 1 and field 2 when their flags are set.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderReward_CS");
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
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints AccountSeq and MapId.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderReward_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and mapId (ID 2, i32), the same layout as LadderQueryRank_CS.
	/// </summary>
	[System.Serializable]
	public class LadderQueryMyRank_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _mapId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool mapId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		
		/// <summary>
		/// Absent fields keep prior values; decode into a new instance for each message.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							MapId = iprot.ReadI32();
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
		/// Writes the assigned fields, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryMyRank_CS");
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
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows both values; unset fields print as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryMyRank_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and petId (ID 2, i32), the same layout as PetUp_CS.
	/// </summary>
	[System.Serializable]
	public class PetInven_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _petId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool petId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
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
		
		
		/// <summary>
		/// Accepts an I64 field 1 and an I32 field 2 and skips anything else.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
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
		/// Writes each field only after it was assigned.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PetInven_CS");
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
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "PetInven_CS(AccountSeq: a,PetId: p)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PetInven_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields: accountSeq (ID 1, i64) and treasureIds (ID 2, list of i32). A list
	/// keeps order and duplicates, unlike the set used for GameOver_CS items.
	/// </summary>
	[System.Serializable]
	public class TreasureCombine_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// The setter stores the caller's List reference, so changes made to that list after
		/// assignment appear in the next Write.
		/// </summary>
		private  List<int> _treasureIds;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool treasureIds;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public List<int> TreasureIds
		{
			get { return _treasureIds; }
			set {
				__isset.treasureIds = true;
				this._treasureIds = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop. Field 2 reads a list header and then exactly Count i32 values; other
		/// IDs and types are skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list is created for every field-2 header. A repeated field
								// replaces the earlier list, and a count of 0 yields an empty,
								// non-null, flagged list.
								TreasureIds = new List<int>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								// A header with count 3 followed by 5, 5 and 8 produces
								// TreasureIds [5, 5, 8] in that order.
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									int _elem2;
									_elem2 = iprot.ReadI32();
									TreasureIds.Add(_elem2);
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
		/// Writes accountSeq when flagged, then the list when flagged and non-null, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasureCombine_CS");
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
			// TreasureIds = null after assignment keeps field 2 off the wire, while an empty list
			// sends a header with count 0.
			if (TreasureIds != null && __isset.treasureIds) {
				field.Name = "treasureIds";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count written here must equal the number of elements the foreach emits,
					// because the reader consumes exactly that many. The list must not change
					// during Write.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, TreasureIds.Count));
					foreach (int _iter3 in TreasureIds)
					{
						oprot.WriteI32(_iter3);
					}
					oprot.WriteListEnd();
				}
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appends TreasureIds as an object, so its text is whatever List's ToString returns, and a
		/// null list appends nothing.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("TreasureCombine_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",TreasureIds: ");
			__sb.Append(TreasureIds);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three optional fields: accountSeq (1, i64), gearTargetId (2, string) and gearSourceId (3,
	/// string).
	/// </summary>
	[System.Serializable]
	public class GearUp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  string _gearTargetId;
		private  string _gearSourceId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool gearTargetId;
			public bool gearSourceId;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public string GearTargetId
		{
			get { return _gearTargetId; }
			set {
				__isset.gearTargetId = true;
				this._gearTargetId = value;
			}
		}
		
		public string GearSourceId
		{
			get { return _gearSourceId; }
			set {
				__isset.gearSourceId = true;
				this._gearSourceId = value;
			}
		}
		
		
		/// <summary>
		/// Accepts I64 at ID 1 and String at IDs 2 and 3. Because both IDs are strings, a peer that
		/// swaps them would exchange the values without any type failure.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							GearTargetId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							GearSourceId = iprot.ReadString();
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
		/// Writes each flagged field in ID order; the two strings also need non-null values.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GearUp_CS");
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
			// A null GearTargetId is left out even when its flag is set, while an empty string is
			// sent.
			if (GearTargetId != null && __isset.gearTargetId) {
				field.Name = "gearTargetId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearTargetId);
				oprot.WriteFieldEnd();
			}
			if (GearSourceId != null && __isset.gearSourceId) {
				field.Name = "gearSourceId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearSourceId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all three values; null strings print as empty text.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GearUp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",GearTargetId: ");
			__sb.Append(GearTargetId);
			__sb.Append(",GearSourceId: ");
			__sb.Append(GearSourceId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional i64 fields: accountSeq (ID 1) and friendUid (ID 2), the same layout as
	/// Invite_CS.
	/// </summary>
	[System.Serializable]
	public class FriendSearch_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Reads both I64 fields and skips anything else until Stop.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// Sends field 1 and field 2 when flagged; with neither set the body is just Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendSearch_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows both values without presence information.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendSearch_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and friendUid (ID 2, i64), the same layout as FriendSearch_CS.
	/// </summary>
	[System.Serializable]
	public class FriendRequest_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// A repeated friendUid field overwrites the earlier one. A mistyped one is skipped.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// Omits FriendUid unless it was assigned, even if that assignment was 0.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRequest_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text form "FriendRequest_CS(AccountSeq: a,FriendUid: f)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRequest_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and friendUid (ID 2, i64), the same layout as FriendRequest_CS.
	/// </summary>
	[System.Serializable]
	public class FriendAccept_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Keeps I64 values for IDs 1 and 2 and leaves absent fields at their previous values.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// Writes only flagged fields, in ID order.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendAccept_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both values, with unset ones shown as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendAccept_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and friendUid (ID 2, i64), the same layout as the other Friend
	/// structs.
	/// </summary>
	[System.Serializable]
	public class FriendDeny_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Skips any header other than an I64 at ID 1 or 2, so extra fields from a peer are
		/// ignored.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// Writes field 1 and field 2 if flagged, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendDeny_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows AccountSeq and FriendUid.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendDeny_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// accountSeq (ID 1, i64) and friendUid (ID 2, i64), the same layout as FriendDeny_CS.
	/// </summary>
	[System.Serializable]
	public class FriendDelete_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _friendUid;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool friendUid;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		
		/// <summary>
		/// Stops on the Stop header. Fields that do not appear leave their flags unchanged.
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I64) {
							FriendUid = iprot.ReadI64();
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
		/// FriendUid is written only after assignment, so a receiver can tell a deliberate 0 from
		/// an omitted field by its flag.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendDelete_CS");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both values in ID order.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendDelete_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class FriendRecommend_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Only an I64 field 1 changes state; every other header is skipped.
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
		
		/// <summary>
		/// Writes field 1 when flagged and always ends the struct with Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRecommend_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows "FriendRecommend_CS(AccountSeq: n)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRecommend_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// One optional field: accountSeq (ID 1, i64).
	/// </summary>
	[System.Serializable]
	public class AssetQueryRank_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop and stores an I64 field 1; mismatched types and unknown IDs are
		/// skipped.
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
		
		/// <summary>
		/// An unassigned AccountSeq produces an empty struct, which the reader decodes as
		/// AccountSeq 0 with its flag false.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AssetQueryRank_CS");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints "AssetQueryRank_CS(AccountSeq: n)" whether or not the field was set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AssetQueryRank_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}
	}
}

// Data structs carried inside the messages (generated form).
using System.Collections.Generic;
using Thrift.Collections;

namespace msg
{
	/// <summary>
	/// Mutable record of eight optional fields sent over a Thrift protocol. Read fills it from an
	/// incoming struct and Write emits it. Both methods key on the numeric field IDs 1 to 8, so
	/// those IDs and their wire types are the contract with the peer and must stay in step between
	/// the two methods. ToString only builds display text and has no part in the wire form.
	/// </summary>
	[System.Serializable]
	public class PostInfo : Thrift.Protocol.TBase
	{
		/// <summary>
		/// The backing fields are reached through the properties so that each assignment also
		/// records presence in __isset. Writing to these private fields directly would change the
		/// value without making Write send it.
		/// </summary>
		private  string _postId;
		private  short _postType;
		private  long _senderSeq;
		private  string _senderName;
		private  short _attachType;
		private  int _attachParam1;
		private  int _attachParam2;
		private  long _sendDate;
		/// <summary>
		/// Holds one flag per field, and each is false in a new instance because a struct's bools
		/// default to false. A flag turns true on the first assignment through the matching
		/// property, and nothing in this class turns it back off. Only code that assigns __isset
		/// directly can clear it.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool postId;
			public bool postType;
			public bool senderSeq;
			public bool senderName;
			public bool attachType;
			public bool attachParam1;
			public bool attachParam2;
			public bool sendDate;
		}
		
		/// <summary>
		/// Public so callers can test whether a field arrived, or clear a flag to keep Write from
		/// sending that field. Clearing a flag leaves the value in its backing field.
		/// </summary>
		public Isset __isset;
		
		/// <summary>
		/// Assigning null still sets the flag, but Write skips this field while the value is null.
		/// On the wire, null and never-assigned therefore look the same.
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
		/// Any value, zero included, marks the field as present. Assigning 0 makes Write send a 0
		/// rather than leave the field out.
		/// </summary>
		public short PostType
		{
			get { return _postType; }
			set {
				__isset.postType = true;
				this._postType = value;
			}
		}
		
		public long SenderSeq
		{
			get { return _senderSeq; }
			set {
				__isset.senderSeq = true;
				this._senderSeq = value;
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
		
		public short AttachType
		{
			get { return _attachType; }
			set {
				__isset.attachType = true;
				this._attachType = value;
			}
		}
		
		public int AttachParam1
		{
			get { return _attachParam1; }
			set {
				__isset.attachParam1 = true;
				this._attachParam1 = value;
			}
		}
		
		public int AttachParam2
		{
			get { return _attachParam2; }
			set {
				__isset.attachParam2 = true;
				this._attachParam2 = value;
			}
		}
		
		public long SendDate
		{
			get { return _sendDate; }
			set {
				__isset.sendDate = true;
				this._sendDate = value;
			}
		}
		
		
		/// <summary>
		/// Decodes one struct from iprot into this instance by looping over field headers until the
		/// Stop marker. Fields are matched by ID, not by position, so they may arrive in any order.
		/// A field that is absent keeps its current value and flag, so a reused instance carries
		/// over values from earlier reads.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				// Each header gives the field's ID and wire type. For the Stop marker only the
				// type matters, which is why the type is tested before the switch.
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// The wire type must equal the declared type exactly. A postId sent as
						// anything other than String is skipped, and PostId keeps its old value
						// instead of raising an error.
						if (field.Type == Thrift.Protocol.TType.String) {
							// Assigning through the property rather than the field is what sets
							// __isset.postId, so a value read here will be sent again by a later
							// Write on the same instance.
							PostId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// PostType is 16 bits on the wire. A peer that sends ID 2 as I32 is
						// skipped here; the value is neither widened nor narrowed.
						if (field.Type == Thrift.Protocol.TType.I16) {
							PostType = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// SenderSeq and SendDate are the two 64-bit fields, read only when the
						// header says I64.
						if (field.Type == Thrift.Protocol.TType.I64) {
							SenderSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							SenderName = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I16) {
							AttachType = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							AttachParam1 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							AttachParam2 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I64) {
							SendDate = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs, such as fields added by a newer peer, are consumed with Skip.
					// This keeps the stream aligned on the next header instead of failing.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Runs for every field that is not Stop, including skipped ones, so begin and end
				// calls stay paired.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Encodes only the fields flagged in __isset, in ascending ID order, then a Stop marker.
		/// If nothing was assigned, the output holds just the Stop marker, and a Read on the other
		/// side yields an object with every flag false.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PostInfo");
			oprot.WriteStructBegin(struc);
			// A single TField is reused for every field. Name, Type and ID are all overwritten
			// before each WriteFieldBegin, so nothing carries over from the previous field.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// String fields need both the flag and a non-null value. A flagged null is left out
			// rather than handed to WriteString.
			if (PostId != null && __isset.postId) {
				field.Name = "postId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PostId);
				oprot.WriteFieldEnd();
			}
			// Numeric fields depend on the flag alone, so an explicitly assigned 0 is still
			// written.
			if (__isset.postType) {
				field.Name = "postType";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(PostType);
				oprot.WriteFieldEnd();
			}
			if (__isset.senderSeq) {
				field.Name = "senderSeq";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(SenderSeq);
				oprot.WriteFieldEnd();
			}
			if (SenderName != null && __isset.senderName) {
				field.Name = "senderName";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SenderName);
				oprot.WriteFieldEnd();
			}
			if (__isset.attachType) {
				field.Name = "attachType";
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(AttachType);
				oprot.WriteFieldEnd();
			}
			if (__isset.attachParam1) {
				field.Name = "attachParam1";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AttachParam1);
				oprot.WriteFieldEnd();
			}
			if (__isset.attachParam2) {
				field.Name = "attachParam2";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AttachParam2);
				oprot.WriteFieldEnd();
			}
			if (__isset.sendDate) {
				field.Name = "sendDate";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(SendDate);
				oprot.WriteFieldEnd();
			}
			// Marks the end of the fields. The reading loop in Read stops only when it meets this
			// marker.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Lists every field in declaration order whatever its __isset flag. An unset number shows
		/// as 0, and a null string adds nothing after its label, for example "PostInfo(PostId:
		/// ,PostType: 0,…".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PostInfo(");
			__sb.Append("PostId: ");
			__sb.Append(PostId);
			__sb.Append(",PostType: ");
			__sb.Append(PostType);
			__sb.Append(",SenderSeq: ");
			__sb.Append(SenderSeq);
			__sb.Append(",SenderName: ");
			__sb.Append(SenderName);
			__sb.Append(",AttachType: ");
			__sb.Append(AttachType);
			__sb.Append(",AttachParam1: ");
			__sb.Append(AttachParam1);
			__sb.Append(",AttachParam2: ");
			__sb.Append(AttachParam2);
			__sb.Append(",SendDate: ");
			__sb.Append(SendDate);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three optional fields: a string identifier and two 32-bit numbers, under IDs 1 to 3. Read,
	/// Write and __isset follow the same rules as in PostInfo.
	/// </summary>
	[System.Serializable]
	public class GearInfo : Thrift.Protocol.TBase
	{
		private  string _gearId;
		private  int _gearType;
		private  int _gearLevel;
		/// <summary>
		/// Write consults these flags; ToString ignores them.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool gearId;
			public bool gearType;
			public bool gearLevel;
		}
		
		public Isset __isset;
		
		/// <summary>
		/// The only field in this class whose Write check also tests for null.
		/// </summary>
		public string GearId
		{
			get { return _gearId; }
			set {
				__isset.gearId = true;
				this._gearId = value;
			}
		}
		
		public int GearType
		{
			get { return _gearType; }
			set {
				__isset.gearType = true;
				this._gearType = value;
			}
		}
		
		public int GearLevel
		{
			get { return _gearLevel; }
			set {
				__isset.gearLevel = true;
				this._gearLevel = value;
			}
		}
		
		
		/// <summary>
		/// Runs the same header loop as PostInfo.Read. For example, a payload with only field 3 as
		/// I32 holding 7, then Stop, sets GearLevel to 7 and __isset.gearLevel to true. On a new
		/// instance GearId stays null and GearType stays 0 with its flag false.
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
							GearId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// gearType is declared I32. A peer that encodes it with another integer
						// width is skipped, not converted.
						if (field.Type == Thrift.Protocol.TType.I32) {
							GearType = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							GearLevel = iprot.ReadI32();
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
		/// Emits gearId when flagged and non-null, then gearType and gearLevel when flagged, then
		/// the Stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GearInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (GearId != null && __isset.gearId) {
				field.Name = "gearId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearId);
				oprot.WriteFieldEnd();
			}
			if (__isset.gearType) {
				field.Name = "gearType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GearType);
				oprot.WriteFieldEnd();
			}
			if (__isset.gearLevel) {
				field.Name = "gearLevel";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GearLevel);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// For the payload above this yields "GearInfo(GearId: ,GearType: 0,GearLevel: 7)". Unset
		/// values print as their defaults, so use __isset to tell them from received values.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GearInfo(");
			__sb.Append("GearId: ");
			__sb.Append(GearId);
			__sb.Append(",GearType: ");
			__sb.Append(GearType);
			__sb.Append(",GearLevel: ");
			__sb.Append(GearLevel);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// A pair of 32-bit values under IDs 1 and 2. There is no string, so every flagged field is
	/// written without a null check.
	/// </summary>
	[System.Serializable]
	public class ItemInfo : Thrift.Protocol.TBase
	{
		private  int _itemId;
		private  int _itemAmount;
		/// <summary>
		/// A receiver can tell an explicit amount of 0 from a missing amount only through these
		/// flags, since both leave the getter returning 0.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool itemId;
			public bool itemAmount;
		}
		
		public Isset __isset;
		
		public int ItemId
		{
			get { return _itemId; }
			set {
				__isset.itemId = true;
				this._itemId = value;
			}
		}
		
		public int ItemAmount
		{
			get { return _itemAmount; }
			set {
				__isset.itemAmount = true;
				this._itemAmount = value;
			}
		}
		
		
		/// <summary>
		/// Reads until Stop, matching by ID. For example, ID 2 as I32 holding 5, then Stop, sets
		/// ItemAmount to 5 and its flag. ItemId keeps whatever it held before the call, which is 0
		/// on a new instance.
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
						// A field with the right ID but the wrong type, say ID 1 sent as I64, is
						// skipped rather than read with the wrong width, so the reader stays
						// aligned.
						if (field.Type == Thrift.Protocol.TType.I32) {
							ItemId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ItemAmount = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ItemInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Only the flags decide what is sent, so after ItemAmount = 0 the field is still
			// written with value 0.
			if (__isset.itemId) {
				field.Name = "itemId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ItemId);
				oprot.WriteFieldEnd();
			}
			if (__isset.itemAmount) {
				field.Name = "itemAmount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ItemAmount);
				oprot.WriteFieldEnd();
			}
			// The Stop marker is written even when neither field is flagged, so the output is
			// still a complete struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints both numbers whether or not they were set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ItemInfo(");
			__sb.Append("ItemId: ");
			__sb.Append(ItemId);
			__sb.Append(",ItemAmount: ");
			__sb.Append(ItemAmount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two 32-bit numbers and one string under IDs 1 to 3. The string is the only field here whose
	/// presence on the wire also depends on it being non-null.
	/// </summary>
	[System.Serializable]
	public class TreasureInfo : Thrift.Protocol.TBase
	{
		private  int _treasureId;
		private  int _treasureRank;
		private  string _pinCode;
		[System.Serializable]
		public struct Isset {
			public bool treasureId;
			public bool treasureRank;
			public bool pinCode;
		}
		
		public Isset __isset;
		
		public int TreasureId
		{
			get { return _treasureId; }
			set {
				__isset.treasureId = true;
				this._treasureId = value;
			}
		}
		
		public int TreasureRank
		{
			get { return _treasureRank; }
			set {
				__isset.treasureRank = true;
				this._treasureRank = value;
			}
		}
		
		/// <summary>
		/// The value is stored and sent exactly as assigned. Assigning null sets the flag, but
		/// Write then leaves field 3 out.
		/// </summary>
		public string PinCode
		{
			get { return _pinCode; }
			set {
				__isset.pinCode = true;
				this._pinCode = value;
			}
		}
		
		
		/// <summary>
		/// Same decode loop as the other structs. IDs 1 and 2 must be I32 and ID 3 must be String;
		/// anything else is skipped.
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
							TreasureId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TreasureRank = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							// The string read here is stored through the property, which also
							// marks it present.
							PinCode = iprot.ReadString();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasureInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.treasureId) {
				field.Name = "treasureId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TreasureId);
				oprot.WriteFieldEnd();
			}
			if (__isset.treasureRank) {
				field.Name = "treasureRank";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TreasureRank);
				oprot.WriteFieldEnd();
			}
			// Both conditions must hold: a flagged null and an unflagged non-null value are both
			// left out.
			if (PinCode != null && __isset.pinCode) {
				field.Name = "pinCode";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PinCode);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// A null PinCode appends nothing after its label, so the output ends in "PinCode: )".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("TreasureInfo(");
			__sb.Append("TreasureId: ");
			__sb.Append(TreasureId);
			__sb.Append(",TreasureRank: ");
			__sb.Append(TreasureRank);
			__sb.Append(",PinCode: ");
			__sb.Append(PinCode);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two 32-bit values under IDs 1 and 2, with the same presence tracking as the other structs.
	/// </summary>
	[System.Serializable]
	public class CharInfo : Thrift.Protocol.TBase
	{
		private  int _charId;
		private  int _charLevel;
		[System.Serializable]
		public struct Isset {
			public bool charId;
			public bool charLevel;
		}
		
		public Isset __isset;
		
		public int CharId
		{
			get { return _charId; }
			set {
				__isset.charId = true;
				this._charId = value;
			}
		}
		
		public int CharLevel
		{
			get { return _charLevel; }
			set {
				__isset.charLevel = true;
				this._charLevel = value;
			}
		}
		
		
		/// <summary>
		/// Reads CharId from ID 1 and CharLevel from ID 2, each only when typed I32. Values not
		/// present in the payload keep what the instance already held.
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
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharLevel = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CharInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Writes each flagged field in ID order, then Stop. An instance with only CharLevel
			// assigned produces a single field with ID 2.
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.charLevel) {
				field.Name = "charLevel";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharLevel);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows both values even when unset, so "CharLevel: 0" may mean either "not sent" or "sent
		/// as 0".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("CharInfo(");
			__sb.Append("CharId: ");
			__sb.Append(CharId);
			__sb.Append(",CharLevel: ");
			__sb.Append(CharLevel);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Three 32-bit values under IDs 1 to 3. All are numeric, so presence depends on the flags
	/// alone.
	/// </summary>
	[System.Serializable]
	public class PetInfo : Thrift.Protocol.TBase
	{
		private  int _petId;
		private  int _petLevel;
		private  int _petInven;
		[System.Serializable]
		public struct Isset {
			public bool petId;
			public bool petLevel;
			public bool petInven;
		}
		
		public Isset __isset;
		
		public int PetId
		{
			get { return _petId; }
			set {
				__isset.petId = true;
				this._petId = value;
			}
		}
		
		public int PetLevel
		{
			get { return _petLevel; }
			set {
				__isset.petLevel = true;
				this._petLevel = value;
			}
		}
		
		public int PetInven
		{
			get { return _petInven; }
			set {
				__isset.petInven = true;
				this._petInven = value;
			}
		}
		
		
		/// <summary>
		/// Each of IDs 1 to 3 is accepted only as I32. Other types under those IDs, and any other
		/// ID, are skipped so the stream stays aligned.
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
							PetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetLevel = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetInven = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PetInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Flagged fields go out in ID order followed by Stop. Reading that output back with
			// Read restores the same values and flags.
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petLevel) {
				field.Name = "petLevel";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetLevel);
				oprot.WriteFieldEnd();
			}
			if (__isset.petInven) {
				field.Name = "petInven";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetInven);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Formats all three values in declaration order, ignoring __isset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PetInfo(");
			__sb.Append("PetId: ");
			__sb.Append(PetId);
			__sb.Append(",PetLevel: ");
			__sb.Append(PetLevel);
			__sb.Append(",PetInven: ");
			__sb.Append(PetInven);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// The widest struct in the file, with thirteen optional fields under IDs 1 to 13. It mixes
	/// I64, String, I32 and Bool wire types, and each ID must keep its type for Read on the other
	/// side to accept it.
	/// </summary>
	[System.Serializable]
	public class FriendInfo : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  long _uid;
		private  string _nick;
		private  int _level;
		private  int _bestScore;
		private  int _weeklyBestScore;
		private  int _lastWeekScore;
		private  int _lastPlayCharId;
		private  int _lastPlayPetId;
		/// <summary>
		/// A bool that was never sent reads as false, the same as one sent as false. Only
		/// __isset.allowMessage tells them apart.
		/// </summary>
		private  bool _allowMessage;
		private  int _gold;
		private  int _silver;
		private  int _bronze;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool uid;
			public bool nick;
			public bool level;
			public bool bestScore;
			public bool weeklyBestScore;
			public bool lastWeekScore;
			public bool lastPlayCharId;
			public bool lastPlayPetId;
			public bool allowMessage;
			public bool gold;
			public bool silver;
			public bool bronze;
		}
		
		/// <summary>
		/// Holds thirteen flags, each set by its property's setter and read by Write.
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
		
		public string Nick
		{
			get { return _nick; }
			set {
				__isset.nick = true;
				this._nick = value;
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
		
		public bool AllowMessage
		{
			get { return _allowMessage; }
			set {
				__isset.allowMessage = true;
				this._allowMessage = value;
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
		
		
		/// <summary>
		/// Decodes up to thirteen fields by ID. Order on the wire does not matter, and repeated IDs
		/// are each assigned in turn, so the last one read wins.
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
						// IDs 1 and 2 must be I64. A peer that sends either as I32 is skipped,
						// leaving the value unchanged.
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
						if (field.Type == Thrift.Protocol.TType.String) {
							Nick = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							WeeklyBestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastWeekScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayCharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayPetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						// AllowMessage is read only when the header type is Bool. Any other type
						// under ID 10 is skipped.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							AllowMessage = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Gold = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Silver = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Bronze = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unrecognised IDs above 13, or any other ID, are skipped so the next header
					// is read from the right position.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Emits flagged fields in ascending ID order, then Stop. Nick is the only field that also
		/// needs a non-null value.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendInfo");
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
			// A nick assigned as null is flagged but not written, so the receiver's __isset.nick
			// stays false.
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.bestScore) {
				field.Name = "bestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.weeklyBestScore) {
				field.Name = "weeklyBestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(WeeklyBestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastWeekScore) {
				field.Name = "lastWeekScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastWeekScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayCharId) {
				field.Name = "lastPlayCharId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayCharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayPetId) {
				field.Name = "lastPlayPetId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayPetId);
				oprot.WriteFieldEnd();
			}
			// False is written like any other value once assigned, so the receiver sees it as
			// present.
			if (__isset.allowMessage) {
				field.Name = "allowMessage";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(AllowMessage);
				oprot.WriteFieldEnd();
			}
			if (__isset.gold) {
				field.Name = "gold";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Gold);
				oprot.WriteFieldEnd();
			}
			if (__isset.silver) {
				field.Name = "silver";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Silver);
				oprot.WriteFieldEnd();
			}
			if (__isset.bronze) {
				field.Name = "bronze";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Bronze);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all thirteen values. The bool shows as True or False, and a null Nick appends
		/// nothing.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendInfo(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Uid: ");
			__sb.Append(Uid);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(",Level: ");
			__sb.Append(Level);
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
			__sb.Append(",AllowMessage: ");
			__sb.Append(AllowMessage);
			__sb.Append(",Gold: ");
			__sb.Append(Gold);
			__sb.Append(",Silver: ");
			__sb.Append(Silver);
			__sb.Append(",Bronze: ");
			__sb.Append(Bronze);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Six optional fields under IDs 1 to 6. The field names overlap with FriendInfo but the IDs do
	/// not: level is ID 3 here and ID 4 there. The two structs therefore cannot stand in for each
	/// other on the wire without fields landing in the wrong members.
	/// </summary>
	[System.Serializable]
	public class FriendDisplayInfo : Thrift.Protocol.TBase
	{
		private  long _friendUid;
		private  string _friendNick;
		private  int _level;
		private  int _bestScore;
		private  int _lastPlayCharId;
		private  int _lastPlayPetId;
		[System.Serializable]
		public struct Isset {
			/// <summary>
			/// ID 1 as I64 and ID 2 as String. The remaining four flags cover I32 fields with IDs 3
			/// to 6.
			/// </summary>
			public bool friendUid;
			public bool friendNick;
			public bool level;
			public bool bestScore;
			public bool lastPlayCharId;
			public bool lastPlayPetId;
		}
		
		public Isset __isset;
		
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
			}
		}
		
		public string FriendNick
		{
			get { return _friendNick; }
			set {
				__isset.friendNick = true;
				this._friendNick = value;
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
		
		public int BestScore
		{
			get { return _bestScore; }
			set {
				__isset.bestScore = true;
				this._bestScore = value;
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
		
		
		/// <summary>
		/// Fills the six members by ID and type only. The struct name passed by a writer is never
		/// checked here.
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
							FriendUid = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							FriendNick = iprot.ReadString();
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
							BestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayCharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayPetId = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendDisplayInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			// friendNick is written only when flagged and non-null.
			if (FriendNick != null && __isset.friendNick) {
				field.Name = "friendNick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(FriendNick);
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
			if (__isset.bestScore) {
				field.Name = "bestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayCharId) {
				field.Name = "lastPlayCharId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayCharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayPetId) {
				field.Name = "lastPlayPetId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayPetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Builds the display text from all six members without checking __isset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendDisplayInfo(");
			__sb.Append("FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",FriendNick: ");
			__sb.Append(FriendNick);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",BestScore: ");
			__sb.Append(BestScore);
			__sb.Append(",LastPlayCharId: ");
			__sb.Append(LastPlayCharId);
			__sb.Append(",LastPlayPetId: ");
			__sb.Append(LastPlayPetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Six optional fields whose IDs and wire types match FriendDisplayInfo one to one: 1 is I64, 2
	/// is String, and 3 to 6 are I32. Since Read checks only ID and type, the two field layouts
	/// correspond member for member.
	/// </summary>
	[System.Serializable]
	public class FriendReq : Thrift.Protocol.TBase
	{
		private  long _uid;
		private  string _nick;
		private  int _level;
		private  int _bestScore;
		private  int _lastPlayCharId;
		private  int _lastPlayPetId;
		[System.Serializable]
		public struct Isset {
			/// <summary>
			/// One flag per member. Write reads them and the setters set them.
			/// </summary>
			public bool uid;
			public bool nick;
			public bool level;
			public bool bestScore;
			public bool lastPlayCharId;
			public bool lastPlayPetId;
		}
		
		public Isset __isset;
		
		public long Uid
		{
			get { return _uid; }
			set {
				__isset.uid = true;
				this._uid = value;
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
		
		public int Level
		{
			get { return _level; }
			set {
				__isset.level = true;
				this._level = value;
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
		
		
		/// <summary>
		/// Reads IDs 1 to 6 with the same type checks as FriendDisplayInfo.Read. Unknown or
		/// mistyped fields are skipped.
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
							Uid = iprot.ReadI64();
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
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BestScore = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayCharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							LastPlayPetId = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendReq");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.uid) {
				field.Name = "uid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Uid);
				oprot.WriteFieldEnd();
			}
			// The null test keeps an assigned-but-null Nick off the wire.
			if (Nick != null && __isset.nick) {
				field.Name = "nick";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Nick);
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
			if (__isset.bestScore) {
				field.Name = "bestScore";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BestScore);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayCharId) {
				field.Name = "lastPlayCharId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayCharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.lastPlayPetId) {
				field.Name = "lastPlayPetId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(LastPlayPetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints every member. A null Nick appears as an empty gap after its label.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendReq(");
			__sb.Append("Uid: ");
			__sb.Append(Uid);
			__sb.Append(",Nick: ");
			__sb.Append(Nick);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",BestScore: ");
			__sb.Append(BestScore);
			__sb.Append(",LastPlayCharId: ");
			__sb.Append(LastPlayCharId);
			__sb.Append(",LastPlayPetId: ");
			__sb.Append(LastPlayPetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Nine optional fields under IDs 1 to 9, including the file's only Double alongside a ranking
	/// position. Field 4 must stay Double on both sides.
	/// </summary>
	[System.Serializable]
	public class LadderRankInfo : Thrift.Protocol.TBase
	{
		private  int _mapId;
		private  long _accountSeq;
		private  int _rank;
		/// <summary>
		/// A 64-bit floating value, read and written with ReadDouble and WriteDouble. It is not
		/// converted to or from the integer Rank.
		/// </summary>
		private  double _pctRank;
		private  int _score;
		private  string _name;
		private  int _level;
		private  int _charId;
		private  int _petId;
		[System.Serializable]
		public struct Isset {
			public bool mapId;
			public bool accountSeq;
			public bool rank;
			public bool pctRank;
			public bool score;
			public bool name;
			public bool level;
			public bool charId;
			public bool petId;
		}
		
		/// <summary>
		/// Nine flags. Assigning 0 or 0.0 through a property still counts as present.
		/// </summary>
		public Isset __isset;
		
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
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
		
		public int Rank
		{
			get { return _rank; }
			set {
				__isset.rank = true;
				this._rank = value;
			}
		}
		
		public double PctRank
		{
			get { return _pctRank; }
			set {
				__isset.pctRank = true;
				this._pctRank = value;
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
		
		public string Name
		{
			get { return _name; }
			set {
				__isset.name = true;
				this._name = value;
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
		
		
		/// <summary>
		/// Reads IDs 1 to 9. ID 4 is accepted only as Double, ID 2 only as I64, ID 6 only as
		/// String, and the rest only as I32.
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
							MapId = iprot.ReadI32();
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
						if (field.Type == Thrift.Protocol.TType.I32) {
							Rank = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// A pctRank sent as an integer type is skipped rather than converted, so
						// PctRank keeps its previous value.
						if (field.Type == Thrift.Protocol.TType.Double) {
							PctRank = iprot.ReadDouble();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Score = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.String) {
							Name = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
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
		/// Writes flagged members in ID order, then Stop.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderRankInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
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
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.pctRank) {
				field.Name = "pctRank";
				field.Type = Thrift.Protocol.TType.Double;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(PctRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.score) {
				field.Name = "score";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Score);
				oprot.WriteFieldEnd();
			}
			// Within this method, field.Name is the TField's name while the bare Name is this
			// class's string property. The lines below assign the former and write the latter.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appending a double uses the current culture's number format, so PctRank may print with a
		/// comma decimal separator on some systems.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderRankInfo(");
			__sb.Append("MapId: ");
			__sb.Append(MapId);
			__sb.Append(",AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Rank: ");
			__sb.Append(Rank);
			__sb.Append(",PctRank: ");
			__sb.Append(PctRank);
			__sb.Append(",Score: ");
			__sb.Append(Score);
			__sb.Append(",Name: ");
			__sb.Append(Name);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Seven optional fields under IDs 1 to 7, with no account or name fields. The IDs differ from
	/// LadderRankInfo: rank is ID 2 here and ID 3 there, and pctRank is ID 3 here and ID 4 there.
	/// </summary>
	[System.Serializable]
	public class LadderRankLastWeek : Thrift.Protocol.TBase
	{
		private  int _mapId;
		private  int _rank;
		private  double _pctRank;
		private  int _score;
		private  int _charId;
		private  int _petId;
		/// <summary>
		/// Not sent and sent-as-false read the same through the getter. Check __isset.rewarded to
		/// tell them apart.
		/// </summary>
		private  bool _rewarded;
		[System.Serializable]
		public struct Isset {
			public bool mapId;
			public bool rank;
			public bool pctRank;
			public bool score;
			public bool charId;
			public bool petId;
			public bool rewarded;
		}
		
		public Isset __isset;
		
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
			}
		}
		
		public int Rank
		{
			get { return _rank; }
			set {
				__isset.rank = true;
				this._rank = value;
			}
		}
		
		public double PctRank
		{
			get { return _pctRank; }
			set {
				__isset.pctRank = true;
				this._pctRank = value;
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
		
		public bool Rewarded
		{
			get { return _rewarded; }
			set {
				__isset.rewarded = true;
				this._rewarded = value;
			}
		}
		
		
		/// <summary>
		/// Reads IDs 1 to 7. ID 3 must be Double and ID 7 must be Bool; all other known IDs must be
		/// I32.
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
							MapId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Rank = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Double) {
							PctRank = iprot.ReadDouble();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Score = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							PetId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						// Rewarded is read only when the header type is Bool; anything else under
						// ID 7 is skipped.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Rewarded = iprot.ReadBool();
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
		/// Emits flagged members in ID order, then Stop. Seven flags give at most seven fields.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderRankLastWeek");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.mapId) {
				field.Name = "mapId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(MapId);
				oprot.WriteFieldEnd();
			}
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.pctRank) {
				field.Name = "pctRank";
				field.Type = Thrift.Protocol.TType.Double;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(PctRank);
				oprot.WriteFieldEnd();
			}
			if (__isset.score) {
				field.Name = "score";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Score);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewarded) {
				field.Name = "rewarded";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Rewarded);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints every member, with the same culture-dependent formatting for PctRank as in
		/// LadderRankInfo.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderRankLastWeek(");
			__sb.Append("MapId: ");
			__sb.Append(MapId);
			__sb.Append(",Rank: ");
			__sb.Append(Rank);
			__sb.Append(",PctRank: ");
			__sb.Append(PctRank);
			__sb.Append(",Score: ");
			__sb.Append(Score);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",Rewarded: ");
			__sb.Append(Rewarded);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Seven optional fields under IDs 1 to 7. Asset is a 64-bit value next to the 32-bit Rank, and
	/// Name is the only field whose Write also tests for null.
	/// </summary>
	[System.Serializable]
	public class AssetRankInfo : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		private  int _rank;
		/// <summary>
		/// Stored and sent as I64. A peer that encodes asset as I32 is skipped by Read, and the
		/// value is not widened.
		/// </summary>
		private  long _asset;
		private  string _name;
		private  int _level;
		private  int _charId;
		private  int _petId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool rank;
			public bool asset;
			public bool name;
			public bool level;
			public bool charId;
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
		
		public int Rank
		{
			get { return _rank; }
			set {
				__isset.rank = true;
				this._rank = value;
			}
		}
		
		public long Asset
		{
			get { return _asset; }
			set {
				__isset.asset = true;
				this._asset = value;
			}
		}
		
		public string Name
		{
			get { return _name; }
			set {
				__isset.name = true;
				this._name = value;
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
		
		
		/// <summary>
		/// Reads IDs 1 to 7, accepting IDs 1 and 3 only as I64 and ID 4 only as String. The rest
		/// must be I32.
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
							Rank = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						// Read with ReadI64 into the long property, so the full 64-bit range is
						// kept.
						if (field.Type == Thrift.Protocol.TType.I64) {
							Asset = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							Name = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							CharId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AssetRankInfo");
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
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.asset) {
				field.Name = "asset";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Asset);
				oprot.WriteFieldEnd();
			}
			// field.Name refers to the TField, and the bare Name refers to this class's string
			// property.
			if (Name != null && __isset.name) {
				field.Name = "name";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Name);
				oprot.WriteFieldEnd();
			}
			if (__isset.level) {
				field.Name = "level";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.charId) {
				field.Name = "charId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(CharId);
				oprot.WriteFieldEnd();
			}
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all seven members in declaration order, ignoring __isset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AssetRankInfo(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",Rank: ");
			__sb.Append(Rank);
			__sb.Append(",Asset: ");
			__sb.Append(Asset);
			__sb.Append(",Name: ");
			__sb.Append(Name);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Five optional 32-bit slots. Each slot's number equals its field ID, from Slot1 under ID 1 to
	/// Slot5 under ID 5.
	/// </summary>
	[System.Serializable]
	public class SocialSlotInfo : Thrift.Protocol.TBase
	{
		private  int _slot1;
		private  int _slot2;
		private  int _slot3;
		private  int _slot4;
		private  int _slot5;
		/// <summary>
		/// Slots are tracked one by one, so a payload can carry any subset of the five.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool slot1;
			public bool slot2;
			public bool slot3;
			public bool slot4;
			public bool slot5;
		}
		
		public Isset __isset;
		
		public int Slot1
		{
			get { return _slot1; }
			set {
				__isset.slot1 = true;
				this._slot1 = value;
			}
		}
		
		public int Slot2
		{
			get { return _slot2; }
			set {
				__isset.slot2 = true;
				this._slot2 = value;
			}
		}
		
		public int Slot3
		{
			get { return _slot3; }
			set {
				__isset.slot3 = true;
				this._slot3 = value;
			}
		}
		
		public int Slot4
		{
			get { return _slot4; }
			set {
				__isset.slot4 = true;
				this._slot4 = value;
			}
		}
		
		public int Slot5
		{
			get { return _slot5; }
			set {
				__isset.slot5 = true;
				this._slot5 = value;
			}
		}
		
		
		/// <summary>
		/// Each ID from 1 to 5 is accepted only as I32 and assigned to the slot with the same
		/// number. Other IDs and types are skipped.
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
							Slot1 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Slot2 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Slot3 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Slot4 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Slot5 = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SocialSlotInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Writes only the flagged slots, in slot order. For example, assigning only Slot2 and
			// Slot5 produces fields 2 and 5 followed by Stop.
			if (__isset.slot1) {
				field.Name = "slot1";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Slot1);
				oprot.WriteFieldEnd();
			}
			if (__isset.slot2) {
				field.Name = "slot2";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Slot2);
				oprot.WriteFieldEnd();
			}
			if (__isset.slot3) {
				field.Name = "slot3";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Slot3);
				oprot.WriteFieldEnd();
			}
			if (__isset.slot4) {
				field.Name = "slot4";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Slot4);
				oprot.WriteFieldEnd();
			}
			if (__isset.slot5) {
				field.Name = "slot5";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Slot5);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows all five slots. An unset slot prints as 0, just like a slot explicitly set to 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SocialSlotInfo(");
			__sb.Append("Slot1: ");
			__sb.Append(Slot1);
			__sb.Append(",Slot2: ");
			__sb.Append(Slot2);
			__sb.Append(",Slot3: ");
			__sb.Append(Slot3);
			__sb.Append(",Slot4: ");
			__sb.Append(Slot4);
			__sb.Append(",Slot5: ");
			__sb.Append(Slot5);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Two optional fields under IDs 1 and 2. Field 1 carries an enum value as a 32-bit integer.
	/// </summary>
	[System.Serializable]
	public class RandomBoxInfo : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Holds a RandomBoxContentType. On the wire it is only a 32-bit integer, with no name
		/// attached.
		/// </summary>
		private  RandomBoxContentType _content;
		private  int _id;
		[System.Serializable]
		public struct Isset {
			public bool content;
			public bool id;
		}
		
		public Isset __isset;
		
		public RandomBoxContentType Content
		{
			get { return _content; }
			set {
				__isset.content = true;
				this._content = value;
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
							// A cast from int to an enum does not check whether the value is
							// defined. An integer with no matching member is still stored as is.
							Content = (RandomBoxContentType)iprot.ReadI32();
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RandomBoxInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.content) {
				field.Name = "content";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// The enum is converted back to its underlying integer for the wire, so any value
				// stored by Read is written back unchanged.
				oprot.WriteI32((int)Content);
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
		/// Appending an enum prints the member name when the value is defined and the bare number
		/// otherwise.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("RandomBoxInfo(");
			__sb.Append("Content: ");
			__sb.Append(Content);
			__sb.Append(",Id: ");
			__sb.Append(Id);
			__sb.Append(")");
			return __sb.ToString();
		}
	}
}

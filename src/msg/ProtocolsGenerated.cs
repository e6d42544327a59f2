/*
 * Defines paired message types: each *_CS type here carries a 64-bit account sequence plus extra
 * values, and each *_SC type carries a Result enum plus updated values. All of them serialize
 * through any Thrift TProtocol. Every property setter records the assignment in a per-class Isset
 * struct, and Write emits only fields whose flag is set, so an unassigned field is absent from the
 * stream rather than sent as zero. Read walks field headers until a Stop marker, matches each by
 * numeric ID and wire type, assigns through the same setters so the flags reflect what arrived,
 * and skips anything unknown or mistyped. ToString prints every property whatever its flag.
 */
namespace msg
{
	/// <summary>
	/// ReviewReward_CS carries one field, ID 1 as I64; a peer must use that ID and type, or this
	/// reader skips the value and AccountSeq stays unset.
	/// </summary>
	[System.Serializable]
	public class ReviewReward_CS : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Stays 0 until set or read; a 0 here cannot show whether the field was ever assigned,
		/// which is what the matching Isset flag is for.
		/// </summary>
		private  long _accountSeq;
		/// <summary>
		/// One flag per field, turned on by the property setter; nothing in this class turns a flag
		/// off, so once assigned a field is written on every later Write.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
		}
		
		/// <summary>
		/// A public field of struct type: copying __isset into a local gives a copy, so a flag only
		/// changes through obj.__isset.name directly. Clearing a flag that way drops the field from
		/// Write while its value stays.
		/// </summary>
		public Isset __isset;
		
		public long AccountSeq
		{
			get { return _accountSeq; }
			// Any assignment, including 0, marks the field present, so setting a value back to its
			// default still puts it on the wire.
			set {
				__isset.accountSeq = true;
				this._accountSeq = value;
			}
		}
		
		
		/// <summary>
		/// Fills this instance from the stream; values and flags are not reset first, so reading
		/// into a reused instance keeps earlier fields that the new stream lacks.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			// Handles one field per pass; fields may arrive in any order since dispatch is by ID,
			// and a repeated ID overwrites the earlier value.
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				// The Stop marker, written by WriteFieldStop in Write, is the only way out of this
				// loop.
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// If ID 1 arrives with another wire type, the value is skipped instead of
						// misread, and AccountSeq keeps its previous value and flag.
						if (field.Type == Thrift.Protocol.TType.I64) {
							AccountSeq = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Skip consumes the whole unknown field so the next ReadFieldBegin starts on a
					// field header; this lets a peer send IDs this class does not know.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes the struct header, each flagged field with its name, type and ID, then Stop and
		/// the struct end; the ID and type used here must match the cases in Read.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReviewReward_CS");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field; each block overwrites Name, Type and ID before
			// WriteFieldBegin.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Example: a new instance with AccountSeq = 42 writes field 1 as I64 42 and then Stop;
			// a new instance with nothing set writes only Stop, and reading that back leaves
			// AccountSeq 0 with its flag false.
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
		/// Prints the value even when unset, so a fresh instance gives "ReviewReward_CS(AccountSeq:
		/// 0)".
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReviewReward_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// ReviewReward_SC has four I32 fields with IDs 1 to 4: Result as an enum sent as its integer,
	/// the other three as plain ints.
	/// </summary>
	[System.Serializable]
	public class ReviewReward_SC : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Each backing value defaults to 0, and for the enum that is whatever member has value 0,
		/// if any.
		/// </summary>
		private  ReviewRewardResult _result;
		private  int _rewardType;
		private  int _rewardValue;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool rewardType;
			public bool rewardValue;
			public bool cash;
		}
		
		/// <summary>
		/// Four flags, one for each field, each checked on its own in Write, so any subset of the
		/// four can be sent.
		/// </summary>
		public Isset __isset;
		
		public ReviewRewardResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// 0=>coin 1=>dia
		/// </summary>
		public int RewardType
		{
			get { return _rewardType; }
			// Stored as a plain int with no range check, so any value the peer sends is kept.
			set {
				__isset.rewardType = true;
				this._rewardType = value;
			}
		}
		
		public int RewardValue
		{
			get { return _rewardValue; }
			// Same setter pattern: assignment flags the field for Write.
			set {
				__isset.rewardValue = true;
				this._rewardValue = value;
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
		/// Same loop as the other Read methods, with four ID cases all expecting I32.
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
							// The int is cast to the enum without a range check; C# allows any int
							// in an enum, so a value with no named member is kept as is.
							Result = (ReviewRewardResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// RewardType stays a raw int, so ToString prints its number, not a
							// name.
							RewardType = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RewardValue = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// An ID outside 1 to 4 is skipped whatever its type.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReviewReward_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Result goes out as its integer value, mirroring the cast in Read; both sides use I32
			// for ID 1.
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewardType) {
				field.Name = "rewardType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RewardType);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewardValue) {
				field.Name = "rewardValue";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RewardValue);
				oprot.WriteFieldEnd();
			}
			// Cash is ID 4 in this struct; IDs are numbered per struct, not shared across classes.
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			// Stop is written even when no field is flagged, so the reader's loop always ends.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints Result through the enum's ToString, which gives the member name when defined and
		/// the number otherwise, then the three ints in field order.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReviewReward_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",RewardType: ");
			__sb.Append(RewardType);
			__sb.Append(",RewardValue: ");
			__sb.Append(RewardValue);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// SelectMap_CS sends ID 1 as I64 and ID 2 as I32.
	/// </summary>
	[System.Serializable]
	public class SelectMap_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// Defaults to 0 and is flagged only by assignment or by Read finding ID 2 as I32.
		/// </summary>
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
		/// Two ID cases; each checks its own wire type before reading.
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
						// An I64 arriving under ID 2 is skipped, not narrowed to an int.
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SelectMap_CS");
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
			// Example: with AccountSeq = 5 and MapId never set, only field 1 is written; the
			// reader gets MapId 0 with __isset.mapId false, and ToString on either side shows
			// "SelectMap_CS(AccountSeq: 5,MapId: 0)".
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
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SelectMap_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// SelectMap_SC uses ID 1 for Result, 2 for Cash and 3 for MapId, all as I32.
	/// </summary>
	[System.Serializable]
	public class SelectMap_SC : Thrift.Protocol.TBase
	{
		private  SelectMapResult _result;
		private  int _cash;
		private  int _mapId;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool cash;
			public bool mapId;
		}
		
		/// <summary>
		/// Holds the three flags Write checks for Result, Cash and MapId.
		/// </summary>
		public Isset __isset;
		
		public SelectMapResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// 변경된 보유 Cash
		/// </summary>
		public int Cash
		{
			// A reader can tell "no cash sent" from a cash value of 0 only through __isset.cash,
			// since both read back as 0.
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
			}
		}
		
		/// <summary>
		/// 선택된 맵ID
		/// </summary>
		public int MapId
		{
			get { return _mapId; }
			set {
				__isset.mapId = true;
				this._mapId = value;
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
							// Same unchecked int to enum cast as the other Result fields.
							Result = (SelectMapResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// MapId is ID 3 here but ID 2 in SelectMap_CS; each struct numbers its
							// own fields.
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SelectMap_SC");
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
			// A reply that sets only Result writes just field 1; the reader's Cash and MapId then
			// stay 0 with their flags false.
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// All three values print whatever their flags, in field order.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SelectMap_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",MapId: ");
			__sb.Append(MapId);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// SellGear_CS sends ID 1 as I64 and ID 2 as a String.
	/// </summary>
	[System.Serializable]
	public class SellGear_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// A reference, so it defaults to null until set or read.
		/// </summary>
		private  string _gearId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool gearId;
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
		
		public string GearId
		{
			get { return _gearId; }
			// Assigning null still turns the flag on; Write's null check then leaves the field out
			// anyway.
			set {
				__isset.gearId = true;
				this._gearId = value;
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
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							// Only a String-typed field 2 is read into GearId; any other type
							// under ID 2 is skipped.
							GearId = iprot.ReadString();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SellGear_CS");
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
			// Both conditions must hold: a null GearId is left out even when flagged, so the
			// reader keeps GearId null and __isset.gearId false.
			if (GearId != null && __isset.gearId) {
				field.Name = "gearId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SellGear_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",GearId: ");
			// StringBuilder.Append with a null string appends nothing, so an unset GearId prints
			// as "GearId: )" at the end.
			__sb.Append(GearId);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// SellGear_SC sends ID 1 Result as I32, ID 2 GearId as String, ID 3 Coin as I32.
	/// </summary>
	[System.Serializable]
	public class SellGear_SC : Thrift.Protocol.TBase
	{
		private  SellGearResult _result;
		private  string _gearId;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool gearId;
			public bool coin;
		}
		
		public Isset __isset;
		
		public SellGearResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public string GearId
		{
			get { return _gearId; }
			set {
				__isset.gearId = true;
				this._gearId = value;
			}
		}
		
		/// <summary>
		/// 증가된 코인값
		/// </summary>
		public int Coin
		{
			get { return _coin; }
			set {
				__isset.coin = true;
				this._coin = value;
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
							// The stored Result may be a value with no named member, since the
							// cast does not check its range.
							Result = (SellGearResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							// A String-typed field 2 replaces GearId and sets its flag; other
							// types are skipped.
							GearId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SellGear_SC");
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
			// Same null rule as SellGear_CS: a flagged but null GearId is not written.
			if (GearId != null && __isset.gearId) {
				field.Name = "gearId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearId);
				oprot.WriteFieldEnd();
			}
			// Coin is written only when flagged, so a reply without it reads back as 0 with
			// __isset.coin false.
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SellGear_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",GearId: ");
			// Null GearId prints as nothing between "GearId: " and the next comma.
			__sb.Append(GearId);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}

	}



	/// <summary>
	/// SendTicket_CS sends two I64 fields: ID 1 account sequence and ID 2 FriendUid.
	/// </summary>
	[System.Serializable]
	public class SendTicket_CS : Thrift.Protocol.TBase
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
		/// Same flagged-setter pattern as AccountSeq, for field ID 2.
		/// </summary>
		public long FriendUid
		{
			get { return _friendUid; }
			set {
				__isset.friendUid = true;
				this._friendUid = value;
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
					case 2:
						// Field 2 is read only as I64; a narrower int under ID 2 is skipped and
						// FriendUid keeps its prior value.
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SendTicket_CS");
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
			// Example: AccountSeq = 3 and FriendUid = 9 write field 1 then field 2, both I64, then
			// Stop.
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
		/// Both values print even when unset, as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTicket_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(")");
			return __sb.ToString();
		}
	}



	/// <summary>
	/// SendTicket_SC mixes widths: IDs 1 and 4 are I32, IDs 2 and 3 are I64; a width change on one
	/// side makes the other side skip that field.
	/// </summary>
	[System.Serializable]
	public class SendTicket_SC : Thrift.Protocol.TBase
	{
		private  SendTicketResult _result;
		private  long _friendUid;
		/// <summary>
		/// 64-bit here, so Read and Write use I64 for ID 3.
		/// </summary>
		private  long _sendTicketRemainSec;
		/// <summary>
		/// 32-bit, so ID 4 travels as I32, unlike the I64 fields beside it.
		/// </summary>
		private  int _todayTicketSendCount;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool friendUid;
			public bool sendTicketRemainSec;
			public bool todayTicketSendCount;
		}
		
		/// <summary>
		/// Holds four flags, one for each field of this reply, each checked on its own in Write.
		/// </summary>
		public Isset __isset;
		
		public SendTicketResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public long SendTicketRemainSec
		{
			get { return _sendTicketRemainSec; }
			set {
				__isset.sendTicketRemainSec = true;
				this._sendTicketRemainSec = value;
			}
		}
		
		public int TodayTicketSendCount
		{
			get { return _todayTicketSendCount; }
			set {
				__isset.todayTicketSendCount = true;
				this._todayTicketSendCount = value;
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
							// The enum cast keeps any int, including values outside the named
							// members.
							Result = (SendTicketResult)iprot.ReadI32();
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
						if (field.Type == Thrift.Protocol.TType.I64) {
							// ID 3 must arrive as I64; an I32 here is skipped and the flag stays
							// as it was.
							SendTicketRemainSec = iprot.ReadI64();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// ID 4 must arrive as I32; an I64 here is skipped.
							TodayTicketSendCount = iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SendTicket_SC");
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
			if (__isset.friendUid) {
				field.Name = "friendUid";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(FriendUid);
				oprot.WriteFieldEnd();
			}
			// Written only when flagged; a reader needs __isset.sendTicketRemainSec to tell a sent
			// 0 from no value.
			if (__isset.sendTicketRemainSec) {
				field.Name = "sendTicketRemainSec";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(SendTicketRemainSec);
				oprot.WriteFieldEnd();
			}
			// Same rule for the count: absent unless flagged.
			if (__isset.todayTicketSendCount) {
				field.Name = "todayTicketSendCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TodayTicketSendCount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all four values in field order, unset ones as 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SendTicket_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",FriendUid: ");
			__sb.Append(FriendUid);
			__sb.Append(",SendTicketRemainSec: ");
			__sb.Append(SendTicketRemainSec);
			__sb.Append(",TodayTicketSendCount: ");
			__sb.Append(TodayTicketSendCount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}



	/// <summary>
	/// SkillUp_CS sends ID 1 as I64 and ID 2, a SkillId enum, as I32.
	/// </summary>
	[System.Serializable]
	public class SkillUp_CS : Thrift.Protocol.TBase
	{
		private  long _accountSeq;
		/// <summary>
		/// Defaults to the SkillId value 0, whether or not that is a named member.
		/// </summary>
		private  SkillId _skillId;
		[System.Serializable]
		public struct Isset {
			public bool accountSeq;
			public bool skillId;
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
		/// The property shares its name with its enum type; C# resolves the cast in Read to the
		/// type and the member use in Write to the property.
		/// </summary>
		public SkillId SkillId
		{
			get { return _skillId; }
			set {
				__isset.skillId = true;
				this._skillId = value;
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
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// Any int read here becomes a SkillId without a range check.
							SkillId = (SkillId)iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SkillUp_CS");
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
			// Write mirrors Read: ID 2 as I32 holding the enum's integer value.
			if (__isset.skillId) {
				field.Name = "skillId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)SkillId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SkillUp_CS(");
			__sb.Append("AccountSeq: ");
			__sb.Append(AccountSeq);
			__sb.Append(",SkillId: ");
			// Prints the member name when the value is defined, otherwise its number.
			__sb.Append(SkillId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}



}

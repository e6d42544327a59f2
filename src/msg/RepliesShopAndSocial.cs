// Server-to-client replies (shop, billing, post, friends, ladder): generated form.
using System.Collections.Generic;

namespace msg
{
	/// <summary>
	/// Reply to a character purchase, carrying a BuyCharResult code and two currency totals, coin
	/// and cash. Each field is optional on the wire. Presence is tracked by the matching __isset
	/// flag, not by the value, so a Coin that was set to 0 is still sent while an unset Coin is
	/// left out. The same private field, flag and flag-setting property pattern repeats in every
	/// class in this namespace.
	/// </summary>
	[System.Serializable]
	public class BuyChar_SC : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Held as the enum type but carried on the wire as a 32-bit integer: Read casts it in and
		/// Write casts it back out.
		/// </summary>
		private  BuyCharResult _result;
		private  int _coin;
		private  int _cash;
		/// <summary>
		/// One flag per field. Read sets them through the property setters, and Write checks them
		/// to decide which fields to emit. The struct is marked Serializable so the flags travel
		/// with the enclosing object under .NET serialization.
		/// </summary>
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool coin;
			public bool cash;
		}
		
		/// <summary>
		/// Public and mutable, so a caller can clear a flag directly to drop a field from the next
		/// Write without touching its stored value. As a struct field it starts with every flag
		/// false, so a fresh instance writes no fields.
		/// </summary>
		public Isset __isset;
		
		public BuyCharResult Result
		{
			get { return _result; }
			// Any assignment marks the field present, including the default 0. No setter path
			// clears the flag again.
			set {
				__isset.result = true;
				this._result = value;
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
		
		
		/// <summary>
		/// Fills this instance from one serialized struct. It reads field headers until the Stop
		/// marker and assigns each known field through its property, which also sets its flag. Read
		/// never clears values or flags first, so on a reused instance any field absent from the
		/// stream keeps what it held before.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				// Each pass reads one field header. The Stop type ends the struct; apart from
				// exceptions raised by the protocol, that is the only way out of the loop.
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				// Fields are matched by numeric ID, not by name or position. Compatibility with
				// the sender depends on IDs 1, 2 and 3 meaning the same fields here as in Write.
				switch (field.ID)
				{
					case 1:
						// The wire type is checked before reading. A field with a known ID but
						// another type is skipped, and the property and its flag keep their
						// earlier state. For example, if ID 2 arrived typed as I64, Coin would
						// stay 0 and unflagged on a fresh instance.
						if (field.Type == Thrift.Protocol.TType.I32) {
							Result = (BuyCharResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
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
					// An unknown ID, such as a field added by a newer sender, is skipped whole
					// according to its declared type, so the next ReadFieldBegin starts at a real
					// field header.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Runs for every field, skipped or not, keeping each ReadFieldBegin paired with an
				// end as the protocol expects.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes the struct header, then only the flagged fields in ascending ID order, then the
		/// stop marker and struct end. With no flags set, only the header and stop are written, and
		/// a reader rebuilds an object whose flags are all false.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyChar_SC");
			oprot.WriteStructBegin(struc);
			// A single TField object is reused for every field. Each block overwrites Name, Type
			// and ID before WriteFieldBegin, so a new block must set all three.
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				// The enum goes back to its underlying int. Whatever value the field holds is
				// written unchanged, whether or not it matches a named member.
				oprot.WriteI32((int)Result);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			// The stop marker is what Read's loop waits for. Without it, a reader would treat the
			// bytes that follow as more field headers.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Builds debug text from all three values regardless of their flags, so an unset field
		/// shows its default. For example, an instance with only Coin = 5 set prints Coin: 5 and
		/// Cash: 0.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyChar_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a character upgrade: result code, the character's id, its level and a coin total,
	/// at field IDs 1 to 4. Reading, writing and flag handling follow the same pattern as
	/// BuyChar_SC, with one more integer field.
	/// </summary>
	[System.Serializable]
	public class CharUp_SC : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Defaults to the enum's zero value until set or read, and is written only once its flag
		/// is true.
		/// </summary>
		private  CharUpResult _result;
		private  int _charId;
		private  int _level;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool charId;
			public bool level;
			public bool coin;
		}
		
		/// <summary>
		/// Four independent flags. Setting only Result and Level, for example, writes IDs 1 and 3
		/// and leaves out 2 and 4.
		/// </summary>
		public Isset __isset;
		
		public CharUpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Level
		{
			get { return _level; }
			set {
				__isset.level = true;
				this._level = value;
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
		
		
		/// <summary>
		/// Fields may arrive in any order because each one is dispatched by ID. A stream carrying
		/// coin (4) before result (1) still fills both properties.
		/// </summary>
		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				// A struct with no fields at all reaches Stop immediately, leaving every property
				// at its current value.
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				// IDs 1 to 4 are the only ones read here. Anything else is skipped by the default
				// branch.
				switch (field.ID)
				{
					case 1:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The 32-bit value is cast directly to CharUpResult with no lookup. An
							// unnamed number is kept as a plain numeric enum value.
							Result = (CharUpResult)iprot.ReadI32();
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
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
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
		
		/// <summary>
		/// Emits flagged fields in the fixed order result, charId, level, coin. A reader does not
		/// depend on that order, but the IDs must stay as listed.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CharUp_SC");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			// Result is written only when flagged, so a sender that never assigned it sends no
			// result field at all, not a zero.
			if (__isset.result) {
				field.Name = "result";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 1;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)Result);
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
			if (__isset.level) {
				field.Name = "level";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Level);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			// Ends the field list whether or not any field was written.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Appends every field in declaration order. Result goes through Append(object), which
		/// shows the enum member name when one matches and the number otherwise.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("CharUp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",CharId: ");
			__sb.Append(CharId);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a pet upgrade, shaped like CharUp_SC but with PetId at ID 2 and a PetUpResult code.
	/// The four I32 fields are result, petId, level and coin, at IDs 1 to 4.
	/// </summary>
	[System.Serializable]
	public class PetUp_SC : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Carried as I32 on the wire and cast to PetUpResult when read.
		/// </summary>
		private  PetUpResult _result;
		private  int _petId;
		private  int _level;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool petId;
			public bool level;
			public bool coin;
		}
		
		public Isset __isset;
		
		public PetUpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Level
		{
			get { return _level; }
			set {
				__isset.level = true;
				this._level = value;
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
		
		
		/// <summary>
		/// Same dispatch loop as the other replies. Each accepted field sets its flag through the
		/// property, so after Read the flags show exactly which of IDs 1 to 4 were present with
		/// type I32.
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
							// A matching ID with type I32 is the only case that changes Result.
							// Any other type for ID 1 is skipped.
							Result = (PetUpResult)iprot.ReadI32();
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
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Level = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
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
		
		/// <summary>
		/// Writes up to four I32 fields. Level, for instance, is written only if something assigned
		/// it or Read found ID 3.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PetUp_SC");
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
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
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
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Text includes unset fields at their defaults, so PetId: 0 may mean either an explicit
		/// zero or a field never received. __isset tells the two apart.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PetUp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a skill upgrade. Unlike CharUp_SC and PetUp_SC, field 2 is a SkillId enum rather
	/// than a plain integer, though it is still encoded as I32.
	/// </summary>
	[System.Serializable]
	public class SkillUp_SC : Thrift.Protocol.TBase
	{
		private  SkillUpResult _result;
		/// <summary>
		/// An enum field like Result, so both ID 1 and ID 2 go through integer casts in Read and
		/// Write.
		/// </summary>
		private  SkillId _skillId;
		private  int _level;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool skillId;
			public bool level;
			public bool coin;
		}
		
		public Isset __isset;
		
		public SkillUpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// The property shares its name with its enum type. Inside the class, SkillId resolves to
		/// the property where a value is expected and to the type in the cast in Read.
		/// </summary>
		public SkillId SkillId
		{
			get { return _skillId; }
			set {
				__isset.skillId = true;
				this._skillId = value;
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
							Result = (SkillUpResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// Cast from the raw I32 into SkillId. An integer with no named member
							// is still stored as is.
							SkillId = (SkillId)iprot.ReadI32();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SkillUp_SC");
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
			if (__isset.skillId) {
				field.Name = "skillId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				// Cast back to int for the wire, mirroring the cast in Read so a value round-trips
				// unchanged.
				oprot.WriteI32((int)SkillId);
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
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// SkillId is printed through Append(object), so it appears as a member name when one
		/// matches, otherwise as a number.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SkillUp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",SkillId: ");
			__sb.Append(SkillId);
			__sb.Append(",Level: ");
			__sb.Append(Level);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to an item purchase with five I32 fields: result code, item id, amount, and the coin
	/// and cash totals, at IDs 1 to 5.
	/// </summary>
	[System.Serializable]
	public class BuyItem_SC : Thrift.Protocol.TBase
	{
		private  BuyItemResult _result;
		private  int _itemId;
		private  int _amount;
		private  int _coin;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool itemId;
			public bool amount;
			public bool coin;
			public bool cash;
		}
		
		/// <summary>
		/// Five flags, one per field. The receiver learns which currency totals were sent only by
		/// checking coin and cash here.
		/// </summary>
		public Isset __isset;
		
		public BuyItemResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int ItemId
		{
			get { return _itemId; }
			set {
				__isset.itemId = true;
				this._itemId = value;
			}
		}
		
		public int Amount
		{
			get { return _amount; }
			set {
				__isset.amount = true;
				this._amount = value;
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
		
		
		/// <summary>
		/// Accepts IDs 1 to 5 in any order. A repeated ID simply overwrites the earlier value,
		/// because each pass assigns through the property again.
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
							Result = (BuyItemResult)iprot.ReadI32();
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
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Amount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Cash is the highest ID in this struct. A sender adding a sixth field would
					// be skipped by the default branch here.
					case 5:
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
		
		/// <summary>
		/// Writes flagged fields in ID order 1 to 5. If only Result and Amount are set, the output
		/// carries IDs 1 and 3 followed by the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyItem_SC");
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
			if (__isset.itemId) {
				field.Name = "itemId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ItemId);
				oprot.WriteFieldEnd();
			}
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			// Cash goes last, right before the stop marker.
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all five values. Amount, Coin and Cash print as plain integers even when
		/// unflagged.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyItem_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",ItemId: ");
			__sb.Append(ItemId);
			__sb.Append(",Amount: ");
			__sb.Append(Amount);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a random box purchase. Besides the result code and a coin total, it carries a
	/// nested RandomBoxInfo struct at ID 2, which reads and writes itself between this struct's
	/// field markers.
	/// </summary>
	[System.Serializable]
	public class BuyRandomBox_SC : Thrift.Protocol.TBase
	{
		private  BuyRandomBoxResult _result;
		/// <summary>
		/// A reference field, so unlike the integer fields it can be null, and Write checks for
		/// that as well as the flag.
		/// </summary>
		private  RandomBoxInfo _info;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool info;
			public bool coin;
		}
		
		public Isset __isset;
		
		public BuyRandomBoxResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// Assigning null still sets the info flag. Write's null check is what keeps such a field
		/// from being written.
		/// </summary>
		public RandomBoxInfo Info
		{
			get { return _info; }
			set {
				__isset.info = true;
				this._info = value;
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
							Result = (BuyRandomBoxResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A nested struct is accepted only when the wire type is Struct. Otherwise
						// the whole value is skipped and Info stays as it was.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							// A new RandomBoxInfo is created before reading, so an object held
							// elsewhere from an earlier Read is not changed by this one.
							Info = new RandomBoxInfo();
							Info.Read(iprot);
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyRandomBox_SC");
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
			// Both conditions are required: flagged but null writes nothing, and non-null but
			// unflagged writes nothing too.
			if (Info != null && __isset.info) {
				field.Name = "info";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				// The nested object writes its own struct begin, fields, stop and end inside this
				// field's begin/end pair.
				Info.Write(oprot);
				oprot.WriteFieldEnd();
			}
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
		
		/// <summary>
		/// Info is appended as an object. A null Info adds nothing after "Info: "; otherwise the
		/// nested type's own ToString text appears.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyRandomBox_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Info: ");
			__sb.Append(Info);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a coin purchase: result code, then cash and coin totals. The IDs are cash = 2 and
	/// coin = 3, the reverse of BuyChar_SC, because IDs are defined per struct and not shared.
	/// </summary>
	[System.Serializable]
	public class BuyCoin_SC : Thrift.Protocol.TBase
	{
		private  BuyCoinResult _result;
		/// <summary>
		/// Field 2 on the wire. Swapping the IDs of cash and coin would make an older reader put
		/// each value into the other property.
		/// </summary>
		private  int _cash;
		private  int _coin;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool cash;
			public bool coin;
		}
		
		public Isset __isset;
		
		public BuyCoinResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
							Result = (BuyCoinResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// ID 2 goes to Cash and ID 3 to Coin, matching Write below.
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Cash = iprot.ReadI32();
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
		
		/// <summary>
		/// Emits result, cash, coin in that order, each only when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyCoin_SC");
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
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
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
		
		/// <summary>
		/// Cash is printed before Coin, following declaration order rather than any ID sharing with
		/// other replies.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyCoin_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a ticket purchase: result code, remaining cash and a ticket count, all as I32 at
	/// IDs 1 to 3.
	/// </summary>
	[System.Serializable]
	public class BuyTicket_SC : Thrift.Protocol.TBase
	{
		private  BuyTicketResult _result;
		private  int _cash;
		/// <summary>
		/// A plain integer count, sent only when flagged.
		/// </summary>
		private  int _ticket;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool cash;
			public bool ticket;
		}
		
		public Isset __isset;
		
		public BuyTicketResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Ticket
		{
			get { return _ticket; }
			set {
				__isset.ticket = true;
				this._ticket = value;
			}
		}
		
		
		/// <summary>
		/// Each of the three IDs is accepted only with type I32. Unknown IDs and wrong types are
		/// skipped without raising an error.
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
							Result = (BuyTicketResult)iprot.ReadI32();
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
							Ticket = iprot.ReadI32();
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
		/// Three optional fields followed by the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BuyTicket_SC");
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
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Ticket appears last, after Cash, in the debug text.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BuyTicket_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(",Ticket: ");
			__sb.Append(Ticket);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a social gacha draw. It carries a result code, a nested SocialSlotInfo, several
	/// reward ids and a GalnoZa value, nine fields in all at IDs 1 to 9. Only the slots field is a
	/// reference. The others are 32-bit integers, and each is written only when its own flag is
	/// set.
	/// </summary>
	[System.Serializable]
	public class SocialGacha_SC : Thrift.Protocol.TBase
	{
		private  SocialGachaResult _result;
		/// <summary>
		/// Nested struct at ID 2. As with the other struct fields, Write requires it to be both
		/// flagged and non-null.
		/// </summary>
		private  SocialSlotInfo _slots;
		private  int _basicRewardId;
		private  int _openRewardId;
		private  int _extraRewardId;
		private  int _bonusRewardId1;
		private  int _bonusRewardId2;
		private  int _bonusRewardId3;
		/// <summary>
		/// Plain integer at ID 9, the highest ID in this struct.
		/// </summary>
		private  int _galnoZa;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool slots;
			public bool basicRewardId;
			public bool openRewardId;
			public bool extraRewardId;
			public bool bonusRewardId1;
			public bool bonusRewardId2;
			public bool bonusRewardId3;
			public bool galnoZa;
		}
		
		/// <summary>
		/// Nine independent flags. A reply might set, say, only Result, BasicRewardId and
		/// BonusRewardId1, and only those three fields go on the wire.
		/// </summary>
		public Isset __isset;
		
		public SocialGachaResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public SocialSlotInfo Slots
		{
			get { return _slots; }
			set {
				__isset.slots = true;
				this._slots = value;
			}
		}
		
		public int BasicRewardId
		{
			get { return _basicRewardId; }
			set {
				__isset.basicRewardId = true;
				this._basicRewardId = value;
			}
		}
		
		public int OpenRewardId
		{
			get { return _openRewardId; }
			set {
				__isset.openRewardId = true;
				this._openRewardId = value;
			}
		}
		
		public int ExtraRewardId
		{
			get { return _extraRewardId; }
			set {
				__isset.extraRewardId = true;
				this._extraRewardId = value;
			}
		}
		
		public int BonusRewardId1
		{
			get { return _bonusRewardId1; }
			set {
				__isset.bonusRewardId1 = true;
				this._bonusRewardId1 = value;
			}
		}
		
		public int BonusRewardId2
		{
			get { return _bonusRewardId2; }
			set {
				__isset.bonusRewardId2 = true;
				this._bonusRewardId2 = value;
			}
		}
		
		public int BonusRewardId3
		{
			get { return _bonusRewardId3; }
			set {
				__isset.bonusRewardId3 = true;
				this._bonusRewardId3 = value;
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
		/// Dispatches IDs 1 to 9. Only ID 2 expects a Struct, and every other known ID expects I32.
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
							Result = (SocialGachaResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// When ID 2 has the Struct type, a fresh SocialSlotInfo is created and
						// filled from the stream. Otherwise the value is skipped and Slots keeps
						// its earlier state.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Slots = new SocialSlotInfo();
							Slots.Read(iprot);
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BasicRewardId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							OpenRewardId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.I32) {
							ExtraRewardId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BonusRewardId1 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BonusRewardId2 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == Thrift.Protocol.TType.I32) {
							BonusRewardId3 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// ID 9 is the last known field. Anything numbered higher falls to the default
					// branch.
					case 9:
						if (field.Type == Thrift.Protocol.TType.I32) {
							GalnoZa = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped by declared type, which lets the reader step over
					// nested structs or lists of any depth.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes flagged fields in ID order 1 to 9. The slots field also needs a non-null Slots,
		/// so it is the only one that can be flagged yet still left out.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SocialGacha_SC");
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
			// Slots writes its own nested struct framing between this field's begin and end.
			if (Slots != null && __isset.slots) {
				field.Name = "slots";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Slots.Write(oprot);
				oprot.WriteFieldEnd();
			}
			if (__isset.basicRewardId) {
				field.Name = "basicRewardId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BasicRewardId);
				oprot.WriteFieldEnd();
			}
			if (__isset.openRewardId) {
				field.Name = "openRewardId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(OpenRewardId);
				oprot.WriteFieldEnd();
			}
			if (__isset.extraRewardId) {
				field.Name = "extraRewardId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(ExtraRewardId);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusRewardId1) {
				field.Name = "bonusRewardId1";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusRewardId1);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusRewardId2) {
				field.Name = "bonusRewardId2";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusRewardId2);
				oprot.WriteFieldEnd();
			}
			if (__isset.bonusRewardId3) {
				field.Name = "bonusRewardId3";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(BonusRewardId3);
				oprot.WriteFieldEnd();
			}
			// GalnoZa is written last, just before the stop marker, when flagged.
			if (__isset.galnoZa) {
				field.Name = "galnoZa";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(GalnoZa);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all nine fields. A null Slots shows as nothing after "Slots: ", and reward ids
		/// show 0 when never set.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("SocialGacha_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Slots: ");
			__sb.Append(Slots);
			__sb.Append(",BasicRewardId: ");
			__sb.Append(BasicRewardId);
			__sb.Append(",OpenRewardId: ");
			__sb.Append(OpenRewardId);
			__sb.Append(",ExtraRewardId: ");
			__sb.Append(ExtraRewardId);
			__sb.Append(",BonusRewardId1: ");
			__sb.Append(BonusRewardId1);
			__sb.Append(",BonusRewardId2: ");
			__sb.Append(BonusRewardId2);
			__sb.Append(",BonusRewardId3: ");
			__sb.Append(BonusRewardId3);
			__sb.Append(",GalnoZa: ");
			__sb.Append(GalnoZa);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a billing request, with a BillingGoogleResult code and a resulting cash total at
	/// IDs 1 and 2.
	/// </summary>
	[System.Serializable]
	public class BillingGoogle_SC : Thrift.Protocol.TBase
	{
		private  BillingGoogleResult _result;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool cash;
		}
		
		public Isset __isset;
		
		public BillingGoogleResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		/// Two known IDs. A result of the wrong type is skipped and leaves Result unflagged on a
		/// fresh instance.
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
							Result = (BillingGoogleResult)iprot.ReadI32();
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
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes at most two I32 fields, result then cash.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingGoogle_SC");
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
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Result is shown through the enum's ToString, and Cash as a number even when unflagged.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingGoogle_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Same shape as BillingGoogle_SC but with a BillingNaverResult code: result and cash at IDs 1
	/// and 2.
	/// </summary>
	[System.Serializable]
	public class BillingNaver_SC : Thrift.Protocol.TBase
	{
		private  BillingNaverResult _result;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool cash;
		}
		
		public Isset __isset;
		
		public BillingNaverResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		/// Only I32 values for IDs 1 and 2 are taken. Everything else is skipped to keep the stream
		/// aligned.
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
							Result = (BillingNaverResult)iprot.ReadI32();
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
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Emits result and cash only when their flags are set.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingNaver_SC");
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
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingNaver_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to an Alipay order-id request: a result code and a 64-bit order id.
	/// </summary>
	[System.Serializable]
	public class BillingAlipayReqOrderId_SC : Thrift.Protocol.TBase
	{
		private  BillingAlipayReqOrderIdResult _result;
		/// <summary>
		/// A long on the wire as I64, so ids above the 32-bit range, such as 5000000000, survive
		/// the round trip.
		/// </summary>
		private  long _orderId;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool orderId;
		}
		
		public Isset __isset;
		
		public BillingAlipayReqOrderIdResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
							Result = (BillingAlipayReqOrderIdResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// The type check requires I64. An order id sent as I32 would be skipped,
						// leaving OrderId unflagged.
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingAlipayReqOrderId_SC");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				// Type I64 here must match the check in Read. Writing it as I32 instead would make
				// readers of this code drop the field.
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// OrderId prints as a full 64-bit integer.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingAlipayReqOrderId_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to an Alipay cash request: result code, the 64-bit order id and a 32-bit cash total.
	/// The result enum here is AlipayReqCashResult, not a Billing-prefixed type.
	/// </summary>
	[System.Serializable]
	public class BillingAlipayReqCash_SC : Thrift.Protocol.TBase
	{
		/// <summary>
		/// Cast from the wire's I32 like every other result code in this namespace.
		/// </summary>
		private  AlipayReqCashResult _result;
		private  long _orderId;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool orderId;
			public bool cash;
		}
		
		public Isset __isset;
		
		public AlipayReqCashResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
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
							Result = (AlipayReqCashResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// ID 2 requires I64 while IDs 1 and 3 require I32, so each field has its
						// own accepted type.
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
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
		
		/// <summary>
		/// Writes result (I32), orderId (I64) and cash (I32), each when flagged, in that order.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingAlipayReqCash_SC");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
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
		
		/// <summary>
		/// Prints OrderId and Cash as numbers, and Result by enum name or number.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingAlipayReqCash_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a Xiaomi order-id request, structurally the same as BillingAlipayReqOrderId_SC:
	/// result code at ID 1 and a 64-bit order id at ID 2.
	/// </summary>
	[System.Serializable]
	public class BillingXiaomiReqOrderId_SC : Thrift.Protocol.TBase
	{
		private  BillingXiaomiReqOrderIdResult _result;
		private  long _orderId;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool orderId;
		}
		
		public Isset __isset;
		
		public BillingXiaomiReqOrderIdResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
							Result = (BillingXiaomiReqOrderIdResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Accepts only an I64 for the order id. Any other type is skipped and
						// leaves OrderId as it was.
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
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
		/// Emits the I32 result and the I64 order id when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingXiaomiReqOrderId_SC");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingXiaomiReqOrderId_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a Xiaomi cash request: result code, 64-bit order id and 32-bit cash, at IDs 1 to 3.
	/// </summary>
	[System.Serializable]
	public class BillingXiaomiReqCash_SC : Thrift.Protocol.TBase
	{
		private  XiaomiReqCashResult _result;
		private  long _orderId;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool orderId;
			public bool cash;
		}
		
		public Isset __isset;
		
		public XiaomiReqCashResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Cash
		{
			get { return _cash; }
			set {
				__isset.cash = true;
				this._cash = value;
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
							Result = (XiaomiReqCashResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// The order id must arrive as I64 to be read.
						if (field.Type == Thrift.Protocol.TType.I64) {
							OrderId = iprot.ReadI64();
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
		
		/// <summary>
		/// Mixed widths on output: I32 for result and cash, I64 for orderId.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BillingXiaomiReqCash_SC");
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
			if (__isset.orderId) {
				field.Name = "orderId";
				field.Type = Thrift.Protocol.TType.I64;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(OrderId);
				oprot.WriteFieldEnd();
			}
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
		
		/// <summary>
		/// All three fields are printed regardless of flags.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("BillingXiaomiReqCash_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",OrderId: ");
			__sb.Append(OrderId);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a help request, with a result code and a count of messages sent today, both I32.
	/// </summary>
	[System.Serializable]
	public class AskHelp_SC : Thrift.Protocol.TBase
	{
		private  AskHelpResult _result;
		private  int _todayMsgSendCount;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool todayMsgSendCount;
		}
		
		public Isset __isset;
		
		public AskHelpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int TodayMsgSendCount
		{
			get { return _todayMsgSendCount; }
			set {
				__isset.todayMsgSendCount = true;
				this._todayMsgSendCount = value;
			}
		}
		
		
		/// <summary>
		/// Reads IDs 1 and 2. A repeated ID overwrites the earlier value.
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
							Result = (AskHelpResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							TodayMsgSendCount = iprot.ReadI32();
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
		/// TodayMsgSendCount is sent only when flagged, so a reader cannot tell "not sent" from 0
		/// unless it checks __isset.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AskHelp_SC");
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
			if (__isset.todayMsgSendCount) {
				field.Name = "todayMsgSendCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(TodayMsgSendCount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AskHelp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",TodayMsgSendCount: ");
			__sb.Append(TodayMsgSendCount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply with only a DenyHelpResult code at ID 1.
	/// </summary>
	[System.Serializable]
	public class DenyHelp_SC : Thrift.Protocol.TBase
	{
		private  DenyHelpResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public DenyHelpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// With a single known field, every other ID goes to the default skip branch.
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
							Result = (DenyHelpResult)iprot.ReadI32();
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
		/// An instance whose Result was never set writes an empty struct: header, stop marker, end.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DenyHelp_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Always prints Result, even when unflagged, showing the enum's zero value.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("DenyHelp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to receiving a post. It holds a result code, an attachment described by a 16-bit type
	/// and two integer parameters, an extra-info string, a payback bool, and coin and cash totals.
	/// These eight fields, at IDs 1 to 8, use four distinct wire types: I16, I32, String and Bool.
	/// </summary>
	[System.Serializable]
	public class RecvPost_SC : Thrift.Protocol.TBase
	{
		private  RecvPostResult _result;
		/// <summary>
		/// A short, written and read as I16. A value outside the 16-bit range cannot be assigned to
		/// it without an explicit cast.
		/// </summary>
		private  short _attachType;
		private  int _attachParam1;
		private  int _attachParam2;
		/// <summary>
		/// A reference field. Like the struct fields elsewhere, it needs both a flag and a non-null
		/// value to be written.
		/// </summary>
		private  string _extraInfo;
		/// <summary>
		/// A bool on the wire, so an explicit false is still sent when flagged.
		/// </summary>
		private  bool _payback;
		private  int _coin;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool attachType;
			public bool attachParam1;
			public bool attachParam2;
			public bool extraInfo;
			public bool payback;
			public bool coin;
			public bool cash;
		}
		
		public Isset __isset;
		
		public RecvPostResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		/// <summary>
		/// Assigning null sets the flag, but Write then leaves the field out because of its null
		/// check.
		/// </summary>
		public string ExtraInfo
		{
			get { return _extraInfo; }
			set {
				__isset.extraInfo = true;
				this._extraInfo = value;
			}
		}
		
		public bool Payback
		{
			get { return _payback; }
			set {
				__isset.payback = true;
				this._payback = value;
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
		
		
		/// <summary>
		/// Dispatches eight IDs, each with its own expected type. A type mismatch on any one of
		/// them skips just that field.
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
							Result = (RecvPostResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// ID 2 is accepted only as I16. The same number sent as I32 would be
						// skipped, leaving AttachType unset.
						if (field.Type == Thrift.Protocol.TType.I16) {
							AttachType = iprot.ReadI16();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							AttachParam1 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							AttachParam2 = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						// Strings come in through ReadString and are assigned as is, including an
						// empty string.
						if (field.Type == Thrift.Protocol.TType.String) {
							ExtraInfo = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						// The bool is assigned through the property, so the flag also records that
						// an explicit false was received.
						if (field.Type == Thrift.Protocol.TType.Bool) {
							Payback = iprot.ReadBool();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Coin = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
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
		
		/// <summary>
		/// Writes up to eight fields in ID order, each with the wire type Read expects for that ID.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RecvPost_SC");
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
			if (__isset.attachType) {
				field.Name = "attachType";
				// I16 here must stay in step with the I16 check in Read. Otherwise the attachment
				// type would be skipped on receipt.
				field.Type = Thrift.Protocol.TType.I16;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI16(AttachType);
				oprot.WriteFieldEnd();
			}
			if (__isset.attachParam1) {
				field.Name = "attachParam1";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AttachParam1);
				oprot.WriteFieldEnd();
			}
			if (__isset.attachParam2) {
				field.Name = "attachParam2";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(AttachParam2);
				oprot.WriteFieldEnd();
			}
			// The string field is written only when both flagged and non-null. An empty string
			// still counts as non-null and is sent.
			if (ExtraInfo != null && __isset.extraInfo) {
				field.Name = "extraInfo";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ExtraInfo);
				oprot.WriteFieldEnd();
			}
			// Payback is written whenever flagged, whether true or false.
			if (__isset.payback) {
				field.Name = "payback";
				field.Type = Thrift.Protocol.TType.Bool;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Payback);
				oprot.WriteFieldEnd();
			}
			if (__isset.coin) {
				field.Name = "coin";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Coin);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints all eight fields. A null ExtraInfo leaves nothing after its label, and Payback
		/// prints as True or False.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("RecvPost_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",AttachType: ");
			__sb.Append(AttachType);
			__sb.Append(",AttachParam1: ");
			__sb.Append(AttachParam1);
			__sb.Append(",AttachParam2: ");
			__sb.Append(AttachParam2);
			__sb.Append(",ExtraInfo: ");
			__sb.Append(ExtraInfo);
			__sb.Append(",Payback: ");
			__sb.Append(Payback);
			__sb.Append(",Coin: ");
			__sb.Append(Coin);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to an invite, with a result code and two counts, today's invites and the total, all
	/// I32.
	/// </summary>
	[System.Serializable]
	public class Invite_SC : Thrift.Protocol.TBase
	{
		private  InviteResult _result;
		private  int _inviteTodayCount;
		private  int _inviteTotalCount;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool inviteTodayCount;
			public bool inviteTotalCount;
		}
		
		public Isset __isset;
		
		public InviteResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int InviteTodayCount
		{
			get { return _inviteTodayCount; }
			set {
				__isset.inviteTodayCount = true;
				this._inviteTodayCount = value;
			}
		}
		
		public int InviteTotalCount
		{
			get { return _inviteTotalCount; }
			set {
				__isset.inviteTotalCount = true;
				this._inviteTotalCount = value;
			}
		}
		
		
		/// <summary>
		/// IDs 2 and 3 map to the today and total counts respectively, matching Write.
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
							Result = (InviteResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							InviteTodayCount = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							InviteTotalCount = iprot.ReadI32();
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
		/// Each count is written only when flagged, so a receiver must check __isset before
		/// treating either as zero.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Invite_SC");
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
			if (__isset.inviteTodayCount) {
				field.Name = "inviteTodayCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InviteTodayCount);
				oprot.WriteFieldEnd();
			}
			if (__isset.inviteTotalCount) {
				field.Name = "inviteTotalCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(InviteTotalCount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Both counts are printed as plain integers after the result.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Invite_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",InviteTodayCount: ");
			__sb.Append(InviteTodayCount);
			__sb.Append(",InviteTotalCount: ");
			__sb.Append(InviteTotalCount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a friend message, with a result code and today's friend-message count.
	/// </summary>
	[System.Serializable]
	public class FriendMessage_SC : Thrift.Protocol.TBase
	{
		private  FriendMessageResult _result;
		private  int _friendMessageTodayCount;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool friendMessageTodayCount;
		}
		
		public Isset __isset;
		
		public FriendMessageResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int FriendMessageTodayCount
		{
			get { return _friendMessageTodayCount; }
			set {
				__isset.friendMessageTodayCount = true;
				this._friendMessageTodayCount = value;
			}
		}
		
		
		/// <summary>
		/// Reads IDs 1 and 2 as I32 values. Other fields are skipped.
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
							Result = (FriendMessageResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							FriendMessageTodayCount = iprot.ReadI32();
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
		/// Writes result and count when flagged, then the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendMessage_SC");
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
			if (__isset.friendMessageTodayCount) {
				field.Name = "friendMessageTodayCount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(FriendMessageTodayCount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendMessage_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",FriendMessageTodayCount: ");
			__sb.Append(FriendMessageTodayCount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a daily reward claim, with a result code, a rank and an amount, all I32 at IDs 1 to
	/// 3.
	/// </summary>
	[System.Serializable]
	public class DailyReward_SC : Thrift.Protocol.TBase
	{
		private  DailyRewardResult _result;
		private  int _rank;
		private  int _amount;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool rank;
			public bool amount;
		}
		
		public Isset __isset;
		
		public DailyRewardResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Amount
		{
			get { return _amount; }
			set {
				__isset.amount = true;
				this._amount = value;
			}
		}
		
		
		/// <summary>
		/// Rank and Amount are independent fields, so a stream may carry one without the other.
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
							Result = (DailyRewardResult)iprot.ReadI32();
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
						if (field.Type == Thrift.Protocol.TType.I32) {
							Amount = iprot.ReadI32();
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
		/// Each of the three fields is written only when its flag is set.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DailyReward_SC");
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
			if (__isset.rank) {
				field.Name = "rank";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Rank);
				oprot.WriteFieldEnd();
			}
			if (__isset.amount) {
				field.Name = "amount";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Amount);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints Rank and Amount as numbers even when not received.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("DailyReward_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Rank: ");
			__sb.Append(Rank);
			__sb.Append(",Amount: ");
			__sb.Append(Amount);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a message-permission change: a result code and the resulting allow bool.
	/// </summary>
	[System.Serializable]
	public class AllowMessage_SC : Thrift.Protocol.TBase
	{
		private  AllowMessageResult _result;
		private  bool _allow;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool allow;
		}
		
		public Isset __isset;
		
		public AllowMessageResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// A bool whose flag separates "sent as false" from "not sent". Both read back as false
		/// through the property.
		/// </summary>
		public bool Allow
		{
			get { return _allow; }
			set {
				__isset.allow = true;
				this._allow = value;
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
							Result = (AllowMessageResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Accepted only with the Bool wire type. Any other type is skipped.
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AllowMessage_SC");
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
			// Written whenever flagged, so Allow = false is transmitted explicitly.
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
		/// Allow prints as True or False.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AllowMessage_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Allow: ");
			__sb.Append(Allow);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply with a single WithdrawResult code.
	/// </summary>
	[System.Serializable]
	public class Withdraw_SC : Thrift.Protocol.TBase
	{
		private  WithdrawResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public WithdrawResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Reads only ID 1 as I32. Everything else is skipped without error.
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
							Result = (WithdrawResult)iprot.ReadI32();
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
		/// Writes the result only when flagged, so an untouched instance serializes as an empty
		/// struct.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Withdraw_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Withdraw_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply with a single MedalResult code at ID 1.
	/// </summary>
	[System.Serializable]
	public class Medal_SC : Thrift.Protocol.TBase
	{
		private  MedalResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public MedalResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Same single-field loop as the other result-only replies. A stream with extra fields
		/// still parses.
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
							Result = (MedalResult)iprot.ReadI32();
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
		/// One optional I32 field followed by the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Medal_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Medal_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a coupon redemption, with a result code, a reward type and one reward parameter,
	/// all I32 at IDs 1 to 3.
	/// </summary>
	[System.Serializable]
	public class Coupon_SC : Thrift.Protocol.TBase
	{
		private  CouponResult _result;
		private  int _rewardType;
		private  int _rewardParam1;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool rewardType;
			public bool rewardParam1;
		}
		
		public Isset __isset;
		
		public CouponResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public int RewardType
		{
			get { return _rewardType; }
			set {
				__isset.rewardType = true;
				this._rewardType = value;
			}
		}
		
		public int RewardParam1
		{
			get { return _rewardParam1; }
			set {
				__isset.rewardParam1 = true;
				this._rewardParam1 = value;
			}
		}
		
		
		/// <summary>
		/// RewardType is taken as a plain int, not cast to any enum.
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
							Result = (CouponResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RewardType = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							RewardParam1 = iprot.ReadI32();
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
		/// Writes result, rewardType and rewardParam1 in ID order when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Coupon_SC");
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
			if (__isset.rewardType) {
				field.Name = "rewardType";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RewardType);
				oprot.WriteFieldEnd();
			}
			if (__isset.rewardParam1) {
				field.Name = "rewardParam1";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(RewardParam1);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// All three values are printed, defaulting to 0 for the integers when unset.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("Coupon_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",RewardType: ");
			__sb.Append(RewardType);
			__sb.Append(",RewardParam1: ");
			__sb.Append(RewardParam1);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a ladder rank query, with a result code and a list of LadderRankInfo entries. The
	/// list is read and written element by element, each element framing itself as a nested struct.
	/// </summary>
	[System.Serializable]
	public class LadderQueryRank_SC : Thrift.Protocol.TBase
	{
		private  LadderQueryRankResult _result;
		/// <summary>
		/// A list reference, null until assigned or read. Write requires it to be both flagged and
		/// non-null.
		/// </summary>
		private  List<LadderRankInfo> _ranks;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool ranks;
		}
		
		public Isset __isset;
		
		public LadderQueryRankResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// Assigning a list stores the reference itself. Later changes to that list by the caller
		/// show up in the next Write.
		/// </summary>
		public List<LadderRankInfo> Ranks
		{
			get { return _ranks; }
			set {
				__isset.ranks = true;
				this._ranks = value;
			}
		}
		
		
		/// <summary>
		/// Besides the result code, ID 2 must be a List to be read. Its elements are read as
		/// LadderRankInfo structs in stream order.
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
							Result = (LadderQueryRankResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// If ID 2 arrives with any other type it is skipped whole, and Ranks keeps
						// its earlier value.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list replaces any earlier one, so reading into a reused
								// instance does not append to old entries.
								Ranks = new List<LadderRankInfo>();
								// The list header supplies the element count that bounds the loop
								// below.
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								// Reads exactly Count elements. For a count of 3, three
								// LadderRankInfo objects are created and added in order. A count
								// of 0 leaves an empty but non-null, flagged list.
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									LadderRankInfo _elem2;
									_elem2 = new LadderRankInfo();
									_elem2.Read(iprot);
									Ranks.Add(_elem2);
								}
								// Closes the list so the protocol is ready for the field end and
								// the next header.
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
		/// Writes the result, then the ranks list when flagged and non-null, then the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryRank_SC");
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
			// An empty list passes this check and is written with count 0, while a null list is
			// left out entirely.
			if (Ranks != null && __isset.ranks) {
				field.Name = "ranks";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The header declares element type Struct and the current count. The loop
					// below must write exactly that many elements.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Ranks.Count));
					// Each element writes its own struct, so every entry in Ranks must be non-null
					// for Write to complete.
					foreach (LadderRankInfo _iter3 in Ranks)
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
		/// Ranks is appended as an object, which gives the list type's name rather than its
		/// entries. A null list adds nothing.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryRank_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Ranks: ");
			__sb.Append(Ranks);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a query for last week's ladder ranks: a LadderRankLastWeekResult code and a list of
	/// LadderRankLastWeek entries, handled like LadderQueryRank_SC.
	/// </summary>
	[System.Serializable]
	public class LadderQueryRankLastWeek_SC : Thrift.Protocol.TBase
	{
		private  LadderRankLastWeekResult _result;
		/// <summary>
		/// Null until set. Its element type differs from LadderQueryRank_SC's, though the wire
		/// layout of the field is the same.
		/// </summary>
		private  List<LadderRankLastWeek> _ranks;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool ranks;
		}
		
		public Isset __isset;
		
		public LadderRankLastWeekResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public List<LadderRankLastWeek> Ranks
		{
			get { return _ranks; }
			set {
				__isset.ranks = true;
				this._ranks = value;
			}
		}
		
		
		/// <summary>
		/// ID 2 is accepted only as a List, and its elements are read as LadderRankLastWeek
		/// structs.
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
							Result = (LadderRankLastWeekResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A fresh list each time ID 2 is read, so duplicates of the field
								// in one stream keep only the last list.
								Ranks = new List<LadderRankLastWeek>();
								// The header's Count drives the loop. For 5, exactly five entries
								// are read and appended in order.
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									LadderRankLastWeek _elem2;
									_elem2 = new LadderRankLastWeek();
									_elem2.Read(iprot);
									Ranks.Add(_elem2);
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
		/// Emits result, then the list with a Struct element type and Ranks.Count elements.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryRankLastWeek_SC");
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
			if (Ranks != null && __isset.ranks) {
				field.Name = "ranks";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The count is taken immediately before the loop. Elements added between that
					// point and the end of the loop would break the declared count.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Ranks.Count));
					foreach (LadderRankLastWeek _iter3 in Ranks)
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
		/// As with the other list replies, the list itself prints as its type name, not as its
		/// contents.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryRankLastWeek_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Ranks: ");
			__sb.Append(Ranks);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply with a single LadderRewardResult code.
	/// </summary>
	[System.Serializable]
	public class LadderReward_SC : Thrift.Protocol.TBase
	{
		private  LadderRewardResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public LadderRewardResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Only ID 1 as I32 is read. Other fields are skipped.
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
							Result = (LadderRewardResult)iprot.ReadI32();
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
		/// Writes the result when flagged, then the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderReward_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderReward_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a query for the caller's own ladder rank: a result code and a single nested
	/// LadderRankInfo.
	/// </summary>
	[System.Serializable]
	public class LadderQueryMyRank_SC : Thrift.Protocol.TBase
	{
		private  LadderQueryMyRankResult _result;
		/// <summary>
		/// One struct rather than a list. It may be null, in which case Write leaves it out.
		/// </summary>
		private  LadderRankInfo _rank;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool rank;
		}
		
		public Isset __isset;
		
		public LadderQueryMyRankResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public LadderRankInfo Rank
		{
			get { return _rank; }
			set {
				__isset.rank = true;
				this._rank = value;
			}
		}
		
		
		/// <summary>
		/// ID 2 must be typed Struct. A new LadderRankInfo is created and filled from the stream.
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
							Result = (LadderQueryMyRankResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// Any other wire type for ID 2 is skipped, leaving Rank as it was.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Rank = new LadderRankInfo();
							Rank.Read(iprot);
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
		/// Emits the result, then the nested rank when both flagged and non-null.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LadderQueryMyRank_SC");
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
			// Setting Rank to null still flags it, and this check keeps such a value off the wire.
			if (Rank != null && __isset.rank) {
				field.Name = "rank";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Rank.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Rank appears as the nested type's own text, or as nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LadderQueryMyRank_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Rank: ");
			__sb.Append(Rank);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a pet inventory change, with a result code, pet id, inventory value and cash total,
	/// all I32 at IDs 1 to 4.
	/// </summary>
	[System.Serializable]
	public class PetInven_SC : Thrift.Protocol.TBase
	{
		private  PetInvenResult _result;
		private  int _petId;
		private  int _inven;
		private  int _cash;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool petId;
			public bool inven;
			public bool cash;
		}
		
		public Isset __isset;
		
		public PetInvenResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
		
		public int Inven
		{
			get { return _inven; }
			set {
				__isset.inven = true;
				this._inven = value;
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
		/// Reads four I32 fields by ID. Any other field or type is skipped.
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
							Result = (PetInvenResult)iprot.ReadI32();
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
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							Inven = iprot.ReadI32();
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
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
		}
		
		/// <summary>
		/// Writes the four fields in ID order, each only when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("PetInven_SC");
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
			if (__isset.petId) {
				field.Name = "petId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(PetId);
				oprot.WriteFieldEnd();
			}
			if (__isset.inven) {
				field.Name = "inven";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Inven);
				oprot.WriteFieldEnd();
			}
			if (__isset.cash) {
				field.Name = "cash";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(Cash);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints every field, including those not received, at their defaults.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("PetInven_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",PetId: ");
			__sb.Append(PetId);
			__sb.Append(",Inven: ");
			__sb.Append(Inven);
			__sb.Append(",Cash: ");
			__sb.Append(Cash);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a treasure combine, carrying a result code and a nested GearInfo describing the
	/// resulting gear.
	/// </summary>
	[System.Serializable]
	public class TreasureCombine_SC : Thrift.Protocol.TBase
	{
		private  TreasureCombineResult _result;
		/// <summary>
		/// Reference field, written only when flagged and non-null.
		/// </summary>
		private  GearInfo _gear;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool gear;
		}
		
		public Isset __isset;
		
		public TreasureCombineResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public GearInfo Gear
		{
			get { return _gear; }
			set {
				__isset.gear = true;
				this._gear = value;
			}
		}
		
		
		/// <summary>
		/// Result is read as I32 and Gear as a nested Struct. Other fields are skipped.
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
							Result = (TreasureCombineResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// A fresh GearInfo is created for each read, so an object held from an
						// earlier reply is not overwritten.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Gear = new GearInfo();
							Gear.Read(iprot);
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
		/// Emits the result, then the nested gear struct when present.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TreasureCombine_SC");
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
			// Both the flag and a non-null Gear are required before the field is written.
			if (Gear != null && __isset.gear) {
				field.Name = "gear";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Gear.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Gear is shown through its own ToString, or as nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("TreasureCombine_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Gear: ");
			__sb.Append(Gear);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a gear upgrade, with a result code and a gear source id carried as a string.
	/// </summary>
	[System.Serializable]
	public class GearUp_SC : Thrift.Protocol.TBase
	{
		private  GearUpResult _result;
		/// <summary>
		/// A string, unlike the integer ids elsewhere, so it may be null, and Write checks for
		/// that.
		/// </summary>
		private  string _gearSourceId;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool gearSourceId;
		}
		
		public Isset __isset;
		
		public GearUpResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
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
							Result = (GearUpResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// The value is taken only when the wire type is String, and an empty
						// string is kept as is.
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
		
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GearUp_SC");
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
			// Written only when flagged and non-null. An empty string is still sent.
			if (GearSourceId != null && __isset.gearSourceId) {
				field.Name = "gearSourceId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GearSourceId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// A null GearSourceId adds nothing after its label.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GearUp_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",GearSourceId: ");
			__sb.Append(GearSourceId);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a friend search, with a result code and one nested FriendDisplayInfo for the match.
	/// </summary>
	[System.Serializable]
	public class FriendSearch_SC : Thrift.Protocol.TBase
	{
		private  FriendSearchResult _result;
		/// <summary>
		/// Null when no info was received or assigned. Write leaves it out in that case.
		/// </summary>
		private  FriendDisplayInfo _info;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool info;
		}
		
		public Isset __isset;
		
		public FriendSearchResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public FriendDisplayInfo Info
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
						if (field.Type == Thrift.Protocol.TType.I32) {
							Result = (FriendSearchResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						// The nested struct is read into a new FriendDisplayInfo only when ID 2
						// has type Struct.
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Info = new FriendDisplayInfo();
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendSearch_SC");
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
			// Writes the info struct only when it is flagged and non-null.
			if (Info != null && __isset.info) {
				field.Name = "info";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Info.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Info prints through its own ToString, or as nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendSearch_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Info: ");
			__sb.Append(Info);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply carrying only a FriendRequestResult code.
	/// </summary>
	[System.Serializable]
	public class FriendRequest_SC : Thrift.Protocol.TBase
	{
		private  FriendRequestResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public FriendRequestResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Single-field read. Extra or mistyped fields are skipped.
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
							Result = (FriendRequestResult)iprot.ReadI32();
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
		/// Writes the result only when flagged.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRequest_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRequest_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to accepting a friend: a result code and the new friend's FriendInfo.
	/// </summary>
	[System.Serializable]
	public class FriendAccept_SC : Thrift.Protocol.TBase
	{
		private  FriendAcceptResult _result;
		private  FriendInfo _friendInfo;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool friendInfo;
		}
		
		public Isset __isset;
		
		public FriendAcceptResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		/// <summary>
		/// The property has the same name as its type. C# resolves FriendInfo to the type after new
		/// and to the property elsewhere in this class.
		/// </summary>
		public FriendInfo FriendInfo
		{
			get { return _friendInfo; }
			set {
				__isset.friendInfo = true;
				this._friendInfo = value;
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
							Result = (FriendAcceptResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.Struct) {
							// Creates a new FriendInfo and fills it from the stream when ID 2 has
							// type Struct.
							FriendInfo = new FriendInfo();
							FriendInfo.Read(iprot);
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
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendAccept_SC");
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
			// Requires both the flag and a non-null value before writing the nested struct.
			if (FriendInfo != null && __isset.friendInfo) {
				field.Name = "friendInfo";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				FriendInfo.Write(oprot);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Shows the nested FriendInfo's own text, or nothing when null.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendAccept_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",FriendInfo: ");
			__sb.Append(FriendInfo);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply carrying only a FriendDenyResult code at ID 1.
	/// </summary>
	[System.Serializable]
	public class FriendDeny_SC : Thrift.Protocol.TBase
	{
		private  FriendDenyResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public FriendDenyResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Reads the single result field. Anything else in the struct is skipped.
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
							Result = (FriendDenyResult)iprot.ReadI32();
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
		/// One optional field, then the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendDeny_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendDeny_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply carrying only a FriendDeleteResult code at ID 1.
	/// </summary>
	[System.Serializable]
	public class FriendDelete_SC : Thrift.Protocol.TBase
	{
		private  FriendDeleteResult _result;
		[System.Serializable]
		public struct Isset {
			public bool result;
		}
		
		public Isset __isset;
		
		public FriendDeleteResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		
		/// <summary>
		/// Same single-field loop as the other result-only replies.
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
							Result = (FriendDeleteResult)iprot.ReadI32();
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
		/// An unset Result yields an empty struct on the wire.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendDelete_SC");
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
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}
		
		/// <summary>
		/// Prints Result even when unflagged, showing the enum's zero value.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendDelete_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to a friend recommendation, with a result code and a list of FriendDisplayInfo
	/// entries, read and written element by element.
	/// </summary>
	[System.Serializable]
	public class FriendRecommend_SC : Thrift.Protocol.TBase
	{
		private  FriendRecommendResult _result;
		/// <summary>
		/// Null until set or read. Write leaves it out when null even if flagged.
		/// </summary>
		private  List<FriendDisplayInfo> _friends;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool friends;
		}
		
		public Isset __isset;
		
		public FriendRecommendResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public List<FriendDisplayInfo> Friends
		{
			get { return _friends; }
			set {
				__isset.friends = true;
				this._friends = value;
			}
		}
		
		
		/// <summary>
		/// ID 2 must be a List. Its elements are read as FriendDisplayInfo structs in order.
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
							Result = (FriendRecommendResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list replaces any earlier one rather than being appended
								// to.
								Friends = new List<FriendDisplayInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								// Loops exactly the header's Count times. A count of 0 produces an
								// empty, flagged list.
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									FriendDisplayInfo _elem2;
									_elem2 = new FriendDisplayInfo();
									_elem2.Read(iprot);
									Friends.Add(_elem2);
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
		/// Emits the result, then the friends list when flagged and non-null.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRecommend_SC");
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
			// An empty list is written with count 0, while a null list is left out.
			if (Friends != null && __isset.friends) {
				field.Name = "friends";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// The declared count comes from Friends.Count, and each element then writes
					// itself as a nested struct.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Friends.Count));
					foreach (FriendDisplayInfo _iter3 in Friends)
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
		/// Friends prints as the list's type name, not its entries.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRecommend_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Friends: ");
			__sb.Append(Friends);
			__sb.Append(")");
			return __sb.ToString();
		}
	}

	/// <summary>
	/// Reply to an asset rank query, with a result code and a list of AssetRankInfo entries,
	/// handled like the ladder rank lists.
	/// </summary>
	[System.Serializable]
	public class AssetQueryRank_SC : Thrift.Protocol.TBase
	{
		private  AssetQueryRankResult _result;
		/// <summary>
		/// List reference, null until assigned or read.
		/// </summary>
		private  List<AssetRankInfo> _ranks;
		[System.Serializable]
		public struct Isset {
			public bool result;
			public bool ranks;
		}
		
		public Isset __isset;
		
		public AssetQueryRankResult Result
		{
			get { return _result; }
			set {
				__isset.result = true;
				this._result = value;
			}
		}
		
		public List<AssetRankInfo> Ranks
		{
			get { return _ranks; }
			set {
				__isset.ranks = true;
				this._ranks = value;
			}
		}
		
		
		/// <summary>
		/// Reads the I32 result and the ranks list. Any other field or a mistyped ID 2 is skipped.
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
							Result = (AssetQueryRankResult)iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list each time ID 2 is read, so only the last occurrence
								// in a stream is kept.
								Ranks = new List<AssetRankInfo>();
								Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
								// Reads exactly as many AssetRankInfo structs as the list header
								// declares, appending them in stream order.
								for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
								{
									AssetRankInfo _elem2;
									_elem2 = new AssetRankInfo();
									_elem2.Read(iprot);
									Ranks.Add(_elem2);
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
		/// Emits the result and, when present, the list followed by the stop marker.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AssetQueryRank_SC");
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
			// A flagged but null list is left out, and an empty list is written with count 0.
			if (Ranks != null && __isset.ranks) {
				field.Name = "ranks";
				field.Type = Thrift.Protocol.TType.List;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				{
					// Declares Struct elements and Ranks.Count, and each element must be non-null
					// to write itself.
					oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Ranks.Count));
					foreach (AssetRankInfo _iter3 in Ranks)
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
		/// Ranks prints as the list's type name. The entries themselves are not expanded.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AssetQueryRank_SC(");
			__sb.Append("Result: ");
			__sb.Append(Result);
			__sb.Append(",Ranks: ");
			__sb.Append(Ranks);
			__sb.Append(")");
			return __sb.ToString();
		}
	}
}

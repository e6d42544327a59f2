#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Text;

namespace msg
{

#region Structs

/// <summary>
/// 友達情報用
/// </summary>
[Serializable]
public class FriendStatus : Thrift.Protocol.TBase
{
  /// <summary>
  /// Holds one presence flag per field. A new instance starts with every flag false. No code in
  /// this class clears a flag again; a flag is raised by the property setter, by Read through that
  /// setter, or by a caller writing to __isset directly.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool uid;
    public bool canSendInvite;
    public bool inviteHistory;
    public bool todayHelp;
    public bool ticketSendTime;
    public bool ticketSendRemainSec;
  }

  /// <summary>
  /// The backing fields start at their defaults (0 or false). A plain value therefore cannot show
  /// whether a field was received; the matching __isset flag can.
  /// </summary>
  private long _uid;
  private bool _canSendInvite;
  private bool _inviteHistory;
  private bool _todayHelp;
  private long _ticketSendTime;
  private int _ticketSendRemainSec;

  /// <summary>
  /// This field is public, so a caller can clear a flag to leave a field out of Write while keeping
  /// its value. A caller can also raise a flag to send a field that still holds its default.
  /// </summary>
  public Isset __isset;

  /// <summary>
  /// The setter raises the flag even for a default value. For example, Uid = 0 still makes Write
  /// emit field 1 with the value 0.
  /// </summary>
  public long Uid {
    get {
      return _uid;
    }
    set {
      __isset.uid = true;
      this._uid = value;
    }
  }

  public bool CanSendInvite {
    get {
      return _canSendInvite;
    }
    set {
      __isset.canSendInvite = true;
      this._canSendInvite = value;
    }
  }

  public bool InviteHistory {
    get {
      return _inviteHistory;
    }
    set {
      __isset.inviteHistory = true;
      this._inviteHistory = value;
    }
  }

  public bool TodayHelp {
    get {
      return _todayHelp;
    }
    set {
      __isset.todayHelp = true;
      this._todayHelp = value;
    }
  }

  public long TicketSendTime {
    get {
      return _ticketSendTime;
    }
    set {
      __isset.ticketSendTime = true;
      this._ticketSendTime = value;
    }
  }

  public int TicketSendRemainSec {
    get {
      return _ticketSendRemainSec;
    }
    set {
      __isset.ticketSendRemainSec = true;
      this._ticketSendRemainSec = value;
    }
  }

  /// <summary>
  /// Reads field headers in a loop until a Stop header arrives, then closes the struct. It does not
  /// reset earlier state. If an instance is reused, fields missing from the new input keep their
  /// old values and flags.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      // A Stop header ends the struct. Any other header supplies the wire type and numeric ID of
      // the value that follows it.
      Thrift.Protocol.TField field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      // Dispatch goes by numeric ID only; field names on the wire are ignored when reading.
      // Changing an ID or its type here breaks compatibility with peers that still use the old
      // pairing.
      switch (field.ID)
      {
        case 1:
          // An ID that arrives with an unexpected type is skipped, not converted. For example,
          // field 1 sent as I32 leaves Uid and __isset.uid unchanged.
          if (field.Type == Thrift.Protocol.TType.I64) {
            Uid = iprot.ReadI64();
          } else { 
            // Skip consumes the whole value of the given type, so the stream stays aligned for the
            // next field header.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.Bool) {
            CanSendInvite = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.Bool) {
            InviteHistory = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.Bool) {
            TodayHelp = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.I64) {
            TicketSendTime = iprot.ReadI64();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == Thrift.Protocol.TType.I32) {
            TicketSendRemainSec = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // An unknown ID is skipped. A peer can therefore send fields this class does not define
        // without breaking the read.
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // This runs for every field, including skipped ones, so each ReadFieldBegin is paired with a
      // ReadFieldEnd.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields in ascending ID order, then a Stop marker. If no flag is set, only
  /// the struct framing and Stop are written.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendStatus");
    oprot.WriteStructBegin(struc);
    // A single TField is reused. Each block sets the name, type and ID before WriteFieldBegin, so
    // a block never carries values over from the one before it.
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (__isset.uid) {
      field.Name = "uid";
      field.Type = Thrift.Protocol.TType.I64;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Uid);
      oprot.WriteFieldEnd();
    }
    if (__isset.canSendInvite) {
      field.Name = "canSendInvite";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(CanSendInvite);
      oprot.WriteFieldEnd();
    }
    if (__isset.inviteHistory) {
      field.Name = "inviteHistory";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(InviteHistory);
      oprot.WriteFieldEnd();
    }
    if (__isset.todayHelp) {
      field.Name = "todayHelp";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(TodayHelp);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticketSendTime) {
      field.Name = "ticketSendTime";
      field.Type = Thrift.Protocol.TType.I64;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(TicketSendTime);
      oprot.WriteFieldEnd();
    }
    if (__isset.ticketSendRemainSec) {
      field.Name = "ticketSendRemainSec";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TicketSendRemainSec);
      oprot.WriteFieldEnd();
    }
    // Read loops until it sees Stop. Without this marker, a reader would read past the end of the
    // struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all six values whatever the flags say, so unset fields appear as 0 or False. Bools
  /// print as True or False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("FriendStatus(");
    __sb.Append("Uid: ");
    __sb.Append(Uid);
    __sb.Append(",CanSendInvite: ");
    __sb.Append(CanSendInvite);
    __sb.Append(",InviteHistory: ");
    __sb.Append(InviteHistory);
    __sb.Append(",TodayHelp: ");
    __sb.Append(TodayHelp);
    __sb.Append(",TicketSendTime: ");
    __sb.Append(TicketSendTime);
    __sb.Append(",TicketSendRemainSec: ");
    __sb.Append(TicketSendRemainSec);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// CS:ガシャ要求
/// </summary>
[Serializable]
public class GachaGear_CS : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has one flag each for AccountSeq (ID 1) and Premium (ID 2).
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool accountSeq;
    public bool premium;
  }

  private long _accountSeq;
  private bool _premium;

  public Isset __isset;

  public long AccountSeq {
    get {
      return _accountSeq;
    }
    set {
      __isset.accountSeq = true;
      this._accountSeq = value;
    }
  }

  /// <summary>
  /// When Premium is unset, Write omits it. A receiver's Read then leaves it false with its flag
  /// down, so only __isset tells an explicit false from an absent field.
  /// </summary>
  public bool Premium {
    get {
      return _premium;
    }
    set {
      __isset.premium = true;
      this._premium = value;
    }
  }

  /// <summary>
  /// Uses the same loop as the other Read methods. ID 1 must arrive as I64 and ID 2 as Bool, or the
  /// value is skipped.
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
          if (field.Type == Thrift.Protocol.TType.Bool) {
            Premium = iprot.ReadBool();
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
  /// The wire name passed to TStruct is the class name. With neither flag set, the output holds
  /// only the framing and Stop.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaGear_CS");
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
    if (__isset.premium) {
      field.Name = "premium";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Premium);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both values regardless of flags, as AccountSeq: n,Premium: True/False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaGear_CS(");
    __sb.Append("AccountSeq: ");
    __sb.Append(AccountSeq);
    __sb.Append(",Premium: ");
    __sb.Append(Premium);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// SC:ガシャ結果
/// </summary>
[Serializable]
public class GachaGear_SC : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has four flags, one for each field in ID order 1 to 4: result, cash, coin and gears.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool result;
    public bool cash;
    public bool coin;
    public bool gears;
  }

  /// <summary>
  /// The enum travels as an I32. Only Read and Write convert between the enum and the integer.
  /// </summary>
  private GachaGearResult _result;
  private int _cash;
  private int _coin;
  private List<GearInfo> _gears;

  public Isset __isset;

  public GachaGearResult Result {
    get {
      return _result;
    }
    set {
      __isset.result = true;
      this._result = value;
    }
  }

  public int Cash {
    get {
      return _cash;
    }
    set {
      __isset.cash = true;
      this._cash = value;
    }
  }

  public int Coin {
    get {
      return _coin;
    }
    set {
      __isset.coin = true;
      this._coin = value;
    }
  }

  /// <summary>
  /// The setter stores the caller's list reference. Changes made to that list later are seen by
  /// Write.
  /// </summary>
  public List<GearInfo> Gears {
    get {
      return _gears;
    }
    set {
      __isset.gears = true;
      this._gears = value;
    }
  }

  /// <summary>
  /// IDs 1 to 3 expect I32 and ID 4 expects a List. Each is skipped on a type mismatch, as in the
  /// other Read methods.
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
            // A C# enum cast does not check its range. A number with no named member is kept as
            // that number, and Write sends it back unchanged.
            Result = (GachaGearResult)iprot.ReadI32();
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
            Coin = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              // A fresh list replaces any earlier one. A list header with count 0 still gives an
              // empty, non-null list with its flag raised.
              Gears = new List<GearInfo>();
              Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
              // The loop runs exactly the count from the list header. Each pass reads one complete
              // nested struct, including its own Stop.
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                GearInfo _elem2;
                _elem2 = new GearInfo();
                // GearInfo's own Read consumes the element's fields. This loop relies on it to
                // stop at the element's end.
                _elem2.Read(iprot);
                Gears.Add(_elem2);
              }
              // ReadListEnd pairs with ReadListBegin before the field is closed.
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
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaGear_SC");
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
    // A flag alone is not enough here. Assigning Gears = null raises the flag, but the field is
    // left out, and a receiver then keeps Gears null.
    if (Gears != null && __isset.gears) {
      field.Name = "gears";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header declares elements of type Struct and takes Count before the loop. The list
        // must not change while being written, or foreach throws InvalidOperationException.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Gears.Count));
        foreach (GearInfo _iter3 in Gears)
        {
          // Each element writes its own nested struct through GearInfo's Write. A null element
          // makes this call throw.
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
  /// Prints every field regardless of flags. An enum value with no name prints as its number.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaGear_SC(");
    __sb.Append("Result: ");
    __sb.Append(Result);
    __sb.Append(",Cash: ");
    __sb.Append(Cash);
    __sb.Append(",Coin: ");
    __sb.Append(Coin);
    __sb.Append(",Gears: ");
    // Append(object) uses the list's ToString, which for List<T> gives the type name, not the
    // elements. A null Gears appends nothing.
    __sb.Append(Gears);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// CS:お宝ガシャ要求
/// </summary>
[Serializable]
public class GachaMap_CS : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has a single flag, for AccountSeq at ID 1.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool accountSeq;
  }

  private long _accountSeq;

  public Isset __isset;

  public long AccountSeq {
    get {
      return _accountSeq;
    }
    set {
      __isset.accountSeq = true;
      this._accountSeq = value;
    }
  }

  /// <summary>
  /// Only ID 1 as I64 is stored. Every other field, or ID 1 with another type, is skipped.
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
  /// With AccountSeq unset, the message holds only the struct framing and Stop.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaMap_CS");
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
  /// Prints AccountSeq even when unset, in which case it shows 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaMap_CS(");
    __sb.Append("AccountSeq: ");
    __sb.Append(AccountSeq);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// SC:お宝ガシャ結果
/// </summary>
[Serializable]
public class GachaMap_SC : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has flags for result (ID 1), coin (ID 2) and mapId (ID 3).
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool result;
    public bool coin;
    public bool mapId;
  }

  /// <summary>
  /// _result is held as the enum but sent as an I32. _coin and _mapId are plain I32 values.
  /// </summary>
  private GachaMapResult _result;
  private int _coin;
  private int _mapId;

  public Isset __isset;

  public GachaMapResult Result {
    get {
      return _result;
    }
    set {
      __isset.result = true;
      this._result = value;
    }
  }

  public int Coin {
    get {
      return _coin;
    }
    set {
      __isset.coin = true;
      this._coin = value;
    }
  }

  public int MapId {
    get {
      return _mapId;
    }
    set {
      __isset.mapId = true;
      this._mapId = value;
    }
  }

  /// <summary>
  /// All three IDs expect I32. A mismatch or an unknown ID is skipped, leaving earlier values in
  /// place.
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
            // The cast keeps any integer, including ones with no named GachaMapResult member.
            Result = (GachaMapResult)iprot.ReadI32();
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
  /// Fields are written in ID order 1, 2, 3, each only when its flag is set.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaMap_SC");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (__isset.result) {
      field.Name = "result";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The enum's numeric value goes on the wire, so renaming members is harmless but renumbering
      // them is not.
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
  /// Prints Result, Coin and MapId regardless of flags.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaMap_SC(");
    __sb.Append("Result: ");
    __sb.Append(Result);
    __sb.Append(",Coin: ");
    __sb.Append(Coin);
    __sb.Append(",MapId: ");
    __sb.Append(MapId);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// CS:ペットガシャ要求
/// </summary>
[Serializable]
public class GachaPet_CS : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has flags for accountSeq (ID 1, I64) and type (ID 2, I32).
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool accountSeq;
    public bool type;
  }

  private long _accountSeq;
  private GachaPetType _type;

  public Isset __isset;

  public long AccountSeq {
    get {
      return _accountSeq;
    }
    set {
      __isset.accountSeq = true;
      this._accountSeq = value;
    }
  }

  /// <summary>
  /// The setter raises the flag even for the enum's zero value, so Write then sends 0 for ID 2.
  /// </summary>
  public GachaPetType Type {
    get {
      return _type;
    }
    set {
      __isset.type = true;
      this._type = value;
    }
  }

  /// <summary>
  /// ID 1 must be I64 and ID 2 must be I32. Other types and IDs are skipped.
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
            // The number is cast straight to GachaPetType without a check. An unnamed value
            // survives and is written back as read.
            Type = (GachaPetType)iprot.ReadI32();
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
  /// Writes AccountSeq, then Type, each only if flagged, then Stop.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaPet_CS");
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
    if (__isset.type) {
      field.Name = "type";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // The explicit int cast is needed because WriteI32 takes an int, not the enum.
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Type prints as its member name when it has one and as a number otherwise.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaPet_CS(");
    __sb.Append("AccountSeq: ");
    __sb.Append(AccountSeq);
    __sb.Append(",Type: ");
    __sb.Append(Type);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// SC:ペットガシャ結果
/// </summary>
[Serializable]
public class GachaPet_SC : Thrift.Protocol.TBase
{
  /// <summary>
  /// Has five flags, in ID order 1 to 5: result, petId, petLevel, cash and coin.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool result;
    public bool petId;
    public bool petLevel;
    public bool cash;
    public bool coin;
  }

  /// <summary>
  /// Every field here travels as I32; _result is cast to and from GachaPetResult.
  /// </summary>
  private GachaPetResult _result;
  private int _petId;
  private int _petLevel;
  private int _cash;
  private int _coin;

  public Isset __isset;

  public GachaPetResult Result {
    get {
      return _result;
    }
    set {
      __isset.result = true;
      this._result = value;
    }
  }

  public int PetId {
    get {
      return _petId;
    }
    set {
      __isset.petId = true;
      this._petId = value;
    }
  }

  public int PetLevel {
    get {
      return _petLevel;
    }
    set {
      __isset.petLevel = true;
      this._petLevel = value;
    }
  }

  public int Cash {
    get {
      return _cash;
    }
    set {
      __isset.cash = true;
      this._cash = value;
    }
  }

  public int Coin {
    get {
      return _coin;
    }
    set {
      __isset.coin = true;
      this._coin = value;
    }
  }

  /// <summary>
  /// IDs 1 to 5 all expect I32. A value of another type is skipped and its property keeps its old
  /// value and flag.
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
            // The enum cast accepts any integer without a range check.
            Result = (GachaPetResult)iprot.ReadI32();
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
            PetLevel = iprot.ReadI32();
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
        case 5:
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
  /// Writes up to five I32 fields in ID order. Unflagged fields are left out, not sent as zero.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GachaPet_SC");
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
    if (__isset.petLevel) {
      field.Name = "petLevel";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PetLevel);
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
    if (__isset.coin) {
      field.Name = "coin";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Coin);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all five values; unflagged ones show their defaults, 0 or the enum's zero value.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GachaPet_SC(");
    __sb.Append("Result: ");
    __sb.Append(Result);
    __sb.Append(",PetId: ");
    __sb.Append(PetId);
    __sb.Append(",PetLevel: ");
    __sb.Append(PetLevel);
    __sb.Append(",Cash: ");
    __sb.Append(Cash);
    __sb.Append(",Coin: ");
    __sb.Append(Coin);
    __sb.Append(")");
    return __sb.ToString();
  }

}


#endregion

}

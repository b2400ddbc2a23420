/*
 * Carries a title's id, level and two experience counters and serializes them field by field over
 * a Thrift protocol. Each property setter records in __isset that the value was assigned; Write
 * emits only flagged fields, and Read assigns through the setters, so every field it decodes
 * becomes flagged. Fields missing from the input are left untouched and keep whatever value and
 * flag the object had before Read.
 */
namespace com.lantevan.userinfo
{
  [System.Serializable]
  public class Title : Thrift.Protocol.TBase
  {
    private byte _id;
    private byte _level;
    private int _needExp;
    private int _currExp;

    /// <summary>
    /// The backing fields default to zero, so these flags are the only way to tell an assigned zero
    /// from a field that was never assigned.
    /// </summary>
    [System.Serializable]
    public struct Isset
    {
      public bool id;
      public bool level;
      public bool needExp;
      public bool currExp;
    }

    public byte Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public byte Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }

    public int NeedExp
    {
      get
      {
        return _needExp;
      }
      set
      {
        __isset.needExp = true;
        this._needExp = value;
      }
    }

    public int CurrExp
    {
      get
      {
        return _currExp;
      }
      set
      {
        __isset.currExp = true;
        this._currExp = value;
      }
    }


    public Isset __isset;

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Field IDs 1 to 4 map to Id, Level, NeedExp and CurrExp; a matching ID with the wrong
        // wire type, or any other ID, is skipped so the stream stays aligned for the next field.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Id = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Byte) {
              Level = iprot.ReadByte();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              NeedExp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurrExp = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("Title");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field, with its name, type and ID overwritten
      // before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a Title on which only Level = 0 and CurrExp = 50 were set writes fields 2 and 4
      // and nothing for 1 and 3, so a reader leaves its own Id and NeedExp as they were.
      if (__isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.Byte;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.needExp) {
        field.Name = "needExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NeedExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.currExp) {
        field.Name = "currExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrExp);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list, and Read's loop depends on it to exit.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all four values regardless of __isset, so an unset field appears as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("Title(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",NeedExp: ");
      __sb.Append(NeedExp);
      __sb.Append(",CurrExp: ");
      __sb.Append(CurrExp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

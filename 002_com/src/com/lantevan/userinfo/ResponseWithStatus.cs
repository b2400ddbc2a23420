/*
 * Holds a boolean result and an optional UserStatus and moves them through a Thrift protocol: Read
 * fills the fields from a stream by field ID, Write emits them, and the __isset flags, set by the
 * property setters, decide which fields Write includes. Read never clears flags, so fields absent
 * from the input keep their earlier values and flags.
 */
namespace com.lantevan.userinfo
{
  [System.Serializable]
  public class ResponseWithStatus : Thrift.Protocol.TBase
  {
    private bool _result;
    private UserStatus _status;

    [System.Serializable]
    public struct Isset
    {
      public bool result;
      public bool status;
    }

    public bool Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

    public UserStatus Status
    {
      get
      {
        return _status;
      }
      set
      {
        __isset.status = true;
        this._status = value;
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
        // Unknown IDs, and known IDs that arrive with another wire type, are skipped instead of
        // failing; a repeated ID overwrites the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Result = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new UserStatus replaces any existing one before its own Read consumes the nested
              // struct.
              Status = new UserStatus();
              Status.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResponseWithStatus");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      // Setting Status to null still flags it, so the null check keeps Write from dereferencing
      // null, and the field is just omitted.
      if (Status != null && __isset.status) {
        field.Name = "status";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Status.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both fields regardless of __isset, so an unset Result shows as False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResponseWithStatus(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Status: ");
      __sb.Append(Status == null ? "<null>" : Status.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}

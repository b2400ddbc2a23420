using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestAdd : TBase {
    private int _userId;
    private RequestType _requestType;
    private int _amount;
    private ReasonType _reason;

    public int UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public RequestType RequestType {
      get {
        return _requestType;
      }
      set {
        __isset.requestType = true;
        this._requestType = value;
      }
    }

    public int Amount {
      get {
        return _amount;
      }
      set {
        __isset.amount = true;
        this._amount = value;
      }
    }

    public ReasonType Reason {
      get {
        return _reason;
      }
      set {
        __isset.reason = true;
        this._reason = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userId;
      public bool requestType;
      public bool amount;
      public bool reason;
    }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              UserId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              RequestType = (RequestType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Reason = (ReasonType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RequestAdd");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.userId) {
        field.Name = "userId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UserId);
        oprot.WriteFieldEnd();
      }
      if (__isset.requestType) {
        field.Name = "requestType";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RequestType);
        oprot.WriteFieldEnd();
      }
      if (__isset.amount) {
        field.Name = "amount";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.reason) {
        field.Name = "reason";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Reason);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestAdd(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",RequestType: ");
      __sb.Append(RequestType);
      __sb.Append(",Amount: ");
      __sb.Append(Amount);
      __sb.Append(",Reason: ");
      __sb.Append(Reason);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

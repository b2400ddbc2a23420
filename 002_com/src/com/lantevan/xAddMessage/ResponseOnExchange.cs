using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.xAddMessage {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseOnExchange : TBase {
    private bool _result;
    private com.lantevan.shop.Commodity _commodity;
    private int _leftAmount;

    public bool Result {
      get {
        return _result;
      }
      set {
        __isset.result = true;
        this._result = value;
      }
    }

    public com.lantevan.shop.Commodity Commodity {
      get {
        return _commodity;
      }
      set {
        __isset.commodity = true;
        this._commodity = value;
      }
    }

    public int LeftAmount {
      get {
        return _leftAmount;
      }
      set {
        __isset.leftAmount = true;
        this._leftAmount = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool result;
      public bool commodity;
      public bool leftAmount;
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
            if (field.Type == TType.Bool) {
              Result = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Commodity = new com.lantevan.shop.Commodity();
              Commodity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              LeftAmount = iprot.ReadI32();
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
      TStruct struc = new TStruct("ResponseOnExchange");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      if (Commodity != null && __isset.commodity) {
        field.Name = "commodity";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Commodity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftAmount) {
        field.Name = "leftAmount";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftAmount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseOnExchange(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Commodity: ");
      __sb.Append(Commodity== null ? "<null>" : Commodity.ToString());
      __sb.Append(",LeftAmount: ");
      __sb.Append(LeftAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

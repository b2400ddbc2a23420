using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.xAddMessage {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RspAddChances : TBase {
    private int _nextPrice;
    private int _currGems;

    public int NextPrice {
      get {
        return _nextPrice;
      }
      set {
        __isset.nextPrice = true;
        this._nextPrice = value;
      }
    }

    public int CurrGems {
      get {
        return _currGems;
      }
      set {
        __isset.currGems = true;
        this._currGems = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool nextPrice;
      public bool currGems;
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
              NextPrice = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CurrGems = iprot.ReadI32();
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
      TStruct struc = new TStruct("RspAddChances");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.nextPrice) {
        field.Name = "nextPrice";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NextPrice);
        oprot.WriteFieldEnd();
      }
      if (__isset.currGems) {
        field.Name = "currGems";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrGems);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RspAddChances(");
      __sb.Append("NextPrice: ");
      __sb.Append(NextPrice);
      __sb.Append(",CurrGems: ");
      __sb.Append(CurrGems);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

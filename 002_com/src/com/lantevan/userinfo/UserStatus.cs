using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class UserStatus : TBase {
    private int _currCoins;
    private int _currDiamonds;
    private int _currStones;

    public int CurrCoins {
      get {
        return _currCoins;
      }
      set {
        __isset.currCoins = true;
        this._currCoins = value;
      }
    }

    public int CurrDiamonds {
      get {
        return _currDiamonds;
      }
      set {
        __isset.currDiamonds = true;
        this._currDiamonds = value;
      }
    }

    public int CurrStones {
      get {
        return _currStones;
      }
      set {
        __isset.currStones = true;
        this._currStones = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool currCoins;
      public bool currDiamonds;
      public bool currStones;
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
              CurrCoins = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              CurrDiamonds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CurrStones = iprot.ReadI32();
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
      TStruct struc = new TStruct("UserStatus");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.currCoins) {
        field.Name = "currCoins";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrCoins);
        oprot.WriteFieldEnd();
      }
      if (__isset.currDiamonds) {
        field.Name = "currDiamonds";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrDiamonds);
        oprot.WriteFieldEnd();
      }
      if (__isset.currStones) {
        field.Name = "currStones";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrStones);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("UserStatus(");
      __sb.Append("CurrCoins: ");
      __sb.Append(CurrCoins);
      __sb.Append(",CurrDiamonds: ");
      __sb.Append(CurrDiamonds);
      __sb.Append(",CurrStones: ");
      __sb.Append(CurrStones);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

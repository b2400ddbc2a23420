using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ZWeaponData : TBase {
    private Dictionary<byte, int> _coins;
    private Dictionary<byte, int> _crystal;

    public Dictionary<byte, int> Coins {
      get {
        return _coins;
      }
      set {
        __isset.coins = true;
        this._coins = value;
      }
    }

    public Dictionary<byte, int> Crystal {
      get {
        return _crystal;
      }
      set {
        __isset.crystal = true;
        this._crystal = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool coins;
      public bool crystal;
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
            if (field.Type == TType.Map) {
              {
                Coins = new Dictionary<byte, int>();
                TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  byte _key2;
                  int _val3;
                  _key2 = iprot.ReadByte();
                  _val3 = iprot.ReadI32();
                  Coins[_key2] = _val3;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                Crystal = new Dictionary<byte, int>();
                TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  byte _key6;
                  int _val7;
                  _key6 = iprot.ReadByte();
                  _val7 = iprot.ReadI32();
                  Crystal[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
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
      TStruct struc = new TStruct("ZWeaponData");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Coins != null && __isset.coins) {
        field.Name = "coins";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, Coins.Count));
          foreach (byte _iter8 in Coins.Keys)
          {
            oprot.WriteByte(_iter8);
            oprot.WriteI32(Coins[_iter8]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Crystal != null && __isset.crystal) {
        field.Name = "crystal";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.Byte, TType.I32, Crystal.Count));
          foreach (byte _iter9 in Crystal.Keys)
          {
            oprot.WriteByte(_iter9);
            oprot.WriteI32(Crystal[_iter9]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ZWeaponData(");
      __sb.Append("Coins: ");
      __sb.Append(Coins);
      __sb.Append(",Crystal: ");
      __sb.Append(Crystal);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

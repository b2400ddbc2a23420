using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class GachaInformation : TBase {
    private bool _hasFree;
    private int _leftCount;
    private List<Commodity> _rewards;

    public bool HasFree {
      get {
        return _hasFree;
      }
      set {
        __isset.hasFree = true;
        this._hasFree = value;
      }
    }

    public int LeftCount {
      get {
        return _leftCount;
      }
      set {
        __isset.leftCount = true;
        this._leftCount = value;
      }
    }

    public List<Commodity> Rewards {
      get {
        return _rewards;
      }
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool hasFree;
      public bool leftCount;
      public bool rewards;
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
              HasFree = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              LeftCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                Rewards = new List<Commodity>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Commodity _elem2 = new Commodity();
                  _elem2 = new Commodity();
                  _elem2.Read(iprot);
                  Rewards.Add(_elem2);
                }
                iprot.ReadListEnd();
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
      TStruct struc = new TStruct("GachaInformation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.hasFree) {
        field.Name = "hasFree";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasFree);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftCount) {
        field.Name = "leftCount";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftCount);
        oprot.WriteFieldEnd();
      }
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (Commodity _iter3 in Rewards)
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

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GachaInformation(");
      __sb.Append("HasFree: ");
      __sb.Append(HasFree);
      __sb.Append(",LeftCount: ");
      __sb.Append(LeftCount);
      __sb.Append(",Rewards: ");
      __sb.Append(Rewards);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class DiamondsInfo : TBase {
    private List<double> _rewardPercent;

    public List<double> RewardPercent {
      get {
        return _rewardPercent;
      }
      set {
        __isset.rewardPercent = true;
        this._rewardPercent = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool rewardPercent;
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
            if (field.Type == TType.List) {
              {
                RewardPercent = new List<double>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  double _elem2 = (double)0;
                  _elem2 = iprot.ReadDouble();
                  RewardPercent.Add(_elem2);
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
      TStruct struc = new TStruct("DiamondsInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (RewardPercent != null && __isset.rewardPercent) {
        field.Name = "rewardPercent";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Double, RewardPercent.Count));
          foreach (double _iter3 in RewardPercent)
          {
            oprot.WriteDouble(_iter3);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DiamondsInfo(");
      __sb.Append("RewardPercent: ");
      __sb.Append(RewardPercent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.Friend {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseBattleCompanion : TBase {
    private List<FriendInfo> _battleCompanions;

    public List<FriendInfo> BattleCompanions {
      get {
        return _battleCompanions;
      }
      set {
        __isset.battleCompanions = true;
        this._battleCompanions = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool battleCompanions;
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
                BattleCompanions = new List<FriendInfo>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  FriendInfo _elem2 = new FriendInfo();
                  _elem2 = new FriendInfo();
                  _elem2.Read(iprot);
                  BattleCompanions.Add(_elem2);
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
      TStruct struc = new TStruct("ResponseBattleCompanion");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (BattleCompanions != null && __isset.battleCompanions) {
        field.Name = "battleCompanions";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, BattleCompanions.Count));
          foreach (FriendInfo _iter3 in BattleCompanions)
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
      StringBuilder __sb = new StringBuilder("ResponseBattleCompanion(");
      __sb.Append("BattleCompanions: ");
      __sb.Append(BattleCompanions);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

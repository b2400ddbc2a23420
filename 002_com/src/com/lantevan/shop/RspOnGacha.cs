using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RspOnGacha : TBase {
    private bool _result;
    private int _index;
    private Commodity _reward;
    private int _gunUuid;
    private int _tickets;
    private int _leftCount;

    public bool Result {
      get {
        return _result;
      }
      set {
        __isset.result = true;
        this._result = value;
      }
    }

    public int Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }

    public Commodity Reward {
      get {
        return _reward;
      }
      set {
        __isset.reward = true;
        this._reward = value;
      }
    }

    public int GunUuid {
      get {
        return _gunUuid;
      }
      set {
        __isset.gunUuid = true;
        this._gunUuid = value;
      }
    }

    public int Tickets {
      get {
        return _tickets;
      }
      set {
        __isset.tickets = true;
        this._tickets = value;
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


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool result;
      public bool index;
      public bool reward;
      public bool gunUuid;
      public bool tickets;
      public bool leftCount;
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
            if (field.Type == TType.I32) {
              Index = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Reward = new Commodity();
              Reward.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              GunUuid = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Tickets = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              LeftCount = iprot.ReadI32();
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
      TStruct struc = new TStruct("RspOnGacha");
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
      if (__isset.index) {
        field.Name = "index";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Index);
        oprot.WriteFieldEnd();
      }
      if (Reward != null && __isset.reward) {
        field.Name = "reward";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Reward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunUuid) {
        field.Name = "gunUuid";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunUuid);
        oprot.WriteFieldEnd();
      }
      if (__isset.tickets) {
        field.Name = "tickets";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tickets);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftCount) {
        field.Name = "leftCount";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RspOnGacha(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(",Reward: ");
      __sb.Append(Reward== null ? "<null>" : Reward.ToString());
      __sb.Append(",GunUuid: ");
      __sb.Append(GunUuid);
      __sb.Append(",Tickets: ");
      __sb.Append(Tickets);
      __sb.Append(",LeftCount: ");
      __sb.Append(LeftCount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

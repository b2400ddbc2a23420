using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestFinishBattle : TBase {
    private int _userId;
    private int _taskId;
    private int _gainSoulStones;
    private int _gainCoins;
    private int _gainMaterialAmount;
    private int _killedZombieAmount;
    private bool _isPerfectFinish;
    private int _carryId;

    public int UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public int TaskId {
      get {
        return _taskId;
      }
      set {
        __isset.taskId = true;
        this._taskId = value;
      }
    }

    public int GainSoulStones {
      get {
        return _gainSoulStones;
      }
      set {
        __isset.gainSoulStones = true;
        this._gainSoulStones = value;
      }
    }

    public int GainCoins {
      get {
        return _gainCoins;
      }
      set {
        __isset.gainCoins = true;
        this._gainCoins = value;
      }
    }

    public int GainMaterialAmount {
      get {
        return _gainMaterialAmount;
      }
      set {
        __isset.gainMaterialAmount = true;
        this._gainMaterialAmount = value;
      }
    }

    public int KilledZombieAmount {
      get {
        return _killedZombieAmount;
      }
      set {
        __isset.killedZombieAmount = true;
        this._killedZombieAmount = value;
      }
    }

    public bool IsPerfectFinish {
      get {
        return _isPerfectFinish;
      }
      set {
        __isset.isPerfectFinish = true;
        this._isPerfectFinish = value;
      }
    }

    public int CarryId {
      get {
        return _carryId;
      }
      set {
        __isset.carryId = true;
        this._carryId = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userId;
      public bool taskId;
      public bool gainSoulStones;
      public bool gainCoins;
      public bool gainMaterialAmount;
      public bool killedZombieAmount;
      public bool isPerfectFinish;
      public bool carryId;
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
              TaskId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              GainSoulStones = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              GainCoins = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              GainMaterialAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              KilledZombieAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              IsPerfectFinish = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              CarryId = iprot.ReadI32();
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
      TStruct struc = new TStruct("RequestFinishBattle");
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
      if (__isset.taskId) {
        field.Name = "taskId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskId);
        oprot.WriteFieldEnd();
      }
      if (__isset.gainSoulStones) {
        field.Name = "gainSoulStones";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainSoulStones);
        oprot.WriteFieldEnd();
      }
      if (__isset.gainCoins) {
        field.Name = "gainCoins";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainCoins);
        oprot.WriteFieldEnd();
      }
      if (__isset.gainMaterialAmount) {
        field.Name = "gainMaterialAmount";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainMaterialAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.killedZombieAmount) {
        field.Name = "killedZombieAmount";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(KilledZombieAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.isPerfectFinish) {
        field.Name = "isPerfectFinish";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPerfectFinish);
        oprot.WriteFieldEnd();
      }
      if (__isset.carryId) {
        field.Name = "carryId";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarryId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestFinishBattle(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",TaskId: ");
      __sb.Append(TaskId);
      __sb.Append(",GainSoulStones: ");
      __sb.Append(GainSoulStones);
      __sb.Append(",GainCoins: ");
      __sb.Append(GainCoins);
      __sb.Append(",GainMaterialAmount: ");
      __sb.Append(GainMaterialAmount);
      __sb.Append(",KilledZombieAmount: ");
      __sb.Append(KilledZombieAmount);
      __sb.Append(",IsPerfectFinish: ");
      __sb.Append(IsPerfectFinish);
      __sb.Append(",CarryId: ");
      __sb.Append(CarryId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

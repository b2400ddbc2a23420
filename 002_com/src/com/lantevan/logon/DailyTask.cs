using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.logon {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class DailyTask : TBase {
    private short _taskID;
    private TaskType _type;
    private int _target;
    private int _gunType;
    private int _currValue;
    private int _targetValue;
    private int _rewardLevel;
    private bool _gotRewards;

    public short TaskID {
      get {
        return _taskID;
      }
      set {
        __isset.taskID = true;
        this._taskID = value;
      }
    }

    public TaskType Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Target {
      get {
        return _target;
      }
      set {
        __isset.target = true;
        this._target = value;
      }
    }

    public int GunType {
      get {
        return _gunType;
      }
      set {
        __isset.gunType = true;
        this._gunType = value;
      }
    }

    public int CurrValue {
      get {
        return _currValue;
      }
      set {
        __isset.currValue = true;
        this._currValue = value;
      }
    }

    public int TargetValue {
      get {
        return _targetValue;
      }
      set {
        __isset.targetValue = true;
        this._targetValue = value;
      }
    }

    public int RewardLevel {
      get {
        return _rewardLevel;
      }
      set {
        __isset.rewardLevel = true;
        this._rewardLevel = value;
      }
    }

    public bool GotRewards {
      get {
        return _gotRewards;
      }
      set {
        __isset.gotRewards = true;
        this._gotRewards = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool taskID;
      public bool type;
      public bool target;
      public bool gunType;
      public bool currValue;
      public bool targetValue;
      public bool rewardLevel;
      public bool gotRewards;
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
            if (field.Type == TType.I16) {
              TaskID = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Type = (TaskType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Target = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              GunType = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CurrValue = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              TargetValue = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              RewardLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              GotRewards = iprot.ReadBool();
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
      TStruct struc = new TStruct("DailyTask");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.taskID) {
        field.Name = "taskID";
        field.Type = TType.I16;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(TaskID);
        oprot.WriteFieldEnd();
      }
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.target) {
        field.Name = "target";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Target);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunType) {
        field.Name = "gunType";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunType);
        oprot.WriteFieldEnd();
      }
      if (__isset.currValue) {
        field.Name = "currValue";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetValue) {
        field.Name = "targetValue";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.rewardLevel) {
        field.Name = "rewardLevel";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RewardLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.gotRewards) {
        field.Name = "gotRewards";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(GotRewards);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DailyTask(");
      __sb.Append("TaskID: ");
      __sb.Append(TaskID);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Target: ");
      __sb.Append(Target);
      __sb.Append(",GunType: ");
      __sb.Append(GunType);
      __sb.Append(",CurrValue: ");
      __sb.Append(CurrValue);
      __sb.Append(",TargetValue: ");
      __sb.Append(TargetValue);
      __sb.Append(",RewardLevel: ");
      __sb.Append(RewardLevel);
      __sb.Append(",GotRewards: ");
      __sb.Append(GotRewards);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

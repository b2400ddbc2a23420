using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RspOnFinishBattle : TBase {
    private int _gainCoins;
    private int _gainExp;
    private int _upgradeStone;
    private List<GainMaterial> _gainMaterialList;
    private int _coinsAmount;
    private int _currExp;
    private int _currLevel;
    private int _currLevelNeedExp;
    private int _currLevelWp;
    private int _currRefulePoint;
    private bool _isLevelUp;
    private int _taskRewardId;
    private int _rewardAmount;
    private int _gunUuid;
    private int _soulStoneAmount;
    private List<com.lantevan.logon.ResponseUpdateDailyTaskStatus> _taskStatus;

    public int GainCoins {
      get {
        return _gainCoins;
      }
      set {
        __isset.gainCoins = true;
        this._gainCoins = value;
      }
    }

    public int GainExp {
      get {
        return _gainExp;
      }
      set {
        __isset.gainExp = true;
        this._gainExp = value;
      }
    }

    public int UpgradeStone {
      get {
        return _upgradeStone;
      }
      set {
        __isset.upgradeStone = true;
        this._upgradeStone = value;
      }
    }

    public List<GainMaterial> GainMaterialList {
      get {
        return _gainMaterialList;
      }
      set {
        __isset.gainMaterialList = true;
        this._gainMaterialList = value;
      }
    }

    public int CoinsAmount {
      get {
        return _coinsAmount;
      }
      set {
        __isset.coinsAmount = true;
        this._coinsAmount = value;
      }
    }

    public int CurrExp {
      get {
        return _currExp;
      }
      set {
        __isset.currExp = true;
        this._currExp = value;
      }
    }

    public int CurrLevel {
      get {
        return _currLevel;
      }
      set {
        __isset.currLevel = true;
        this._currLevel = value;
      }
    }

    public int CurrLevelNeedExp {
      get {
        return _currLevelNeedExp;
      }
      set {
        __isset.currLevelNeedExp = true;
        this._currLevelNeedExp = value;
      }
    }

    public int CurrLevelWp {
      get {
        return _currLevelWp;
      }
      set {
        __isset.currLevelWp = true;
        this._currLevelWp = value;
      }
    }

    public int CurrRefulePoint {
      get {
        return _currRefulePoint;
      }
      set {
        __isset.currRefulePoint = true;
        this._currRefulePoint = value;
      }
    }

    public bool IsLevelUp {
      get {
        return _isLevelUp;
      }
      set {
        __isset.isLevelUp = true;
        this._isLevelUp = value;
      }
    }

    public int TaskRewardId {
      get {
        return _taskRewardId;
      }
      set {
        __isset.taskRewardId = true;
        this._taskRewardId = value;
      }
    }

    public int RewardAmount {
      get {
        return _rewardAmount;
      }
      set {
        __isset.rewardAmount = true;
        this._rewardAmount = value;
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

    public int SoulStoneAmount {
      get {
        return _soulStoneAmount;
      }
      set {
        __isset.soulStoneAmount = true;
        this._soulStoneAmount = value;
      }
    }

    public List<com.lantevan.logon.ResponseUpdateDailyTaskStatus> TaskStatus {
      get {
        return _taskStatus;
      }
      set {
        __isset.taskStatus = true;
        this._taskStatus = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool gainCoins;
      public bool gainExp;
      public bool upgradeStone;
      public bool gainMaterialList;
      public bool coinsAmount;
      public bool currExp;
      public bool currLevel;
      public bool currLevelNeedExp;
      public bool currLevelWp;
      public bool currRefulePoint;
      public bool isLevelUp;
      public bool taskRewardId;
      public bool rewardAmount;
      public bool gunUuid;
      public bool soulStoneAmount;
      public bool taskStatus;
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
              GainCoins = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              GainExp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              UpgradeStone = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                GainMaterialList = new List<GainMaterial>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  GainMaterial _elem2 = new GainMaterial();
                  _elem2 = new GainMaterial();
                  _elem2.Read(iprot);
                  GainMaterialList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CoinsAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              CurrExp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              CurrLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              CurrLevelNeedExp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              CurrLevelWp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              CurrRefulePoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Bool) {
              IsLevelUp = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              TaskRewardId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              RewardAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              GunUuid = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              SoulStoneAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.List) {
              {
                TaskStatus = new List<com.lantevan.logon.ResponseUpdateDailyTaskStatus>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  com.lantevan.logon.ResponseUpdateDailyTaskStatus _elem5 = new com.lantevan.logon.ResponseUpdateDailyTaskStatus();
                  _elem5 = new com.lantevan.logon.ResponseUpdateDailyTaskStatus();
                  _elem5.Read(iprot);
                  TaskStatus.Add(_elem5);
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
      TStruct struc = new TStruct("RspOnFinishBattle");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.gainCoins) {
        field.Name = "gainCoins";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainCoins);
        oprot.WriteFieldEnd();
      }
      if (__isset.gainExp) {
        field.Name = "gainExp";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.upgradeStone) {
        field.Name = "upgradeStone";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UpgradeStone);
        oprot.WriteFieldEnd();
      }
      if (GainMaterialList != null && __isset.gainMaterialList) {
        field.Name = "gainMaterialList";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, GainMaterialList.Count));
          foreach (GainMaterial _iter6 in GainMaterialList)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.coinsAmount) {
        field.Name = "coinsAmount";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CoinsAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.currExp) {
        field.Name = "currExp";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.currLevel) {
        field.Name = "currLevel";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.currLevelNeedExp) {
        field.Name = "currLevelNeedExp";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrLevelNeedExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.currLevelWp) {
        field.Name = "currLevelWp";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrLevelWp);
        oprot.WriteFieldEnd();
      }
      if (__isset.currRefulePoint) {
        field.Name = "currRefulePoint";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrRefulePoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.isLevelUp) {
        field.Name = "isLevelUp";
        field.Type = TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsLevelUp);
        oprot.WriteFieldEnd();
      }
      if (__isset.taskRewardId) {
        field.Name = "taskRewardId";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskRewardId);
        oprot.WriteFieldEnd();
      }
      if (__isset.rewardAmount) {
        field.Name = "rewardAmount";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RewardAmount);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunUuid) {
        field.Name = "gunUuid";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunUuid);
        oprot.WriteFieldEnd();
      }
      if (__isset.soulStoneAmount) {
        field.Name = "soulStoneAmount";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SoulStoneAmount);
        oprot.WriteFieldEnd();
      }
      if (TaskStatus != null && __isset.taskStatus) {
        field.Name = "taskStatus";
        field.Type = TType.List;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TaskStatus.Count));
          foreach (com.lantevan.logon.ResponseUpdateDailyTaskStatus _iter7 in TaskStatus)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RspOnFinishBattle(");
      __sb.Append("GainCoins: ");
      __sb.Append(GainCoins);
      __sb.Append(",GainExp: ");
      __sb.Append(GainExp);
      __sb.Append(",UpgradeStone: ");
      __sb.Append(UpgradeStone);
      __sb.Append(",GainMaterialList: ");
      __sb.Append(GainMaterialList);
      __sb.Append(",CoinsAmount: ");
      __sb.Append(CoinsAmount);
      __sb.Append(",CurrExp: ");
      __sb.Append(CurrExp);
      __sb.Append(",CurrLevel: ");
      __sb.Append(CurrLevel);
      __sb.Append(",CurrLevelNeedExp: ");
      __sb.Append(CurrLevelNeedExp);
      __sb.Append(",CurrLevelWp: ");
      __sb.Append(CurrLevelWp);
      __sb.Append(",CurrRefulePoint: ");
      __sb.Append(CurrRefulePoint);
      __sb.Append(",IsLevelUp: ");
      __sb.Append(IsLevelUp);
      __sb.Append(",TaskRewardId: ");
      __sb.Append(TaskRewardId);
      __sb.Append(",RewardAmount: ");
      __sb.Append(RewardAmount);
      __sb.Append(",GunUuid: ");
      __sb.Append(GunUuid);
      __sb.Append(",SoulStoneAmount: ");
      __sb.Append(SoulStoneAmount);
      __sb.Append(",TaskStatus: ");
      __sb.Append(TaskStatus);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

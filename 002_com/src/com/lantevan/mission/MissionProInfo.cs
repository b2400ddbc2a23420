using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.mission {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class MissionProInfo : TBase {
    private Mission _mission;
    private int _halloweenUnlockedTaskId;
    private int _leftHalloweenCount;
    private Dictionary<int, int> _taskUnlockData;

    public Mission Mission {
      get {
        return _mission;
      }
      set {
        __isset.mission = true;
        this._mission = value;
      }
    }

    public int HalloweenUnlockedTaskId {
      get {
        return _halloweenUnlockedTaskId;
      }
      set {
        __isset.halloweenUnlockedTaskId = true;
        this._halloweenUnlockedTaskId = value;
      }
    }

    public int LeftHalloweenCount {
      get {
        return _leftHalloweenCount;
      }
      set {
        __isset.leftHalloweenCount = true;
        this._leftHalloweenCount = value;
      }
    }

    public Dictionary<int, int> TaskUnlockData {
      get {
        return _taskUnlockData;
      }
      set {
        __isset.taskUnlockData = true;
        this._taskUnlockData = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool mission;
      public bool halloweenUnlockedTaskId;
      public bool leftHalloweenCount;
      public bool taskUnlockData;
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
            if (field.Type == TType.Struct) {
              Mission = new Mission();
              Mission.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              HalloweenUnlockedTaskId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              LeftHalloweenCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                TaskUnlockData = new Dictionary<int, int>();
                TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  int _key2;
                  int _val3;
                  _key2 = iprot.ReadI32();
                  _val3 = iprot.ReadI32();
                  TaskUnlockData[_key2] = _val3;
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
      TStruct struc = new TStruct("MissionProInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Mission != null && __isset.mission) {
        field.Name = "mission";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Mission.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.halloweenUnlockedTaskId) {
        field.Name = "halloweenUnlockedTaskId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HalloweenUnlockedTaskId);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftHalloweenCount) {
        field.Name = "leftHalloweenCount";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftHalloweenCount);
        oprot.WriteFieldEnd();
      }
      if (TaskUnlockData != null && __isset.taskUnlockData) {
        field.Name = "taskUnlockData";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, TaskUnlockData.Count));
          foreach (int _iter4 in TaskUnlockData.Keys)
          {
            oprot.WriteI32(_iter4);
            oprot.WriteI32(TaskUnlockData[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionProInfo(");
      __sb.Append("Mission: ");
      __sb.Append(Mission== null ? "<null>" : Mission.ToString());
      __sb.Append(",HalloweenUnlockedTaskId: ");
      __sb.Append(HalloweenUnlockedTaskId);
      __sb.Append(",LeftHalloweenCount: ");
      __sb.Append(LeftHalloweenCount);
      __sb.Append(",TaskUnlockData: ");
      __sb.Append(TaskUnlockData);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

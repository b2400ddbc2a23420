using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestBeginBattle : TBase {
    private int _userId;
    private MissionType _missionType;
    private int _taskId;
    private int _friendId;

    public int UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public MissionType MissionType {
      get {
        return _missionType;
      }
      set {
        __isset.missionType = true;
        this._missionType = value;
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

    public int FriendId {
      get {
        return _friendId;
      }
      set {
        __isset.friendId = true;
        this._friendId = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userId;
      public bool missionType;
      public bool taskId;
      public bool friendId;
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
              MissionType = (MissionType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TaskId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              FriendId = iprot.ReadI32();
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
      TStruct struc = new TStruct("RequestBeginBattle");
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
      if (__isset.missionType) {
        field.Name = "missionType";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)MissionType);
        oprot.WriteFieldEnd();
      }
      if (__isset.taskId) {
        field.Name = "taskId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskId);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendId) {
        field.Name = "friendId";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FriendId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestBeginBattle(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",MissionType: ");
      __sb.Append(MissionType);
      __sb.Append(",TaskId: ");
      __sb.Append(TaskId);
      __sb.Append(",FriendId: ");
      __sb.Append(FriendId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.logon {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestUpdateDailyTaskStatus : TBase {
    private short _taskID;
    private int _incValue;

    public short TaskID {
      get {
        return _taskID;
      }
      set {
        __isset.taskID = true;
        this._taskID = value;
      }
    }

    public int IncValue {
      get {
        return _incValue;
      }
      set {
        __isset.incValue = true;
        this._incValue = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool taskID;
      public bool incValue;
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
              IncValue = iprot.ReadI32();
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
      TStruct struc = new TStruct("RequestUpdateDailyTaskStatus");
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
      if (__isset.incValue) {
        field.Name = "incValue";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(IncValue);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestUpdateDailyTaskStatus(");
      __sb.Append("TaskID: ");
      __sb.Append(TaskID);
      __sb.Append(",IncValue: ");
      __sb.Append(IncValue);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.logon {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseUpdateDailyTaskStatus : TBase {
    private short _taskID;
    private int _currValue;

    public short TaskID {
      get {
        return _taskID;
      }
      set {
        __isset.taskID = true;
        this._taskID = value;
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


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool taskID;
      public bool currValue;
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
              CurrValue = iprot.ReadI32();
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
      TStruct struc = new TStruct("ResponseUpdateDailyTaskStatus");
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
      if (__isset.currValue) {
        field.Name = "currValue";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrValue);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseUpdateDailyTaskStatus(");
      __sb.Append("TaskID: ");
      __sb.Append(TaskID);
      __sb.Append(",CurrValue: ");
      __sb.Append(CurrValue);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

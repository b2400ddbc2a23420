using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ZResponseDailyTask : TBase {
    private List<com.lantevan.logon.DailyTask> _dailyTaskList;

    public List<com.lantevan.logon.DailyTask> DailyTaskList {
      get {
        return _dailyTaskList;
      }
      set {
        __isset.dailyTaskList = true;
        this._dailyTaskList = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool dailyTaskList;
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
                DailyTaskList = new List<com.lantevan.logon.DailyTask>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  com.lantevan.logon.DailyTask _elem2 = new com.lantevan.logon.DailyTask();
                  _elem2 = new com.lantevan.logon.DailyTask();
                  _elem2.Read(iprot);
                  DailyTaskList.Add(_elem2);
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
      TStruct struc = new TStruct("ZResponseDailyTask");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (DailyTaskList != null && __isset.dailyTaskList) {
        field.Name = "dailyTaskList";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, DailyTaskList.Count));
          foreach (com.lantevan.logon.DailyTask _iter3 in DailyTaskList)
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
      StringBuilder __sb = new StringBuilder("ZResponseDailyTask(");
      __sb.Append("DailyTaskList: ");
      __sb.Append(DailyTaskList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

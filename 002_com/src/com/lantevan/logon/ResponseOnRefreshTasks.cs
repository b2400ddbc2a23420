using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.logon {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseOnRefreshTasks : TBase {
    private List<DailyTask> _dailyTaskList;
    private int _diamondAmount;

    public List<DailyTask> DailyTaskList {
      get {
        return _dailyTaskList;
      }
      set {
        __isset.dailyTaskList = true;
        this._dailyTaskList = value;
      }
    }

    public int DiamondAmount {
      get {
        return _diamondAmount;
      }
      set {
        __isset.diamondAmount = true;
        this._diamondAmount = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool dailyTaskList;
      public bool diamondAmount;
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
                DailyTaskList = new List<DailyTask>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  DailyTask _elem2 = new DailyTask();
                  _elem2 = new DailyTask();
                  _elem2.Read(iprot);
                  DailyTaskList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              DiamondAmount = iprot.ReadI32();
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
      TStruct struc = new TStruct("ResponseOnRefreshTasks");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (DailyTaskList != null && __isset.dailyTaskList) {
        field.Name = "dailyTaskList";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, DailyTaskList.Count));
          foreach (DailyTask _iter3 in DailyTaskList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.diamondAmount) {
        field.Name = "diamondAmount";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DiamondAmount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseOnRefreshTasks(");
      __sb.Append("DailyTaskList: ");
      __sb.Append(DailyTaskList);
      __sb.Append(",DiamondAmount: ");
      __sb.Append(DiamondAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

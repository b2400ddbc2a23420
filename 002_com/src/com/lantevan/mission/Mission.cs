using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.mission {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Mission : TBase {
    private int _series;
    private int _chapter;
    private int _taskIndex;

    public int Series {
      get {
        return _series;
      }
      set {
        __isset.series = true;
        this._series = value;
      }
    }

    public int Chapter {
      get {
        return _chapter;
      }
      set {
        __isset.chapter = true;
        this._chapter = value;
      }
    }

    public int TaskIndex {
      get {
        return _taskIndex;
      }
      set {
        __isset.taskIndex = true;
        this._taskIndex = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool series;
      public bool chapter;
      public bool taskIndex;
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
              Series = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Chapter = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TaskIndex = iprot.ReadI32();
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
      TStruct struc = new TStruct("Mission");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.series) {
        field.Name = "series";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Series);
        oprot.WriteFieldEnd();
      }
      if (__isset.chapter) {
        field.Name = "chapter";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Chapter);
        oprot.WriteFieldEnd();
      }
      if (__isset.taskIndex) {
        field.Name = "taskIndex";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaskIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Mission(");
      __sb.Append("Series: ");
      __sb.Append(Series);
      __sb.Append(",Chapter: ");
      __sb.Append(Chapter);
      __sb.Append(",TaskIndex: ");
      __sb.Append(TaskIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseUpdateWP : TBase {
    private int _warPoint;
    private int _leftRefreshTime;

    public int WarPoint {
      get {
        return _warPoint;
      }
      set {
        __isset.warPoint = true;
        this._warPoint = value;
      }
    }

    public int LeftRefreshTime {
      get {
        return _leftRefreshTime;
      }
      set {
        __isset.leftRefreshTime = true;
        this._leftRefreshTime = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool warPoint;
      public bool leftRefreshTime;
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
              WarPoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              LeftRefreshTime = iprot.ReadI32();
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
      TStruct struc = new TStruct("ResponseUpdateWP");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.warPoint) {
        field.Name = "warPoint";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WarPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftRefreshTime) {
        field.Name = "leftRefreshTime";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftRefreshTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseUpdateWP(");
      __sb.Append("WarPoint: ");
      __sb.Append(WarPoint);
      __sb.Append(",LeftRefreshTime: ");
      __sb.Append(LeftRefreshTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

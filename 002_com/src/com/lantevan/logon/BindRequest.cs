using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.logon {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class BindRequest : TBase {
    private string _guid;
    private string _bindId;
    private BindType _bindType;

    public string Guid {
      get {
        return _guid;
      }
      set {
        __isset.guid = true;
        this._guid = value;
      }
    }

    public string BindId {
      get {
        return _bindId;
      }
      set {
        __isset.bindId = true;
        this._bindId = value;
      }
    }

    public BindType BindType {
      get {
        return _bindType;
      }
      set {
        __isset.bindType = true;
        this._bindType = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool guid;
      public bool bindId;
      public bool bindType;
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
            if (field.Type == TType.String) {
              Guid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              BindId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              BindType = (BindType)iprot.ReadI32();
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
      TStruct struc = new TStruct("BindRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Guid != null && __isset.guid) {
        field.Name = "guid";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guid);
        oprot.WriteFieldEnd();
      }
      if (BindId != null && __isset.bindId) {
        field.Name = "bindId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BindId);
        oprot.WriteFieldEnd();
      }
      if (__isset.bindType) {
        field.Name = "bindType";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BindType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BindRequest(");
      __sb.Append("Guid: ");
      __sb.Append(Guid);
      __sb.Append(",BindId: ");
      __sb.Append(BindId);
      __sb.Append(",BindType: ");
      __sb.Append(BindType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

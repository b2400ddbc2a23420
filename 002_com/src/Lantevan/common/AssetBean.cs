using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace Lantevan.common {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AssetBean : TBase {
    private string _URL;
    private int _size;

    public string URL {
      get {
        return _URL;
      }
      set {
        __isset.URL = true;
        this._URL = value;
      }
    }

    public int Size {
      get {
        return _size;
      }
      set {
        __isset.size = true;
        this._size = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool URL;
      public bool size;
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
              URL = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Size = iprot.ReadI32();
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
      TStruct struc = new TStruct("AssetBean");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (URL != null && __isset.URL) {
        field.Name = "URL";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(URL);
        oprot.WriteFieldEnd();
      }
      if (__isset.size) {
        field.Name = "size";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Size);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AssetBean(");
      __sb.Append("URL: ");
      __sb.Append(URL);
      __sb.Append(",Size: ");
      __sb.Append(Size);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

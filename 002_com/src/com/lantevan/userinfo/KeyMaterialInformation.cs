using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class KeyMaterialInformation : TBase {
    private int _materialId;

    public int MaterialId {
      get {
        return _materialId;
      }
      set {
        __isset.materialId = true;
        this._materialId = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool materialId;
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
              MaterialId = iprot.ReadI32();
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
      TStruct struc = new TStruct("KeyMaterialInformation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.materialId) {
        field.Name = "materialId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaterialId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("KeyMaterialInformation(");
      __sb.Append("MaterialId: ");
      __sb.Append(MaterialId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

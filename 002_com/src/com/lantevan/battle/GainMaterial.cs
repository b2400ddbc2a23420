using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.battle {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class GainMaterial : TBase {
    private int _materialId;
    private int _amount;

    public int MaterialId {
      get {
        return _materialId;
      }
      set {
        __isset.materialId = true;
        this._materialId = value;
      }
    }

    public int Amount {
      get {
        return _amount;
      }
      set {
        __isset.amount = true;
        this._amount = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool materialId;
      public bool amount;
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
          case 2:
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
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
      TStruct struc = new TStruct("GainMaterial");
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
      if (__isset.amount) {
        field.Name = "amount";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Amount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GainMaterial(");
      __sb.Append("MaterialId: ");
      __sb.Append(MaterialId);
      __sb.Append(",Amount: ");
      __sb.Append(Amount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

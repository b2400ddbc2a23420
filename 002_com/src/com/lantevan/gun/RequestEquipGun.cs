using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.gun {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestEquipGun : TBase {
    private int _gunUid;
    private GunFamily _index;

    public int GunUid {
      get {
        return _gunUid;
      }
      set {
        __isset.gunUid = true;
        this._gunUid = value;
      }
    }

    public GunFamily Index {
      get {
        return _index;
      }
      set {
        __isset.index = true;
        this._index = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool gunUid;
      public bool index;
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
              GunUid = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Index = (GunFamily)iprot.ReadI32();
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
      TStruct struc = new TStruct("RequestEquipGun");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.gunUid) {
        field.Name = "gunUid";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunUid);
        oprot.WriteFieldEnd();
      }
      if (__isset.index) {
        field.Name = "index";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Index);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestEquipGun(");
      __sb.Append("GunUid: ");
      __sb.Append(GunUid);
      __sb.Append(",Index: ");
      __sb.Append(Index);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

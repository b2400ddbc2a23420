using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.device {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseResearchDevice : TBase {
    private com.lantevan.userinfo.UserStatus _status;
    private List<com.lantevan.userinfo.DeviceInformation> _devices;
    private List<com.lantevan.userinfo.NormalMaterialInformation> _normalMaterial;

    public com.lantevan.userinfo.UserStatus Status {
      get {
        return _status;
      }
      set {
        __isset.status = true;
        this._status = value;
      }
    }

    public List<com.lantevan.userinfo.DeviceInformation> Devices {
      get {
        return _devices;
      }
      set {
        __isset.devices = true;
        this._devices = value;
      }
    }

    public List<com.lantevan.userinfo.NormalMaterialInformation> NormalMaterial {
      get {
        return _normalMaterial;
      }
      set {
        __isset.normalMaterial = true;
        this._normalMaterial = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool status;
      public bool devices;
      public bool normalMaterial;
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
            if (field.Type == TType.Struct) {
              Status = new com.lantevan.userinfo.UserStatus();
              Status.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                Devices = new List<com.lantevan.userinfo.DeviceInformation>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  com.lantevan.userinfo.DeviceInformation _elem2 = new com.lantevan.userinfo.DeviceInformation();
                  _elem2 = new com.lantevan.userinfo.DeviceInformation();
                  _elem2.Read(iprot);
                  Devices.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                NormalMaterial = new List<com.lantevan.userinfo.NormalMaterialInformation>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  com.lantevan.userinfo.NormalMaterialInformation _elem5 = new com.lantevan.userinfo.NormalMaterialInformation();
                  _elem5 = new com.lantevan.userinfo.NormalMaterialInformation();
                  _elem5.Read(iprot);
                  NormalMaterial.Add(_elem5);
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
      TStruct struc = new TStruct("ResponseResearchDevice");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Status != null && __isset.status) {
        field.Name = "status";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Status.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Devices != null && __isset.devices) {
        field.Name = "devices";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Devices.Count));
          foreach (com.lantevan.userinfo.DeviceInformation _iter6 in Devices)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NormalMaterial != null && __isset.normalMaterial) {
        field.Name = "normalMaterial";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, NormalMaterial.Count));
          foreach (com.lantevan.userinfo.NormalMaterialInformation _iter7 in NormalMaterial)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseResearchDevice(");
      __sb.Append("Status: ");
      __sb.Append(Status== null ? "<null>" : Status.ToString());
      __sb.Append(",Devices: ");
      __sb.Append(Devices);
      __sb.Append(",NormalMaterial: ");
      __sb.Append(NormalMaterial);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

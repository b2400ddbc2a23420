using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.device {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseUpgradeDevice : TBase {
    private com.lantevan.userinfo.UserStatus _status;
    private List<com.lantevan.userinfo.DeviceInformation> _devices;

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


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool status;
      public bool devices;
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ResponseUpgradeDevice");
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
          foreach (com.lantevan.userinfo.DeviceInformation _iter3 in Devices)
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
      StringBuilder __sb = new StringBuilder("ResponseUpgradeDevice(");
      __sb.Append("Status: ");
      __sb.Append(Status== null ? "<null>" : Status.ToString());
      __sb.Append(",Devices: ");
      __sb.Append(Devices);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class DeviceInformation : TBase {
    private int _deviceId;
    private int _researchLevel;
    private Dictionary<int, int> _upgradeLevels;

    public int DeviceId {
      get {
        return _deviceId;
      }
      set {
        __isset.deviceId = true;
        this._deviceId = value;
      }
    }

    public int ResearchLevel {
      get {
        return _researchLevel;
      }
      set {
        __isset.researchLevel = true;
        this._researchLevel = value;
      }
    }

    public Dictionary<int, int> UpgradeLevels {
      get {
        return _upgradeLevels;
      }
      set {
        __isset.upgradeLevels = true;
        this._upgradeLevels = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool deviceId;
      public bool researchLevel;
      public bool upgradeLevels;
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
              DeviceId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ResearchLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Map) {
              {
                UpgradeLevels = new Dictionary<int, int>();
                TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  int _key2;
                  int _val3;
                  _key2 = iprot.ReadI32();
                  _val3 = iprot.ReadI32();
                  UpgradeLevels[_key2] = _val3;
                }
                iprot.ReadMapEnd();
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
      TStruct struc = new TStruct("DeviceInformation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.deviceId) {
        field.Name = "deviceId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DeviceId);
        oprot.WriteFieldEnd();
      }
      if (__isset.researchLevel) {
        field.Name = "researchLevel";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ResearchLevel);
        oprot.WriteFieldEnd();
      }
      if (UpgradeLevels != null && __isset.upgradeLevels) {
        field.Name = "upgradeLevels";
        field.Type = TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, UpgradeLevels.Count));
          foreach (int _iter4 in UpgradeLevels.Keys)
          {
            oprot.WriteI32(_iter4);
            oprot.WriteI32(UpgradeLevels[_iter4]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DeviceInformation(");
      __sb.Append("DeviceId: ");
      __sb.Append(DeviceId);
      __sb.Append(",ResearchLevel: ");
      __sb.Append(ResearchLevel);
      __sb.Append(",UpgradeLevels: ");
      __sb.Append(UpgradeLevels);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace Lantevan.common {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AssetVersionInfo : TBase {
    private Dictionary<string, AssetBean> _assetMap;

    public Dictionary<string, AssetBean> AssetMap {
      get {
        return _assetMap;
      }
      set {
        __isset.assetMap = true;
        this._assetMap = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool assetMap;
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
            if (field.Type == TType.Map) {
              {
                AssetMap = new Dictionary<string, AssetBean>();
                TMap _map0 = iprot.ReadMapBegin();
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  string _key2;
                  AssetBean _val3;
                  _key2 = iprot.ReadString();
                  _val3 = new AssetBean();
                  _val3.Read(iprot);
                  AssetMap[_key2] = _val3;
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
      TStruct struc = new TStruct("AssetVersionInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (AssetMap != null && __isset.assetMap) {
        field.Name = "assetMap";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, AssetMap.Count));
          foreach (string _iter4 in AssetMap.Keys)
          {
            oprot.WriteString(_iter4);
            AssetMap[_iter4].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AssetVersionInfo(");
      __sb.Append("AssetMap: ");
      __sb.Append(AssetMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

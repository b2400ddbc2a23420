using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ShopInformation : TBase {
    private List<Commodity> _commodityList;
    private int _refreshTimeLeft;

    public List<Commodity> CommodityList {
      get {
        return _commodityList;
      }
      set {
        __isset.commodityList = true;
        this._commodityList = value;
      }
    }

    public int RefreshTimeLeft {
      get {
        return _refreshTimeLeft;
      }
      set {
        __isset.refreshTimeLeft = true;
        this._refreshTimeLeft = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool commodityList;
      public bool refreshTimeLeft;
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
            if (field.Type == TType.List) {
              {
                CommodityList = new List<Commodity>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  Commodity _elem2 = new Commodity();
                  _elem2 = new Commodity();
                  _elem2.Read(iprot);
                  CommodityList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              RefreshTimeLeft = iprot.ReadI32();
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
      TStruct struc = new TStruct("ShopInformation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (CommodityList != null && __isset.commodityList) {
        field.Name = "commodityList";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, CommodityList.Count));
          foreach (Commodity _iter3 in CommodityList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.refreshTimeLeft) {
        field.Name = "refreshTimeLeft";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefreshTimeLeft);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ShopInformation(");
      __sb.Append("CommodityList: ");
      __sb.Append(CommodityList);
      __sb.Append(",RefreshTimeLeft: ");
      __sb.Append(RefreshTimeLeft);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

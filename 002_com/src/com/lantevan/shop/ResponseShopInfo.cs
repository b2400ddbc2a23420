using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseShopInfo : TBase {
    private ShopInformation _shopInfo;
    private GachaInformation _gachaInfo;
    private DiamondsInfo _diamondsInfo;

    public ShopInformation ShopInfo {
      get {
        return _shopInfo;
      }
      set {
        __isset.shopInfo = true;
        this._shopInfo = value;
      }
    }

    public GachaInformation GachaInfo {
      get {
        return _gachaInfo;
      }
      set {
        __isset.gachaInfo = true;
        this._gachaInfo = value;
      }
    }

    public DiamondsInfo DiamondsInfo {
      get {
        return _diamondsInfo;
      }
      set {
        __isset.diamondsInfo = true;
        this._diamondsInfo = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool shopInfo;
      public bool gachaInfo;
      public bool diamondsInfo;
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
              ShopInfo = new ShopInformation();
              ShopInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              GachaInfo = new GachaInformation();
              GachaInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              DiamondsInfo = new DiamondsInfo();
              DiamondsInfo.Read(iprot);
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
      TStruct struc = new TStruct("ResponseShopInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (ShopInfo != null && __isset.shopInfo) {
        field.Name = "shopInfo";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        ShopInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GachaInfo != null && __isset.gachaInfo) {
        field.Name = "gachaInfo";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        GachaInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (DiamondsInfo != null && __isset.diamondsInfo) {
        field.Name = "diamondsInfo";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        DiamondsInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseShopInfo(");
      __sb.Append("ShopInfo: ");
      __sb.Append(ShopInfo== null ? "<null>" : ShopInfo.ToString());
      __sb.Append(",GachaInfo: ");
      __sb.Append(GachaInfo== null ? "<null>" : GachaInfo.ToString());
      __sb.Append(",DiamondsInfo: ");
      __sb.Append(DiamondsInfo== null ? "<null>" : DiamondsInfo.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

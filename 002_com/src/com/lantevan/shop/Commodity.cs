using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Commodity : TBase {
    private int _id;
    private int _subId;
    private CommodityType _commodityType;
    private int _amount;
    private CostType _costType;
    private int _price;
    private double _discount;
    private bool _isRecommend;
    private bool _soldOut;
    private int _gunUid;

    public int Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public int SubId {
      get {
        return _subId;
      }
      set {
        __isset.subId = true;
        this._subId = value;
      }
    }

    public CommodityType CommodityType {
      get {
        return _commodityType;
      }
      set {
        __isset.commodityType = true;
        this._commodityType = value;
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

    public CostType CostType {
      get {
        return _costType;
      }
      set {
        __isset.costType = true;
        this._costType = value;
      }
    }

    public int Price {
      get {
        return _price;
      }
      set {
        __isset.price = true;
        this._price = value;
      }
    }

    public double Discount {
      get {
        return _discount;
      }
      set {
        __isset.discount = true;
        this._discount = value;
      }
    }

    public bool IsRecommend {
      get {
        return _isRecommend;
      }
      set {
        __isset.isRecommend = true;
        this._isRecommend = value;
      }
    }

    public bool SoldOut {
      get {
        return _soldOut;
      }
      set {
        __isset.soldOut = true;
        this._soldOut = value;
      }
    }

    public int GunUid {
      get {
        return _gunUid;
      }
      set {
        __isset.gunUid = true;
        this._gunUid = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool id;
      public bool subId;
      public bool commodityType;
      public bool amount;
      public bool costType;
      public bool price;
      public bool discount;
      public bool isRecommend;
      public bool soldOut;
      public bool gunUid;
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
              Id = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              SubId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CommodityType = (CommodityType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CostType = (CostType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              Price = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Double) {
              Discount = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              IsRecommend = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              SoldOut = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              GunUid = iprot.ReadI32();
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
      TStruct struc = new TStruct("Commodity");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.id) {
        field.Name = "id";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.subId) {
        field.Name = "subId";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SubId);
        oprot.WriteFieldEnd();
      }
      if (__isset.commodityType) {
        field.Name = "commodityType";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)CommodityType);
        oprot.WriteFieldEnd();
      }
      if (__isset.amount) {
        field.Name = "amount";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.costType) {
        field.Name = "costType";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)CostType);
        oprot.WriteFieldEnd();
      }
      if (__isset.price) {
        field.Name = "price";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Price);
        oprot.WriteFieldEnd();
      }
      if (__isset.discount) {
        field.Name = "discount";
        field.Type = TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Discount);
        oprot.WriteFieldEnd();
      }
      if (__isset.isRecommend) {
        field.Name = "isRecommend";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsRecommend);
        oprot.WriteFieldEnd();
      }
      if (__isset.soldOut) {
        field.Name = "soldOut";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(SoldOut);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunUid) {
        field.Name = "gunUid";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunUid);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Commodity(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",SubId: ");
      __sb.Append(SubId);
      __sb.Append(",CommodityType: ");
      __sb.Append(CommodityType);
      __sb.Append(",Amount: ");
      __sb.Append(Amount);
      __sb.Append(",CostType: ");
      __sb.Append(CostType);
      __sb.Append(",Price: ");
      __sb.Append(Price);
      __sb.Append(",Discount: ");
      __sb.Append(Discount);
      __sb.Append(",IsRecommend: ");
      __sb.Append(IsRecommend);
      __sb.Append(",SoldOut: ");
      __sb.Append(SoldOut);
      __sb.Append(",GunUid: ");
      __sb.Append(GunUid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

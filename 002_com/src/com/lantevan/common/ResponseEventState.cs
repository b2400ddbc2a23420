using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.common {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseEventState : TBase {
    private bool _shopRefresh;
    private double _gemsDiscount;
    private bool _hasFreeTicket;
    private int _carryCount;
    private int _friendPoint;
    private int _giftCount;

    public bool ShopRefresh {
      get {
        return _shopRefresh;
      }
      set {
        __isset.shopRefresh = true;
        this._shopRefresh = value;
      }
    }

    public double GemsDiscount {
      get {
        return _gemsDiscount;
      }
      set {
        __isset.gemsDiscount = true;
        this._gemsDiscount = value;
      }
    }

    public bool HasFreeTicket {
      get {
        return _hasFreeTicket;
      }
      set {
        __isset.hasFreeTicket = true;
        this._hasFreeTicket = value;
      }
    }

    public int CarryCount {
      get {
        return _carryCount;
      }
      set {
        __isset.carryCount = true;
        this._carryCount = value;
      }
    }

    public int FriendPoint {
      get {
        return _friendPoint;
      }
      set {
        __isset.friendPoint = true;
        this._friendPoint = value;
      }
    }

    public int GiftCount {
      get {
        return _giftCount;
      }
      set {
        __isset.giftCount = true;
        this._giftCount = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool shopRefresh;
      public bool gemsDiscount;
      public bool hasFreeTicket;
      public bool carryCount;
      public bool friendPoint;
      public bool giftCount;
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
            if (field.Type == TType.Bool) {
              ShopRefresh = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Double) {
              GemsDiscount = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              HasFreeTicket = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              CarryCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              FriendPoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              GiftCount = iprot.ReadI32();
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
      TStruct struc = new TStruct("ResponseEventState");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.shopRefresh) {
        field.Name = "shopRefresh";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ShopRefresh);
        oprot.WriteFieldEnd();
      }
      if (__isset.gemsDiscount) {
        field.Name = "gemsDiscount";
        field.Type = TType.Double;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(GemsDiscount);
        oprot.WriteFieldEnd();
      }
      if (__isset.hasFreeTicket) {
        field.Name = "hasFreeTicket";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasFreeTicket);
        oprot.WriteFieldEnd();
      }
      if (__isset.carryCount) {
        field.Name = "carryCount";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CarryCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendPoint) {
        field.Name = "friendPoint";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FriendPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.giftCount) {
        field.Name = "giftCount";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GiftCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseEventState(");
      __sb.Append("ShopRefresh: ");
      __sb.Append(ShopRefresh);
      __sb.Append(",GemsDiscount: ");
      __sb.Append(GemsDiscount);
      __sb.Append(",HasFreeTicket: ");
      __sb.Append(HasFreeTicket);
      __sb.Append(",CarryCount: ");
      __sb.Append(CarryCount);
      __sb.Append(",FriendPoint: ");
      __sb.Append(FriendPoint);
      __sb.Append(",GiftCount: ");
      __sb.Append(GiftCount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

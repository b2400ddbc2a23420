using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.winGift {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class GiftItem : TBase {
    private string _giftId;
    private string _senderName;
    private string _description;
    private com.lantevan.shop.Commodity _commodity;

    public string GiftId {
      get {
        return _giftId;
      }
      set {
        __isset.giftId = true;
        this._giftId = value;
      }
    }

    public string SenderName {
      get {
        return _senderName;
      }
      set {
        __isset.senderName = true;
        this._senderName = value;
      }
    }

    public string Description {
      get {
        return _description;
      }
      set {
        __isset.description = true;
        this._description = value;
      }
    }

    public com.lantevan.shop.Commodity Commodity {
      get {
        return _commodity;
      }
      set {
        __isset.commodity = true;
        this._commodity = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool giftId;
      public bool senderName;
      public bool description;
      public bool commodity;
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
            if (field.Type == TType.String) {
              GiftId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              SenderName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Description = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Commodity = new com.lantevan.shop.Commodity();
              Commodity.Read(iprot);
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
      TStruct struc = new TStruct("GiftItem");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (GiftId != null && __isset.giftId) {
        field.Name = "giftId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GiftId);
        oprot.WriteFieldEnd();
      }
      if (SenderName != null && __isset.senderName) {
        field.Name = "senderName";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SenderName);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (Commodity != null && __isset.commodity) {
        field.Name = "commodity";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Commodity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GiftItem(");
      __sb.Append("GiftId: ");
      __sb.Append(GiftId);
      __sb.Append(",SenderName: ");
      __sb.Append(SenderName);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(",Commodity: ");
      __sb.Append(Commodity== null ? "<null>" : Commodity.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

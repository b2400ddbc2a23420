using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.winGift {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RspGetGift : TBase {
    private List<GiftItem> _giftList;

    public List<GiftItem> GiftList {
      get {
        return _giftList;
      }
      set {
        __isset.giftList = true;
        this._giftList = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool giftList;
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
                GiftList = new List<GiftItem>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  GiftItem _elem2 = new GiftItem();
                  _elem2 = new GiftItem();
                  _elem2.Read(iprot);
                  GiftList.Add(_elem2);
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
      TStruct struc = new TStruct("RspGetGift");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (GiftList != null && __isset.giftList) {
        field.Name = "giftList";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, GiftList.Count));
          foreach (GiftItem _iter3 in GiftList)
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
      StringBuilder __sb = new StringBuilder("RspGetGift(");
      __sb.Append("GiftList: ");
      __sb.Append(GiftList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

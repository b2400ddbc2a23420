using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.iap {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestVerifyIAP : TBase {
    private int _uid;
    private BillingType _billingType;
    private List<VerifyPara> _paraList;
    private bool _isBuy;

    public int Uid {
      get {
        return _uid;
      }
      set {
        __isset.uid = true;
        this._uid = value;
      }
    }

    public BillingType BillingType {
      get {
        return _billingType;
      }
      set {
        __isset.billingType = true;
        this._billingType = value;
      }
    }

    public List<VerifyPara> ParaList {
      get {
        return _paraList;
      }
      set {
        __isset.paraList = true;
        this._paraList = value;
      }
    }

    public bool IsBuy {
      get {
        return _isBuy;
      }
      set {
        __isset.isBuy = true;
        this._isBuy = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool uid;
      public bool billingType;
      public bool paraList;
      public bool isBuy;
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
              Uid = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              BillingType = (BillingType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                ParaList = new List<VerifyPara>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  VerifyPara _elem2 = new VerifyPara();
                  _elem2 = new VerifyPara();
                  _elem2.Read(iprot);
                  ParaList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              IsBuy = iprot.ReadBool();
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
      TStruct struc = new TStruct("RequestVerifyIAP");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.uid) {
        field.Name = "uid";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Uid);
        oprot.WriteFieldEnd();
      }
      if (__isset.billingType) {
        field.Name = "billingType";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BillingType);
        oprot.WriteFieldEnd();
      }
      if (ParaList != null && __isset.paraList) {
        field.Name = "paraList";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ParaList.Count));
          foreach (VerifyPara _iter3 in ParaList)
          {
            _iter3.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.isBuy) {
        field.Name = "isBuy";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsBuy);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestVerifyIAP(");
      __sb.Append("Uid: ");
      __sb.Append(Uid);
      __sb.Append(",BillingType: ");
      __sb.Append(BillingType);
      __sb.Append(",ParaList: ");
      __sb.Append(ParaList);
      __sb.Append(",IsBuy: ");
      __sb.Append(IsBuy);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.iap {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class VRequestVerifyAmazonIAB : TBase {
    private int _uid;
    private List<VVerifyAmazon> _paraList;

    public int Uid {
      get {
        return _uid;
      }
      set {
        __isset.uid = true;
        this._uid = value;
      }
    }

    public List<VVerifyAmazon> ParaList {
      get {
        return _paraList;
      }
      set {
        __isset.paraList = true;
        this._paraList = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool uid;
      public bool paraList;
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
            if (field.Type == TType.List) {
              {
                ParaList = new List<VVerifyAmazon>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  VVerifyAmazon _elem2 = new VVerifyAmazon();
                  _elem2 = new VVerifyAmazon();
                  _elem2.Read(iprot);
                  ParaList.Add(_elem2);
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
      TStruct struc = new TStruct("VRequestVerifyAmazonIAB");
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
      if (ParaList != null && __isset.paraList) {
        field.Name = "paraList";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ParaList.Count));
          foreach (VVerifyAmazon _iter3 in ParaList)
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
      StringBuilder __sb = new StringBuilder("VRequestVerifyAmazonIAB(");
      __sb.Append("Uid: ");
      __sb.Append(Uid);
      __sb.Append(",ParaList: ");
      __sb.Append(ParaList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

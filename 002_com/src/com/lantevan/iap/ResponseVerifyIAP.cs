using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.iap {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseVerifyIAP : TBase {
    private List<VerifyResult> _resultList;
    private com.lantevan.userinfo.UserStatus _userStatus;
    private List<int> _guns;

    public List<VerifyResult> ResultList {
      get {
        return _resultList;
      }
      set {
        __isset.resultList = true;
        this._resultList = value;
      }
    }

    public com.lantevan.userinfo.UserStatus UserStatus {
      get {
        return _userStatus;
      }
      set {
        __isset.userStatus = true;
        this._userStatus = value;
      }
    }

    public List<int> Guns {
      get {
        return _guns;
      }
      set {
        __isset.guns = true;
        this._guns = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool resultList;
      public bool userStatus;
      public bool guns;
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
                ResultList = new List<VerifyResult>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  VerifyResult _elem2 = new VerifyResult();
                  _elem2 = new VerifyResult();
                  _elem2.Read(iprot);
                  ResultList.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              UserStatus = new com.lantevan.userinfo.UserStatus();
              UserStatus.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                Guns = new List<int>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  int _elem5 = 0;
                  _elem5 = iprot.ReadI32();
                  Guns.Add(_elem5);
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
      TStruct struc = new TStruct("ResponseVerifyIAP");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (ResultList != null && __isset.resultList) {
        field.Name = "resultList";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ResultList.Count));
          foreach (VerifyResult _iter6 in ResultList)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (UserStatus != null && __isset.userStatus) {
        field.Name = "userStatus";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        UserStatus.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Guns != null && __isset.guns) {
        field.Name = "guns";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, Guns.Count));
          foreach (int _iter7 in Guns)
          {
            oprot.WriteI32(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseVerifyIAP(");
      __sb.Append("ResultList: ");
      __sb.Append(ResultList);
      __sb.Append(",UserStatus: ");
      __sb.Append(UserStatus== null ? "<null>" : UserStatus.ToString());
      __sb.Append(",Guns: ");
      __sb.Append(Guns);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

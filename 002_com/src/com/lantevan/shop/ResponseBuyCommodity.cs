using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.shop {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseBuyCommodity : TBase {
    private bool _result;
    private int _gunUid;
    private com.lantevan.userinfo.UserStatus _userStatus;

    public bool Result {
      get {
        return _result;
      }
      set {
        __isset.result = true;
        this._result = value;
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

    public com.lantevan.userinfo.UserStatus UserStatus {
      get {
        return _userStatus;
      }
      set {
        __isset.userStatus = true;
        this._userStatus = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool result;
      public bool gunUid;
      public bool userStatus;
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
              Result = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              GunUid = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              UserStatus = new com.lantevan.userinfo.UserStatus();
              UserStatus.Read(iprot);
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
      TStruct struc = new TStruct("ResponseBuyCommodity");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = TType.Bool;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.gunUid) {
        field.Name = "gunUid";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GunUid);
        oprot.WriteFieldEnd();
      }
      if (UserStatus != null && __isset.userStatus) {
        field.Name = "userStatus";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        UserStatus.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseBuyCommodity(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",GunUid: ");
      __sb.Append(GunUid);
      __sb.Append(",UserStatus: ");
      __sb.Append(UserStatus== null ? "<null>" : UserStatus.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.iap {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class VVerifyAmazon : TBase {
    private string _userID;
    private string _reciptID;

    public string UserID {
      get {
        return _userID;
      }
      set {
        __isset.userID = true;
        this._userID = value;
      }
    }

    public string ReciptID {
      get {
        return _reciptID;
      }
      set {
        __isset.reciptID = true;
        this._reciptID = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userID;
      public bool reciptID;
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
              UserID = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ReciptID = iprot.ReadString();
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
      TStruct struc = new TStruct("VVerifyAmazon");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (UserID != null && __isset.userID) {
        field.Name = "userID";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserID);
        oprot.WriteFieldEnd();
      }
      if (ReciptID != null && __isset.reciptID) {
        field.Name = "reciptID";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ReciptID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VVerifyAmazon(");
      __sb.Append("UserID: ");
      __sb.Append(UserID);
      __sb.Append(",ReciptID: ");
      __sb.Append(ReciptID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

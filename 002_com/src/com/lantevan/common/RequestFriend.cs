using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.common {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestFriend : TBase {
    private int _userID;
    private int _friendID;
    private FriendOperation _operation;

    public int UserID {
      get {
        return _userID;
      }
      set {
        __isset.userID = true;
        this._userID = value;
      }
    }

    public int FriendID {
      get {
        return _friendID;
      }
      set {
        __isset.friendID = true;
        this._friendID = value;
      }
    }

    public FriendOperation Operation {
      get {
        return _operation;
      }
      set {
        __isset.operation = true;
        this._operation = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userID;
      public bool friendID;
      public bool operation;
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
              UserID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              FriendID = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Operation = (FriendOperation)iprot.ReadI32();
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
      TStruct struc = new TStruct("RequestFriend");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.userID) {
        field.Name = "userID";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UserID);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendID) {
        field.Name = "friendID";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FriendID);
        oprot.WriteFieldEnd();
      }
      if (__isset.operation) {
        field.Name = "operation";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Operation);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestFriend(");
      __sb.Append("UserID: ");
      __sb.Append(UserID);
      __sb.Append(",FriendID: ");
      __sb.Append(FriendID);
      __sb.Append(",Operation: ");
      __sb.Append(Operation);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.Friend {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class FriendInfo : TBase {
    private int _userId;
    private string _nickName;
    private int _level;
    private string _imageUrl;
    private com.lantevan.userinfo.Title _currentTitle;

    public int UserId {
      get {
        return _userId;
      }
      set {
        __isset.userId = true;
        this._userId = value;
      }
    }

    public string NickName {
      get {
        return _nickName;
      }
      set {
        __isset.nickName = true;
        this._nickName = value;
      }
    }

    public int Level {
      get {
        return _level;
      }
      set {
        __isset.level = true;
        this._level = value;
      }
    }

    public string ImageUrl {
      get {
        return _imageUrl;
      }
      set {
        __isset.imageUrl = true;
        this._imageUrl = value;
      }
    }

    public com.lantevan.userinfo.Title CurrentTitle {
      get {
        return _currentTitle;
      }
      set {
        __isset.currentTitle = true;
        this._currentTitle = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userId;
      public bool nickName;
      public bool level;
      public bool imageUrl;
      public bool currentTitle;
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
              UserId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              NickName = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              ImageUrl = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              CurrentTitle = new com.lantevan.userinfo.Title();
              CurrentTitle.Read(iprot);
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
      TStruct struc = new TStruct("FriendInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.userId) {
        field.Name = "userId";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UserId);
        oprot.WriteFieldEnd();
      }
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (ImageUrl != null && __isset.imageUrl) {
        field.Name = "imageUrl";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ImageUrl);
        oprot.WriteFieldEnd();
      }
      if (CurrentTitle != null && __isset.currentTitle) {
        field.Name = "currentTitle";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        CurrentTitle.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FriendInfo(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",ImageUrl: ");
      __sb.Append(ImageUrl);
      __sb.Append(",CurrentTitle: ");
      __sb.Append(CurrentTitle== null ? "<null>" : CurrentTitle.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

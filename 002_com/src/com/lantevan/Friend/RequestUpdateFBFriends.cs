using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.Friend {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class RequestUpdateFBFriends : TBase {
    private List<string> _fbIDs;
    private List<string> _imageUrls;
    private List<string> _nickNames;

    public List<string> FbIDs {
      get {
        return _fbIDs;
      }
      set {
        __isset.fbIDs = true;
        this._fbIDs = value;
      }
    }

    public List<string> ImageUrls {
      get {
        return _imageUrls;
      }
      set {
        __isset.imageUrls = true;
        this._imageUrls = value;
      }
    }

    public List<string> NickNames {
      get {
        return _nickNames;
      }
      set {
        __isset.nickNames = true;
        this._nickNames = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool fbIDs;
      public bool imageUrls;
      public bool nickNames;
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
                FbIDs = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2 = null;
                  _elem2 = iprot.ReadString();
                  FbIDs.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                ImageUrls = new List<string>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  string _elem5 = null;
                  _elem5 = iprot.ReadString();
                  ImageUrls.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                NickNames = new List<string>();
                TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  string _elem8 = null;
                  _elem8 = iprot.ReadString();
                  NickNames.Add(_elem8);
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
      TStruct struc = new TStruct("RequestUpdateFBFriends");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (FbIDs != null && __isset.fbIDs) {
        field.Name = "fbIDs";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, FbIDs.Count));
          foreach (string _iter9 in FbIDs)
          {
            oprot.WriteString(_iter9);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ImageUrls != null && __isset.imageUrls) {
        field.Name = "imageUrls";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ImageUrls.Count));
          foreach (string _iter10 in ImageUrls)
          {
            oprot.WriteString(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NickNames != null && __isset.nickNames) {
        field.Name = "nickNames";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, NickNames.Count));
          foreach (string _iter11 in NickNames)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RequestUpdateFBFriends(");
      __sb.Append("FbIDs: ");
      __sb.Append(FbIDs);
      __sb.Append(",ImageUrls: ");
      __sb.Append(ImageUrls);
      __sb.Append(",NickNames: ");
      __sb.Append(NickNames);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

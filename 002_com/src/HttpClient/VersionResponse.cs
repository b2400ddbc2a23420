using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace HttpClient {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class VersionResponse : TBase {
    private string _serverUrl;
    private string _forceUpdate;
    private string _resourceVersion;
    private bool _needUpdate;
    private string _notes;
    private string _url;
    private string _version;

    public string serverUrl {
      get {
        return _serverUrl;
      }
      set {
        __isset.serverUrl = true;
        this._serverUrl = value;
      }
    }

    public string forceUpdate {
      get {
        return _forceUpdate;
      }
      set {
        __isset.forceUpdate = true;
        this._forceUpdate = value;
      }
    }

    public string resourceVersion {
      get {
        return _resourceVersion;
      }
      set {
        __isset.resourceVersion = true;
        this._resourceVersion = value;
      }
    }

    public bool needUpdate {
      get {
        return _needUpdate;
      }
      set {
        __isset.needUpdate = true;
        this._needUpdate = value;
      }
    }

    public string notes {
      get {
        return _notes;
      }
      set {
        __isset.notes = true;
        this._notes = value;
      }
    }

    public string url {
      get {
        return _url;
      }
      set {
        __isset.url = true;
        this._url = value;
      }
    }

    public string version {
      get {
        return _version;
      }
      set {
        __isset.version = true;
        this._version = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool serverUrl;
      public bool forceUpdate;
      public bool resourceVersion;
      public bool needUpdate;
      public bool notes;
      public bool url;
      public bool version;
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
              serverUrl = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              forceUpdate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              resourceVersion = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              needUpdate = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              notes = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              url = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              version = iprot.ReadString();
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
      TStruct struc = new TStruct("VersionResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (serverUrl != null && __isset.serverUrl) {
        field.Name = "serverUrl";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(serverUrl);
        oprot.WriteFieldEnd();
      }
      if (forceUpdate != null && __isset.forceUpdate) {
        field.Name = "forceUpdate";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(forceUpdate);
        oprot.WriteFieldEnd();
      }
      if (resourceVersion != null && __isset.resourceVersion) {
        field.Name = "resourceVersion";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(resourceVersion);
        oprot.WriteFieldEnd();
      }
      if (__isset.needUpdate) {
        field.Name = "needUpdate";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(needUpdate);
        oprot.WriteFieldEnd();
      }
      if (notes != null && __isset.notes) {
        field.Name = "notes";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(notes);
        oprot.WriteFieldEnd();
      }
      if (url != null && __isset.url) {
        field.Name = "url";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(url);
        oprot.WriteFieldEnd();
      }
      if (version != null && __isset.version) {
        field.Name = "version";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(version);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VersionResponse(");
      __sb.Append("serverUrl: ");
      __sb.Append(serverUrl);
      __sb.Append(",forceUpdate: ");
      __sb.Append(forceUpdate);
      __sb.Append(",resourceVersion: ");
      __sb.Append(resourceVersion);
      __sb.Append(",needUpdate: ");
      __sb.Append(needUpdate);
      __sb.Append(",notes: ");
      __sb.Append(notes);
      __sb.Append(",url: ");
      __sb.Append(url);
      __sb.Append(",version: ");
      __sb.Append(version);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class UserInfo : TBase {
    private int _userId;
    private string _nickName;
    private byte _avatarId;
    private int _level;
    private int _experience;
    private int _currLevelNeedExp;
    private int _coins;
    private int _diamonds;
    private int _upgradeStones;
    private int _tickets;
    private int _friendPoints;
    private int _warPoint;
    private int _fullWP;
    private int _hitPoint;
    private int _refulePoint;
    private int _logonDay;
    private int _logonLevel;
    private bool _hasGetBonus;
    private bool _receiveNotification;
    private bool _isPaidUser;
    private int _shareTimes;
    private short _tutorial;
    private List<GunInformation> _guns;
    private List<int> _equippedGuns;
    private Dictionary<int, int> _gunTechLevels;
    private List<DeviceInformation> _devices;
    private List<NormalMaterialInformation> _normalMaterials;
    private List<KeyMaterialInformation> _keyMaterials;
    private List<Title> _titles;
    private Title _currentTitle;
    private com.lantevan.mission.Mission _mission;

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

    public byte AvatarId {
      get {
        return _avatarId;
      }
      set {
        __isset.avatarId = true;
        this._avatarId = value;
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

    public int Experience {
      get {
        return _experience;
      }
      set {
        __isset.experience = true;
        this._experience = value;
      }
    }

    public int CurrLevelNeedExp {
      get {
        return _currLevelNeedExp;
      }
      set {
        __isset.currLevelNeedExp = true;
        this._currLevelNeedExp = value;
      }
    }

    public int Coins {
      get {
        return _coins;
      }
      set {
        __isset.coins = true;
        this._coins = value;
      }
    }

    public int Diamonds {
      get {
        return _diamonds;
      }
      set {
        __isset.diamonds = true;
        this._diamonds = value;
      }
    }

    public int UpgradeStones {
      get {
        return _upgradeStones;
      }
      set {
        __isset.upgradeStones = true;
        this._upgradeStones = value;
      }
    }

    public int Tickets {
      get {
        return _tickets;
      }
      set {
        __isset.tickets = true;
        this._tickets = value;
      }
    }

    public int FriendPoints {
      get {
        return _friendPoints;
      }
      set {
        __isset.friendPoints = true;
        this._friendPoints = value;
      }
    }

    public int WarPoint {
      get {
        return _warPoint;
      }
      set {
        __isset.warPoint = true;
        this._warPoint = value;
      }
    }

    public int FullWP {
      get {
        return _fullWP;
      }
      set {
        __isset.fullWP = true;
        this._fullWP = value;
      }
    }

    public int HitPoint {
      get {
        return _hitPoint;
      }
      set {
        __isset.hitPoint = true;
        this._hitPoint = value;
      }
    }

    public int RefulePoint {
      get {
        return _refulePoint;
      }
      set {
        __isset.refulePoint = true;
        this._refulePoint = value;
      }
    }

    public int LogonDay {
      get {
        return _logonDay;
      }
      set {
        __isset.logonDay = true;
        this._logonDay = value;
      }
    }

    public int LogonLevel {
      get {
        return _logonLevel;
      }
      set {
        __isset.logonLevel = true;
        this._logonLevel = value;
      }
    }

    public bool HasGetBonus {
      get {
        return _hasGetBonus;
      }
      set {
        __isset.hasGetBonus = true;
        this._hasGetBonus = value;
      }
    }

    public bool ReceiveNotification {
      get {
        return _receiveNotification;
      }
      set {
        __isset.receiveNotification = true;
        this._receiveNotification = value;
      }
    }

    public bool IsPaidUser {
      get {
        return _isPaidUser;
      }
      set {
        __isset.isPaidUser = true;
        this._isPaidUser = value;
      }
    }

    public int ShareTimes {
      get {
        return _shareTimes;
      }
      set {
        __isset.shareTimes = true;
        this._shareTimes = value;
      }
    }

    public short Tutorial {
      get {
        return _tutorial;
      }
      set {
        __isset.tutorial = true;
        this._tutorial = value;
      }
    }

    public List<GunInformation> Guns {
      get {
        return _guns;
      }
      set {
        __isset.guns = true;
        this._guns = value;
      }
    }

    public List<int> EquippedGuns {
      get {
        return _equippedGuns;
      }
      set {
        __isset.equippedGuns = true;
        this._equippedGuns = value;
      }
    }

    public Dictionary<int, int> GunTechLevels {
      get {
        return _gunTechLevels;
      }
      set {
        __isset.gunTechLevels = true;
        this._gunTechLevels = value;
      }
    }

    public List<DeviceInformation> Devices {
      get {
        return _devices;
      }
      set {
        __isset.devices = true;
        this._devices = value;
      }
    }

    public List<NormalMaterialInformation> NormalMaterials {
      get {
        return _normalMaterials;
      }
      set {
        __isset.normalMaterials = true;
        this._normalMaterials = value;
      }
    }

    public List<KeyMaterialInformation> KeyMaterials {
      get {
        return _keyMaterials;
      }
      set {
        __isset.keyMaterials = true;
        this._keyMaterials = value;
      }
    }

    public List<Title> Titles {
      get {
        return _titles;
      }
      set {
        __isset.titles = true;
        this._titles = value;
      }
    }

    public Title CurrentTitle {
      get {
        return _currentTitle;
      }
      set {
        __isset.currentTitle = true;
        this._currentTitle = value;
      }
    }

    public com.lantevan.mission.Mission Mission {
      get {
        return _mission;
      }
      set {
        __isset.mission = true;
        this._mission = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userId;
      public bool nickName;
      public bool avatarId;
      public bool level;
      public bool experience;
      public bool currLevelNeedExp;
      public bool coins;
      public bool diamonds;
      public bool upgradeStones;
      public bool tickets;
      public bool friendPoints;
      public bool warPoint;
      public bool fullWP;
      public bool hitPoint;
      public bool refulePoint;
      public bool logonDay;
      public bool logonLevel;
      public bool hasGetBonus;
      public bool receiveNotification;
      public bool isPaidUser;
      public bool shareTimes;
      public bool tutorial;
      public bool guns;
      public bool equippedGuns;
      public bool gunTechLevels;
      public bool devices;
      public bool normalMaterials;
      public bool keyMaterials;
      public bool titles;
      public bool currentTitle;
      public bool mission;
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
            if (field.Type == TType.Byte) {
              AvatarId = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Experience = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              CurrLevelNeedExp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Coins = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              Diamonds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              UpgradeStones = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Tickets = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              FriendPoints = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              WarPoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              FullWP = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              HitPoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              RefulePoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              LogonDay = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              LogonLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Bool) {
              HasGetBonus = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Bool) {
              ReceiveNotification = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool) {
              IsPaidUser = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              ShareTimes = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I16) {
              Tutorial = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.List) {
              {
                Guns = new List<GunInformation>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  GunInformation _elem2 = new GunInformation();
                  _elem2 = new GunInformation();
                  _elem2.Read(iprot);
                  Guns.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.List) {
              {
                EquippedGuns = new List<int>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  int _elem5 = 0;
                  _elem5 = iprot.ReadI32();
                  EquippedGuns.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Map) {
              {
                GunTechLevels = new Dictionary<int, int>();
                TMap _map6 = iprot.ReadMapBegin();
                for( int _i7 = 0; _i7 < _map6.Count; ++_i7)
                {
                  int _key8;
                  int _val9;
                  _key8 = iprot.ReadI32();
                  _val9 = iprot.ReadI32();
                  GunTechLevels[_key8] = _val9;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.List) {
              {
                Devices = new List<DeviceInformation>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  DeviceInformation _elem12 = new DeviceInformation();
                  _elem12 = new DeviceInformation();
                  _elem12.Read(iprot);
                  Devices.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.List) {
              {
                NormalMaterials = new List<NormalMaterialInformation>();
                TList _list13 = iprot.ReadListBegin();
                for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
                {
                  NormalMaterialInformation _elem15 = new NormalMaterialInformation();
                  _elem15 = new NormalMaterialInformation();
                  _elem15.Read(iprot);
                  NormalMaterials.Add(_elem15);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.List) {
              {
                KeyMaterials = new List<KeyMaterialInformation>();
                TList _list16 = iprot.ReadListBegin();
                for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
                {
                  KeyMaterialInformation _elem18 = new KeyMaterialInformation();
                  _elem18 = new KeyMaterialInformation();
                  _elem18.Read(iprot);
                  KeyMaterials.Add(_elem18);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.List) {
              {
                Titles = new List<Title>();
                TList _list19 = iprot.ReadListBegin();
                for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
                {
                  Title _elem21 = new Title();
                  _elem21 = new Title();
                  _elem21.Read(iprot);
                  Titles.Add(_elem21);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Struct) {
              CurrentTitle = new Title();
              CurrentTitle.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Struct) {
              Mission = new com.lantevan.mission.Mission();
              Mission.Read(iprot);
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
      TStruct struc = new TStruct("UserInfo");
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
      if (__isset.avatarId) {
        field.Name = "avatarId";
        field.Type = TType.Byte;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(AvatarId);
        oprot.WriteFieldEnd();
      }
      if (__isset.level) {
        field.Name = "level";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.experience) {
        field.Name = "experience";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Experience);
        oprot.WriteFieldEnd();
      }
      if (__isset.currLevelNeedExp) {
        field.Name = "currLevelNeedExp";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrLevelNeedExp);
        oprot.WriteFieldEnd();
      }
      if (__isset.coins) {
        field.Name = "coins";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Coins);
        oprot.WriteFieldEnd();
      }
      if (__isset.diamonds) {
        field.Name = "diamonds";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamonds);
        oprot.WriteFieldEnd();
      }
      if (__isset.upgradeStones) {
        field.Name = "upgradeStones";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UpgradeStones);
        oprot.WriteFieldEnd();
      }
      if (__isset.tickets) {
        field.Name = "tickets";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tickets);
        oprot.WriteFieldEnd();
      }
      if (__isset.friendPoints) {
        field.Name = "friendPoints";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FriendPoints);
        oprot.WriteFieldEnd();
      }
      if (__isset.warPoint) {
        field.Name = "warPoint";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WarPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.fullWP) {
        field.Name = "fullWP";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FullWP);
        oprot.WriteFieldEnd();
      }
      if (__isset.hitPoint) {
        field.Name = "hitPoint";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HitPoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.refulePoint) {
        field.Name = "refulePoint";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefulePoint);
        oprot.WriteFieldEnd();
      }
      if (__isset.logonDay) {
        field.Name = "logonDay";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LogonDay);
        oprot.WriteFieldEnd();
      }
      if (__isset.logonLevel) {
        field.Name = "logonLevel";
        field.Type = TType.I32;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LogonLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hasGetBonus) {
        field.Name = "hasGetBonus";
        field.Type = TType.Bool;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasGetBonus);
        oprot.WriteFieldEnd();
      }
      if (__isset.receiveNotification) {
        field.Name = "receiveNotification";
        field.Type = TType.Bool;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ReceiveNotification);
        oprot.WriteFieldEnd();
      }
      if (__isset.isPaidUser) {
        field.Name = "isPaidUser";
        field.Type = TType.Bool;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsPaidUser);
        oprot.WriteFieldEnd();
      }
      if (__isset.shareTimes) {
        field.Name = "shareTimes";
        field.Type = TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShareTimes);
        oprot.WriteFieldEnd();
      }
      if (__isset.tutorial) {
        field.Name = "tutorial";
        field.Type = TType.I16;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(Tutorial);
        oprot.WriteFieldEnd();
      }
      if (Guns != null && __isset.guns) {
        field.Name = "guns";
        field.Type = TType.List;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Guns.Count));
          foreach (GunInformation _iter22 in Guns)
          {
            _iter22.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EquippedGuns != null && __isset.equippedGuns) {
        field.Name = "equippedGuns";
        field.Type = TType.List;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, EquippedGuns.Count));
          foreach (int _iter23 in EquippedGuns)
          {
            oprot.WriteI32(_iter23);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GunTechLevels != null && __isset.gunTechLevels) {
        field.Name = "gunTechLevels";
        field.Type = TType.Map;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, GunTechLevels.Count));
          foreach (int _iter24 in GunTechLevels.Keys)
          {
            oprot.WriteI32(_iter24);
            oprot.WriteI32(GunTechLevels[_iter24]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Devices != null && __isset.devices) {
        field.Name = "devices";
        field.Type = TType.List;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Devices.Count));
          foreach (DeviceInformation _iter25 in Devices)
          {
            _iter25.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NormalMaterials != null && __isset.normalMaterials) {
        field.Name = "normalMaterials";
        field.Type = TType.List;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, NormalMaterials.Count));
          foreach (NormalMaterialInformation _iter26 in NormalMaterials)
          {
            _iter26.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (KeyMaterials != null && __isset.keyMaterials) {
        field.Name = "keyMaterials";
        field.Type = TType.List;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, KeyMaterials.Count));
          foreach (KeyMaterialInformation _iter27 in KeyMaterials)
          {
            _iter27.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Titles != null && __isset.titles) {
        field.Name = "titles";
        field.Type = TType.List;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Titles.Count));
          foreach (Title _iter28 in Titles)
          {
            _iter28.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CurrentTitle != null && __isset.currentTitle) {
        field.Name = "currentTitle";
        field.Type = TType.Struct;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        CurrentTitle.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Mission != null && __isset.mission) {
        field.Name = "mission";
        field.Type = TType.Struct;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        Mission.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("UserInfo(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",AvatarId: ");
      __sb.Append(AvatarId);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Experience: ");
      __sb.Append(Experience);
      __sb.Append(",CurrLevelNeedExp: ");
      __sb.Append(CurrLevelNeedExp);
      __sb.Append(",Coins: ");
      __sb.Append(Coins);
      __sb.Append(",Diamonds: ");
      __sb.Append(Diamonds);
      __sb.Append(",UpgradeStones: ");
      __sb.Append(UpgradeStones);
      __sb.Append(",Tickets: ");
      __sb.Append(Tickets);
      __sb.Append(",FriendPoints: ");
      __sb.Append(FriendPoints);
      __sb.Append(",WarPoint: ");
      __sb.Append(WarPoint);
      __sb.Append(",FullWP: ");
      __sb.Append(FullWP);
      __sb.Append(",HitPoint: ");
      __sb.Append(HitPoint);
      __sb.Append(",RefulePoint: ");
      __sb.Append(RefulePoint);
      __sb.Append(",LogonDay: ");
      __sb.Append(LogonDay);
      __sb.Append(",LogonLevel: ");
      __sb.Append(LogonLevel);
      __sb.Append(",HasGetBonus: ");
      __sb.Append(HasGetBonus);
      __sb.Append(",ReceiveNotification: ");
      __sb.Append(ReceiveNotification);
      __sb.Append(",IsPaidUser: ");
      __sb.Append(IsPaidUser);
      __sb.Append(",ShareTimes: ");
      __sb.Append(ShareTimes);
      __sb.Append(",Tutorial: ");
      __sb.Append(Tutorial);
      __sb.Append(",Guns: ");
      __sb.Append(Guns);
      __sb.Append(",EquippedGuns: ");
      __sb.Append(EquippedGuns);
      __sb.Append(",GunTechLevels: ");
      __sb.Append(GunTechLevels);
      __sb.Append(",Devices: ");
      __sb.Append(Devices);
      __sb.Append(",NormalMaterials: ");
      __sb.Append(NormalMaterials);
      __sb.Append(",KeyMaterials: ");
      __sb.Append(KeyMaterials);
      __sb.Append(",Titles: ");
      __sb.Append(Titles);
      __sb.Append(",CurrentTitle: ");
      __sb.Append(CurrentTitle== null ? "<null>" : CurrentTitle.ToString());
      __sb.Append(",Mission: ");
      __sb.Append(Mission== null ? "<null>" : Mission.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

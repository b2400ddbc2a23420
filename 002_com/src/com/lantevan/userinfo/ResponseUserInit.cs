using System;
using System.Text;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Collections;
namespace com.lantevan.userinfo {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class ResponseUserInit : TBase {
    private UserInfo _userInfo;
    private List<com.lantevan.logon.Activity> _activityList;
    private List<com.lantevan.logon.DailyTask> _dailyTaskList;
    private string _noticeText;
    private int _newFriendPoint;
    private string _helpURL;
    private string _baseURL;
    private bool _hasBind;
    private int _reviveGems;
    private int _fullWPGems;
    private int _refreshShopGems;
    private int _refreshTaskGems;
    private int _upgradeAPKGems;
    private int _bindGems;
    private Dictionary<byte, List<int>> _weaponUpgradeTecCoins;
    private Dictionary<int, double> _exchangeGems;
    private Dictionary<int, ZWeaponData> _deviceCostData;
    private Dictionary<int, ZWeaponData> _gunCostData;
    private Dictionary<int, int> _reseachDevPrice;
    private Dictionary<int, Dictionary<int, int>> _reseachDevPriceNew;
    private short _freeWPCnt;
    private Dictionary<int, int> _halloweenExchangeData;
    private int _soulsStones;
    private int _totalHalloweenCount;
    private int _buySpecialChancePrice;
    private bool _starterPackAvailable;
    private THashSet<byte> _assetsDownloadData;

    public UserInfo UserInfo {
      get {
        return _userInfo;
      }
      set {
        __isset.userInfo = true;
        this._userInfo = value;
      }
    }

    public List<com.lantevan.logon.Activity> ActivityList {
      get {
        return _activityList;
      }
      set {
        __isset.activityList = true;
        this._activityList = value;
      }
    }

    public List<com.lantevan.logon.DailyTask> DailyTaskList {
      get {
        return _dailyTaskList;
      }
      set {
        __isset.dailyTaskList = true;
        this._dailyTaskList = value;
      }
    }

    public string NoticeText {
      get {
        return _noticeText;
      }
      set {
        __isset.noticeText = true;
        this._noticeText = value;
      }
    }

    public int NewFriendPoint {
      get {
        return _newFriendPoint;
      }
      set {
        __isset.newFriendPoint = true;
        this._newFriendPoint = value;
      }
    }

    public string HelpURL {
      get {
        return _helpURL;
      }
      set {
        __isset.helpURL = true;
        this._helpURL = value;
      }
    }

    public string BaseURL {
      get {
        return _baseURL;
      }
      set {
        __isset.baseURL = true;
        this._baseURL = value;
      }
    }

    public bool HasBind {
      get {
        return _hasBind;
      }
      set {
        __isset.hasBind = true;
        this._hasBind = value;
      }
    }

    public int ReviveGems {
      get {
        return _reviveGems;
      }
      set {
        __isset.reviveGems = true;
        this._reviveGems = value;
      }
    }

    public int FullWPGems {
      get {
        return _fullWPGems;
      }
      set {
        __isset.fullWPGems = true;
        this._fullWPGems = value;
      }
    }

    public int RefreshShopGems {
      get {
        return _refreshShopGems;
      }
      set {
        __isset.refreshShopGems = true;
        this._refreshShopGems = value;
      }
    }

    public int RefreshTaskGems {
      get {
        return _refreshTaskGems;
      }
      set {
        __isset.refreshTaskGems = true;
        this._refreshTaskGems = value;
      }
    }

    public int UpgradeAPKGems {
      get {
        return _upgradeAPKGems;
      }
      set {
        __isset.upgradeAPKGems = true;
        this._upgradeAPKGems = value;
      }
    }

    public int BindGems {
      get {
        return _bindGems;
      }
      set {
        __isset.bindGems = true;
        this._bindGems = value;
      }
    }

    public Dictionary<byte, List<int>> WeaponUpgradeTecCoins {
      get {
        return _weaponUpgradeTecCoins;
      }
      set {
        __isset.weaponUpgradeTecCoins = true;
        this._weaponUpgradeTecCoins = value;
      }
    }

    public Dictionary<int, double> ExchangeGems {
      get {
        return _exchangeGems;
      }
      set {
        __isset.exchangeGems = true;
        this._exchangeGems = value;
      }
    }

    public Dictionary<int, ZWeaponData> DeviceCostData {
      get {
        return _deviceCostData;
      }
      set {
        __isset.deviceCostData = true;
        this._deviceCostData = value;
      }
    }

    public Dictionary<int, ZWeaponData> GunCostData {
      get {
        return _gunCostData;
      }
      set {
        __isset.gunCostData = true;
        this._gunCostData = value;
      }
    }

    public Dictionary<int, int> ReseachDevPrice {
      get {
        return _reseachDevPrice;
      }
      set {
        __isset.reseachDevPrice = true;
        this._reseachDevPrice = value;
      }
    }

    public Dictionary<int, Dictionary<int, int>> ReseachDevPriceNew {
      get {
        return _reseachDevPriceNew;
      }
      set {
        __isset.reseachDevPriceNew = true;
        this._reseachDevPriceNew = value;
      }
    }

    public short FreeWPCnt {
      get {
        return _freeWPCnt;
      }
      set {
        __isset.freeWPCnt = true;
        this._freeWPCnt = value;
      }
    }

    public Dictionary<int, int> HalloweenExchangeData {
      get {
        return _halloweenExchangeData;
      }
      set {
        __isset.halloweenExchangeData = true;
        this._halloweenExchangeData = value;
      }
    }

    public int SoulsStones {
      get {
        return _soulsStones;
      }
      set {
        __isset.soulsStones = true;
        this._soulsStones = value;
      }
    }

    public int TotalHalloweenCount {
      get {
        return _totalHalloweenCount;
      }
      set {
        __isset.totalHalloweenCount = true;
        this._totalHalloweenCount = value;
      }
    }

    public int BuySpecialChancePrice {
      get {
        return _buySpecialChancePrice;
      }
      set {
        __isset.buySpecialChancePrice = true;
        this._buySpecialChancePrice = value;
      }
    }

    public bool StarterPackAvailable {
      get {
        return _starterPackAvailable;
      }
      set {
        __isset.starterPackAvailable = true;
        this._starterPackAvailable = value;
      }
    }

    public THashSet<byte> AssetsDownloadData {
      get {
        return _assetsDownloadData;
      }
      set {
        __isset.assetsDownloadData = true;
        this._assetsDownloadData = value;
      }
    }


    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool userInfo;
      public bool activityList;
      public bool dailyTaskList;
      public bool noticeText;
      public bool newFriendPoint;
      public bool helpURL;
      public bool baseURL;
      public bool hasBind;
      public bool reviveGems;
      public bool fullWPGems;
      public bool refreshShopGems;
      public bool refreshTaskGems;
      public bool upgradeAPKGems;
      public bool bindGems;
      public bool weaponUpgradeTecCoins;
      public bool exchangeGems;
      public bool deviceCostData;
      public bool gunCostData;
      public bool reseachDevPrice;
      public bool reseachDevPriceNew;
      public bool freeWPCnt;
      public bool halloweenExchangeData;
      public bool soulsStones;
      public bool totalHalloweenCount;
      public bool buySpecialChancePrice;
      public bool starterPackAvailable;
      public bool assetsDownloadData;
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
            if (field.Type == TType.Struct) {
              UserInfo = new UserInfo();
              UserInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                ActivityList = new List<com.lantevan.logon.Activity>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  com.lantevan.logon.Activity _elem2 = new com.lantevan.logon.Activity();
                  _elem2 = new com.lantevan.logon.Activity();
                  _elem2.Read(iprot);
                  ActivityList.Add(_elem2);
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
                DailyTaskList = new List<com.lantevan.logon.DailyTask>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  com.lantevan.logon.DailyTask _elem5 = new com.lantevan.logon.DailyTask();
                  _elem5 = new com.lantevan.logon.DailyTask();
                  _elem5.Read(iprot);
                  DailyTaskList.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              NoticeText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              NewFriendPoint = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              HelpURL = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              BaseURL = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Bool) {
              HasBind = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              ReviveGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              FullWPGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              RefreshShopGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              RefreshTaskGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              UpgradeAPKGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              BindGems = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Map) {
              {
                WeaponUpgradeTecCoins = new Dictionary<byte, List<int>>();
                TMap _map6 = iprot.ReadMapBegin();
                for( int _i7 = 0; _i7 < _map6.Count; ++_i7)
                {
                  byte _key8;
                  List<int> _val9;
                  _key8 = iprot.ReadByte();
                  {
                    _val9 = new List<int>();
                    TList _list10 = iprot.ReadListBegin();
                    for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                    {
                      int _elem12 = 0;
                      _elem12 = iprot.ReadI32();
                      _val9.Add(_elem12);
                    }
                    iprot.ReadListEnd();
                  }
                  WeaponUpgradeTecCoins[_key8] = _val9;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Map) {
              {
                ExchangeGems = new Dictionary<int, double>();
                TMap _map13 = iprot.ReadMapBegin();
                for( int _i14 = 0; _i14 < _map13.Count; ++_i14)
                {
                  int _key15;
                  double _val16;
                  _key15 = iprot.ReadI32();
                  _val16 = iprot.ReadDouble();
                  ExchangeGems[_key15] = _val16;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Map) {
              {
                DeviceCostData = new Dictionary<int, ZWeaponData>();
                TMap _map17 = iprot.ReadMapBegin();
                for( int _i18 = 0; _i18 < _map17.Count; ++_i18)
                {
                  int _key19;
                  ZWeaponData _val20 = new ZWeaponData();
                  _key19 = iprot.ReadI32();
                  _val20 = new ZWeaponData();
                  _val20.Read(iprot);
                  DeviceCostData[_key19] = _val20;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Map) {
              {
                GunCostData = new Dictionary<int, ZWeaponData>();
                TMap _map21 = iprot.ReadMapBegin();
                for( int _i22 = 0; _i22 < _map21.Count; ++_i22)
                {
                  int _key23;
                  ZWeaponData _val24 = new ZWeaponData();
                  _key23 = iprot.ReadI32();
                  _val24 = new ZWeaponData();
                  _val24.Read(iprot);
                  GunCostData[_key23] = _val24;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Map) {
              {
                ReseachDevPrice = new Dictionary<int, int>();
                TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  int _key27;
                  int _val28;
                  _key27 = iprot.ReadI32();
                  _val28 = iprot.ReadI32();
                  ReseachDevPrice[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Map) {
              {
                ReseachDevPriceNew = new Dictionary<int, Dictionary<int, int>>();
                TMap _map29 = iprot.ReadMapBegin();
                for( int _i30 = 0; _i30 < _map29.Count; ++_i30)
                {
                  int _key31;
                  Dictionary<int, int> _val32;
                  _key31 = iprot.ReadI32();
                  {
                    _val32 = new Dictionary<int, int>();
                    TMap _map33 = iprot.ReadMapBegin();
                    for( int _i34 = 0; _i34 < _map33.Count; ++_i34)
                    {
                      int _key35;
                      int _val36;
                      _key35 = iprot.ReadI32();
                      _val36 = iprot.ReadI32();
                      _val32[_key35] = _val36;
                    }
                    iprot.ReadMapEnd();
                  }
                  ReseachDevPriceNew[_key31] = _val32;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I16) {
              FreeWPCnt = iprot.ReadI16();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Map) {
              {
                HalloweenExchangeData = new Dictionary<int, int>();
                TMap _map37 = iprot.ReadMapBegin();
                for( int _i38 = 0; _i38 < _map37.Count; ++_i38)
                {
                  int _key39;
                  int _val40;
                  _key39 = iprot.ReadI32();
                  _val40 = iprot.ReadI32();
                  HalloweenExchangeData[_key39] = _val40;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              SoulsStones = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              TotalHalloweenCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              BuySpecialChancePrice = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.Bool) {
              StarterPackAvailable = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.Set) {
              {
                AssetsDownloadData = new THashSet<byte>();
                TSet _set41 = iprot.ReadSetBegin();
                for( int _i42 = 0; _i42 < _set41.Count; ++_i42)
                {
                  byte _elem43 = 0;
                  _elem43 = iprot.ReadByte();
                  AssetsDownloadData.Add(_elem43);
                }
                iprot.ReadSetEnd();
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
      TStruct struc = new TStruct("ResponseUserInit");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (UserInfo != null && __isset.userInfo) {
        field.Name = "userInfo";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        UserInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ActivityList != null && __isset.activityList) {
        field.Name = "activityList";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ActivityList.Count));
          foreach (com.lantevan.logon.Activity _iter44 in ActivityList)
          {
            _iter44.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (DailyTaskList != null && __isset.dailyTaskList) {
        field.Name = "dailyTaskList";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, DailyTaskList.Count));
          foreach (com.lantevan.logon.DailyTask _iter45 in DailyTaskList)
          {
            _iter45.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (NoticeText != null && __isset.noticeText) {
        field.Name = "noticeText";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NoticeText);
        oprot.WriteFieldEnd();
      }
      if (__isset.newFriendPoint) {
        field.Name = "newFriendPoint";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(NewFriendPoint);
        oprot.WriteFieldEnd();
      }
      if (HelpURL != null && __isset.helpURL) {
        field.Name = "helpURL";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HelpURL);
        oprot.WriteFieldEnd();
      }
      if (BaseURL != null && __isset.baseURL) {
        field.Name = "baseURL";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BaseURL);
        oprot.WriteFieldEnd();
      }
      if (__isset.hasBind) {
        field.Name = "hasBind";
        field.Type = TType.Bool;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasBind);
        oprot.WriteFieldEnd();
      }
      if (__isset.reviveGems) {
        field.Name = "reviveGems";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ReviveGems);
        oprot.WriteFieldEnd();
      }
      if (__isset.fullWPGems) {
        field.Name = "fullWPGems";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FullWPGems);
        oprot.WriteFieldEnd();
      }
      if (__isset.refreshShopGems) {
        field.Name = "refreshShopGems";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefreshShopGems);
        oprot.WriteFieldEnd();
      }
      if (__isset.refreshTaskGems) {
        field.Name = "refreshTaskGems";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RefreshTaskGems);
        oprot.WriteFieldEnd();
      }
      if (__isset.upgradeAPKGems) {
        field.Name = "upgradeAPKGems";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UpgradeAPKGems);
        oprot.WriteFieldEnd();
      }
      if (__isset.bindGems) {
        field.Name = "bindGems";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BindGems);
        oprot.WriteFieldEnd();
      }
      if (WeaponUpgradeTecCoins != null && __isset.weaponUpgradeTecCoins) {
        field.Name = "weaponUpgradeTecCoins";
        field.Type = TType.Map;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.Byte, TType.List, WeaponUpgradeTecCoins.Count));
          foreach (byte _iter46 in WeaponUpgradeTecCoins.Keys)
          {
            oprot.WriteByte(_iter46);
            {
              oprot.WriteListBegin(new TList(TType.I32, WeaponUpgradeTecCoins[_iter46].Count));
              foreach (int _iter47 in WeaponUpgradeTecCoins[_iter46])
              {
                oprot.WriteI32(_iter47);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ExchangeGems != null && __isset.exchangeGems) {
        field.Name = "exchangeGems";
        field.Type = TType.Map;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Double, ExchangeGems.Count));
          foreach (int _iter48 in ExchangeGems.Keys)
          {
            oprot.WriteI32(_iter48);
            oprot.WriteDouble(ExchangeGems[_iter48]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (DeviceCostData != null && __isset.deviceCostData) {
        field.Name = "deviceCostData";
        field.Type = TType.Map;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, DeviceCostData.Count));
          foreach (int _iter49 in DeviceCostData.Keys)
          {
            oprot.WriteI32(_iter49);
            DeviceCostData[_iter49].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GunCostData != null && __isset.gunCostData) {
        field.Name = "gunCostData";
        field.Type = TType.Map;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, GunCostData.Count));
          foreach (int _iter50 in GunCostData.Keys)
          {
            oprot.WriteI32(_iter50);
            GunCostData[_iter50].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ReseachDevPrice != null && __isset.reseachDevPrice) {
        field.Name = "reseachDevPrice";
        field.Type = TType.Map;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, ReseachDevPrice.Count));
          foreach (int _iter51 in ReseachDevPrice.Keys)
          {
            oprot.WriteI32(_iter51);
            oprot.WriteI32(ReseachDevPrice[_iter51]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ReseachDevPriceNew != null && __isset.reseachDevPriceNew) {
        field.Name = "reseachDevPriceNew";
        field.Type = TType.Map;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Map, ReseachDevPriceNew.Count));
          foreach (int _iter52 in ReseachDevPriceNew.Keys)
          {
            oprot.WriteI32(_iter52);
            {
              oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, ReseachDevPriceNew[_iter52].Count));
              foreach (int _iter53 in ReseachDevPriceNew[_iter52].Keys)
              {
                oprot.WriteI32(_iter53);
                oprot.WriteI32(ReseachDevPriceNew[_iter52][_iter53]);
              }
              oprot.WriteMapEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.freeWPCnt) {
        field.Name = "freeWPCnt";
        field.Type = TType.I16;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI16(FreeWPCnt);
        oprot.WriteFieldEnd();
      }
      if (HalloweenExchangeData != null && __isset.halloweenExchangeData) {
        field.Name = "halloweenExchangeData";
        field.Type = TType.Map;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, HalloweenExchangeData.Count));
          foreach (int _iter54 in HalloweenExchangeData.Keys)
          {
            oprot.WriteI32(_iter54);
            oprot.WriteI32(HalloweenExchangeData[_iter54]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.soulsStones) {
        field.Name = "soulsStones";
        field.Type = TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(SoulsStones);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalHalloweenCount) {
        field.Name = "totalHalloweenCount";
        field.Type = TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalHalloweenCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.buySpecialChancePrice) {
        field.Name = "buySpecialChancePrice";
        field.Type = TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BuySpecialChancePrice);
        oprot.WriteFieldEnd();
      }
      if (__isset.starterPackAvailable) {
        field.Name = "starterPackAvailable";
        field.Type = TType.Bool;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(StarterPackAvailable);
        oprot.WriteFieldEnd();
      }
      if (AssetsDownloadData != null && __isset.assetsDownloadData) {
        field.Name = "assetsDownloadData";
        field.Type = TType.Set;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.Byte, AssetsDownloadData.Count));
          foreach (byte _iter55 in AssetsDownloadData)
          {
            oprot.WriteByte(_iter55);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResponseUserInit(");
      __sb.Append("UserInfo: ");
      __sb.Append(UserInfo== null ? "<null>" : UserInfo.ToString());
      __sb.Append(",ActivityList: ");
      __sb.Append(ActivityList);
      __sb.Append(",DailyTaskList: ");
      __sb.Append(DailyTaskList);
      __sb.Append(",NoticeText: ");
      __sb.Append(NoticeText);
      __sb.Append(",NewFriendPoint: ");
      __sb.Append(NewFriendPoint);
      __sb.Append(",HelpURL: ");
      __sb.Append(HelpURL);
      __sb.Append(",BaseURL: ");
      __sb.Append(BaseURL);
      __sb.Append(",HasBind: ");
      __sb.Append(HasBind);
      __sb.Append(",ReviveGems: ");
      __sb.Append(ReviveGems);
      __sb.Append(",FullWPGems: ");
      __sb.Append(FullWPGems);
      __sb.Append(",RefreshShopGems: ");
      __sb.Append(RefreshShopGems);
      __sb.Append(",RefreshTaskGems: ");
      __sb.Append(RefreshTaskGems);
      __sb.Append(",UpgradeAPKGems: ");
      __sb.Append(UpgradeAPKGems);
      __sb.Append(",BindGems: ");
      __sb.Append(BindGems);
      __sb.Append(",WeaponUpgradeTecCoins: ");
      __sb.Append(WeaponUpgradeTecCoins);
      __sb.Append(",ExchangeGems: ");
      __sb.Append(ExchangeGems);
      __sb.Append(",DeviceCostData: ");
      __sb.Append(DeviceCostData);
      __sb.Append(",GunCostData: ");
      __sb.Append(GunCostData);
      __sb.Append(",ReseachDevPrice: ");
      __sb.Append(ReseachDevPrice);
      __sb.Append(",ReseachDevPriceNew: ");
      __sb.Append(ReseachDevPriceNew);
      __sb.Append(",FreeWPCnt: ");
      __sb.Append(FreeWPCnt);
      __sb.Append(",HalloweenExchangeData: ");
      __sb.Append(HalloweenExchangeData);
      __sb.Append(",SoulsStones: ");
      __sb.Append(SoulsStones);
      __sb.Append(",TotalHalloweenCount: ");
      __sb.Append(TotalHalloweenCount);
      __sb.Append(",BuySpecialChancePrice: ");
      __sb.Append(BuySpecialChancePrice);
      __sb.Append(",StarterPackAvailable: ");
      __sb.Append(StarterPackAvailable);
      __sb.Append(",AssetsDownloadData: ");
      __sb.Append(AssetsDownloadData);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}

/*
 * Drives one menu building's model through its upgrade cycle, listening to three static
 * MenuController events for its whole lifetime. Awake creates the upgrade button and timer bar as
 * children, picks the base or advanced model from the building's open rules, then InitStatus
 * restores any upgrade already running. A status of 1 means upgrading: the timer is shown, an
 * upgrade device is spawned, and the model's children are dimmed to 0.4 and made untouchable; 0
 * means idle. Each BuildTo method replaces _mainBuilding and clears the cached child arrays, so
 * SetDarkness and SetTouch query the new model's children.
 */
#region

using UnityEngine;

#endregion

public class MenuBuilding : MonoBehaviour
{
    public GameObject PrefabBaseBuilding;
    public GameObject PrefabJunor;
    public GameObject PrefabMiddle;
    public GameObject PrefabAdvanced;
    public GameObject PrefabUpdateDeviceJunor;
    public GameObject PrefabUpdateDevice;

    public GameObject PrefabBuildUI;
    public GameObject PrefabTimeBar;

    /// <summary>
    /// Set per instance; every upgrade event handler compares the broadcast type with this, so only
    /// the matching building reacts.
    /// </summary>
    public BuildingType buildingType;
    /// <summary>
    /// 1 while an upgrade runs, 0 otherwise; written to MenuController through SetBuildingStatus
    /// and read back from there by InitStatus.
    /// </summary>
    private int _status;

    private TouchableObject _baseBtn;
    private TimerCountDownView _time;
    private TouchableObject _touchObject;

    private GameObject _mainBuilding;
    private RectMesh[] _childrenRectMeshs;
    private TouchableObject[] _childrenTouchabelObjects;

    private GameObject _upgradeDevice;

    private int _buildingOpenLevel;
    private bool _isOpen;

    private void Awake()
    {
        // The matching removals in OnDestroy stop these static events from holding a destroyed
        // instance.
        MenuController.delegateOnUpgradeStatusChanged += OnArchiteGate;
        MenuController.delegateOnUpgradeStart += OnUpgradeStart;
        MenuController.delegateOnUpgradeFinished += OnUpgradeEnd;

        _touchObject = GetComponent<TouchableObject>();
        // Created once here and afterwards only toggled active by ShowUpgradeBtn and
        // HideUpgradeBtn.
        _baseBtn = (Instantiate(PrefabBuildUI) as GameObject).GetComponent<TouchableObject>();
        _baseBtn.transform.parent = transform;
        SetBaseButtonPosition(buildingType);
        _baseBtn.SetClickEvent(
                               () =>
                               {
                                   // Set before Upgrade so that an OnArchiteGate call arriving
                                   // meanwhile returns early instead of showing the button again.
                                   _status = 1;
                                   MenuController.Upgrade(buildingType, OnWaitting);
                               });

        _time = (Instantiate(PrefabTimeBar) as GameObject).GetComponent<TimerCountDownView>();
        _time.transform.parent = transform;
        _time.transform.localPosition = new Vector3(40, 80, -4);

        // Stays hidden until OnArchiteGate(true) reaches ShowUpgradeBtn.
        HideUpgradeBtn();

        //create building   
        SetBuildOpenLevel(buildingType);

        int level = UserInformation.level;
        // _isOpen keeps its default false unless SetBuildOpenLevel sets it, so a closed building
        // starts as the base model.
        if (_isOpen)
            BuildToAdvanced();
        else
            BuildToBase();


        // Runs after a model exists, because SetTouch and SetDarkness read the children of
        // _mainBuilding.
        InitStatus();
    }

    private void OnDestroy()
    {
        MenuController.delegateOnUpgradeStatusChanged -= OnArchiteGate;
        MenuController.delegateOnUpgradeStart -= OnUpgradeStart;
        MenuController.delegateOnUpgradeFinished -= OnUpgradeEnd;
    }

    /// <summary>
    /// Airfield is always open; Laboratory and Shop follow flags in ConstantData, while Ordnance
    /// and Gacha compare the player level with a threshold, e.g. level 5 against a threshold of 5
    /// opens it.
    /// </summary>
    private void SetBuildOpenLevel(BuildingType type)
    {
        switch (type)
        {
            case BuildingType.Airfield:
                _buildingOpenLevel = 0;
                _isOpen = true;
                break;
            case BuildingType.Laboratory:
                _buildingOpenLevel = ConstantData.DeviceCenterOpenMissionLevel;
                if (ConstantData.isDeviceCenterOpen)
                    _isOpen = true;
                break;
            case BuildingType.Ordnance:
                _buildingOpenLevel = ConstantData.WeaponCenterOpenLevel;
                if (UserInformation.level >= _buildingOpenLevel)
                    _isOpen = true;
                break;
            case BuildingType.Gacha:
                _buildingOpenLevel = ConstantData.GachaOpenLevel;
                if (UserInformation.level >= _buildingOpenLevel)
                    _isOpen = true;
                break;
            case BuildingType.Shop:
                _buildingOpenLevel = ConstantData.ShopOpenMissionLevel;
                if (ConstantData.isShopOpen)
                    _isOpen = true;
                break;
        }
    }

    private void SetTimePosition()
    {
        switch (buildingType)
        {
            case BuildingType.Airfield:
                break;
            case BuildingType.Laboratory:
                break;
            case BuildingType.Ordnance:
                break;
            case BuildingType.Gacha:
                break;
            case BuildingType.Shop:
                break;
        }
    }

    private void OnWaitting(float timePassed)
    {
        // GameTimer passes the time left; with the total the bar can show progress, e.g. 90 of
        // 120 seconds left.
        float constTime = MenuController.GetUpgradeTimeConst(buildingType);
        _time.UpdateView(timePassed, constTime);
    }

    /// <summary>
    /// Restores the view from the status kept in MenuController. When an upgrade is running it also
    /// hands OnWaitting to ShowTime so the bar keeps updating; the upgrade button stays hidden in
    /// both branches.
    /// </summary>
    private void InitStatus()
    {
        _status = MenuController.GetBuildingStatus(buildingType);
        if (_status == 1)
        {
            ShowTimeUI();
            CreateUpgradeDevice();
            MenuController.ShowTime(buildingType, OnWaitting);

            SetTouch(false);
            SetDarkness(0.4f);
        }
        else
        {
            HideTimeUI();
            SetTouch(true);
            SetDarkness(1);
        }
    }

    /// <summary>
    /// For Airfield its model's touch state is left as it is; for every other type each touchable
    /// child of the current model is switched.
    /// </summary>
    private void SetTouch(bool isVisible)
    {
        if (buildingType == BuildingType.Airfield)
            return;

        foreach (var targetTouchabelObject in childrenTouchabelObjects)
            targetTouchabelObject.isTouchAble = isVisible;
    }

    /// <summary>
    /// The 0.4 darkness set by ShowUpgradeBtn is left in place here; only the button, timer, device
    /// and touch change.
    /// </summary>
    private void OnUpgradeStart(BuildingType type)
    {
        if (type != buildingType)
            return;

        MenuController.SetBuildingStatus(type, 1);

        HideUpgradeBtn();
        ShowTimeUI();
        CreateUpgradeDevice();

        SetTouch(false);
    }

    private void OnUpgradeEnd(BuildingType type)
    {
        if (type != buildingType)
            return;

        int level = MenuController.GetLevel(type);


        // The model is swapped only at levels 1, 4 and 7; finishing at level 4 builds the middle
        // model, while level 2 or 3 keeps the current one.
        if (level == 1)
            BuildToJunor();
        else if (level == 4)
            BuildToMiddle();
        else if (level == 7)
            BuildToAdvanced();

        if (buildingType == BuildingType.Airfield)
            Debug.Log("status end:  " + _status);
        // Reset in this object and in MenuController so that a later InitStatus also sees the
        // building as idle.
        _status = 0;
        MenuController.SetBuildingStatus(type, _status);

        // If the upgrade started at level 0, CreateUpgradeDevice removed the main model, and a
        // finished level of 1 brings in the junior model above before the device goes.
        DestroyUpgradeDevice();
        HideTimeUI();
        SetDarkness(1);

        SetTouch(true);
    }

    /// <summary>
    /// Ignored while upgrading. True dims and locks the model and may show the button; false
    /// restores full brightness and touch and hides the button.
    /// </summary>
    private void OnArchiteGate(bool isOn)
    {
        if (_status == 1)
            return;

        if (isOn)
            ShowUpgradeBtn();
        else
        {
            SetDarkness(1);
            SetTouch(true);
            HideUpgradeBtn();
        }
    }

    #region Field

    private void ShowTimeUI()
    {
        _time.gameObject.SetActive(true);
    }

    private void HideTimeUI()
    {
        _time.gameObject.SetActive(false);
    }


    /// <summary>
    /// Filled on first use from the current model and cleared by each BuildTo method, so it always
    /// refers to the latest model after a rebuild.
    /// </summary>
    private RectMesh[] childrecRectMeshs
    {
        get
        {
            if (_childrenRectMeshs == null)
            {
                _childrenRectMeshs = _mainBuilding.GetComponentsInChildren<RectMesh>();
            }
            return _childrenRectMeshs;
        }
    }

    private TouchableObject[] childrenTouchabelObjects
    {
        get
        {
            if (_childrenTouchabelObjects == null)
            {
                _childrenTouchabelObjects = _mainBuilding.GetComponentsInChildren<TouchableObject>();
            }
            return _childrenTouchabelObjects;
        }
    }


    /// <summary>
    ///     Set the darkness of 3D object. Get the child of 3D object and then set color
    /// </summary>
    /// <param name="darkness">Darkness.</param>
    private void SetDarkness(float darkness)
    {
        // Each channel gets the same value with alpha kept at 1; 0.4 gives a grey tint and 1
        // restores the original colour.
        foreach (var rectMesh in childrecRectMeshs)
        {
            rectMesh.Color = new Color(darkness, darkness, darkness, 1);
        }
    }

    #endregion

    #region Can_Be_Upgraded

    /// <summary>
    /// The model is dimmed and locked even when the level check keeps the button hidden; a level 1
    /// player sees the Shop darkened with no button, while Airfield shows it at any level.
    /// </summary>
    private void ShowUpgradeBtn()
    {
        SetTouch(false);
        SetDarkness(0.4f);

        switch (buildingType)
        {
            case BuildingType.Shop:
                if (UserInformation.level > 1)
                    _baseBtn.gameObject.SetActive(true);
                break;
            case BuildingType.Laboratory:
                if (UserInformation.level > 1)
                    _baseBtn.gameObject.SetActive(true);
                break;
            case BuildingType.Ordnance:
                if (UserInformation.level >= 2)
                    _baseBtn.gameObject.SetActive(true);
                break;
            case BuildingType.Gacha:
                if (UserInformation.level > 1)
                    _baseBtn.gameObject.SetActive(true);
                break;
            case BuildingType.Airfield:
                _baseBtn.gameObject.SetActive(true);
                break;
        }
    }

    private void HideUpgradeBtn()
    {
        _baseBtn.gameObject.SetActive(false);
    }

    #endregion

    #region Upgrade_Device

    /// <summary>
    /// At level 0 the base model is removed and a junior device is placed at the origin. Otherwise
    /// the general device is initialised with the type and placed by SetUpdateDevicePosition.
    /// </summary>
    private void CreateUpgradeDevice()
    {
        int level = MenuController.GetLevel(buildingType);

        if (level == 0)
        {
            Destroy(_mainBuilding);
            _upgradeDevice = Instantiate(PrefabUpdateDeviceJunor) as GameObject;
            _upgradeDevice.transform.parent = transform;
            _upgradeDevice.transform.localPosition = new Vector3(0, 0, -4);
        }
        else
        {
            _upgradeDevice = Instantiate(PrefabUpdateDevice) as GameObject;
            _upgradeDevice.GetComponent<UpdateDevice>().Init(buildingType);
            _upgradeDevice.transform.parent = transform;
            SetUpdateDevicePosition(buildingType);
        }
    }

    private void DestroyUpgradeDevice()
    {
        Destroy(_upgradeDevice);
    }

    #endregion

    #region Building

    /// <summary>
    /// Types without a case here, such as Airfield, keep whatever local position they have after
    /// parenting.
    /// </summary>
    private void BuildToBase()
    {
        Destroy(_mainBuilding);

        _mainBuilding = Instantiate(PrefabBaseBuilding) as GameObject;
        _childrenRectMeshs = null;
        _childrenTouchabelObjects = null;

        _mainBuilding.transform.parent = transform;

        switch (buildingType)
        {
            case BuildingType.Ordnance:
                _mainBuilding.transform.localPosition = new Vector3(0, -20, -1);
                break;
            case BuildingType.Laboratory:
                _mainBuilding.transform.localPosition = new Vector3(0, 24, -1);
                break;
            case BuildingType.Shop:
                _mainBuilding.transform.localPosition = new Vector3(0, 8, -1);
                break;
            case BuildingType.Gacha:
                _mainBuilding.transform.localPosition = new Vector3(0, 16, -1);
                break;
        }
    }

    private void BuildToJunor()
    {
        Destroy(_mainBuilding);

        _mainBuilding = Instantiate(PrefabJunor) as GameObject;
        _childrenRectMeshs = null;
        _childrenTouchabelObjects = null;

        _mainBuilding.transform.parent = transform;
        _mainBuilding.transform.localPosition = Vector3.zero;
    }

    private void BuildToMiddle()
    {
        Destroy(_mainBuilding);

        _mainBuilding = Instantiate(PrefabMiddle) as GameObject;
        _childrenRectMeshs = null;
        _childrenTouchabelObjects = null;

        _mainBuilding.transform.parent = transform;
        _mainBuilding.transform.localPosition = Vector3.zero;
    }

    private void BuildToAdvanced()
    {
        Destroy(_mainBuilding);

        _mainBuilding = Instantiate(PrefabAdvanced) as GameObject;
        _childrenRectMeshs = null;
        _childrenTouchabelObjects = null;

        _mainBuilding.transform.parent = transform;
        _mainBuilding.transform.localPosition = Vector3.zero;
        // Needs a child named "Text" on the advanced prefab; the z of -3 is set before the label
        // text is filled in.
        var text = _mainBuilding.transform.Find("Text").GetComponent<NativeTextSprite>();
        text.transform.localPosition = new Vector3(text.transform.localPosition.x, text.transform.localPosition.y, -3);
        if (text != null)
            switch (buildingType)
            {
                case BuildingType.Airfield:
                    text.text = StaticData.textSettings.MISSION;
                    break;
                case BuildingType.Shop:
                    text.text = StaticData.textSettings.SHOP;
                    // For these three languages the label is squeezed to 0.6 in x.
                    if (StaticData.language == SystemLanguage.Italian.ToString()
                        || StaticData.language == SystemLanguage.French.ToString()
                        || StaticData.language == SystemLanguage.Russian.ToString())
                        text.transform.SetLocalScaleX(0.6f);
                    break;
                case BuildingType.Ordnance:
                    text.text = StaticData.textSettings.ORDNANCE;
                    break;
                case BuildingType.Gacha:
                    text.text = StaticData.textSettings.CASINO;
                    break;
                case BuildingType.Laboratory:
                    text.text = StaticData.textSettings.LABORATORY; 
                    break;
            }
    }

    #endregion

    #region Position

    private void SetBaseButtonPosition(BuildingType type)
    {
        // Uses the same z of -4 as the timer bar and upgrade devices, whatever the type.
        _baseBtn.transform.localPosition = new Vector3(10, 0, -4);
        _baseBtn.transform.localScale = new Vector3(0.7f, 0.7f, 1);
    }

    private void SetUpdateDevicePosition(BuildingType type)
    {
        // Gacha has no case, so its device keeps the position it has after parenting.
        switch (type)
        {
            case BuildingType.Airfield:
                _upgradeDevice.transform.localPosition = new Vector3(-30, 0, -4);
                break;
            case BuildingType.Laboratory:
                _upgradeDevice.transform.localPosition = new Vector3(-73, -6, -4);
                break;
            case BuildingType.Ordnance:
                _upgradeDevice.transform.localPosition = new Vector3(-67, -32, -4);
                break;
            case BuildingType.Shop:
                _upgradeDevice.transform.localPosition = new Vector3(-59, -14, -4);
                break;
        }
    }

    #endregion


	void Update () 
	{
		if(buildingType == BuildingType.Airfield)
		{
		}
	}
	
}

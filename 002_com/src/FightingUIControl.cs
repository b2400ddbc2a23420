/*
 * Runs the fight HUD around the start of battle. Awake hooks the boss, reward-wave and game-over
 * events, which OnDestroy unhooks as the same set, and wires the start button to hide itself,
 * slide the HUD in and start the game. Child panels are found by name on first access and then
 * cached. A game-over event picks the victory or defeat coroutine from its flag.
 */
using UnityEngine;

public class FightingUIControl : MonoBehaviour 
{
    public TouchableObject startButton;
    public GameWinUI gameWinUI;
    public GameOverUI gameOverUI;

    GameObject _bottom;
    /// <summary>
    /// Lazily found child; if no child named Bottom exists, Find returns null and .gameObject
    /// throws. The other panel properties follow the same pattern.
    /// </summary>
    GameObject bottom
    {
        get
        {
            if (_bottom == null)
            {
                _bottom = transform.Find ("Bottom").gameObject;
            }
            return _bottom;
        }
        
    }
    
    GameObject _gunBulletEnery;
    GameObject gunBulletEnery
    {
        get
        {
            if (_gunBulletEnery == null)
            {
                _gunBulletEnery = transform.Find ("GunBulletEnergy").gameObject;
            }
            return _gunBulletEnery;
        }
    }
    
    GameObject _heroBoard;
    GameObject heroBoard
    {
        get
        {
            if (_heroBoard == null)
            {
                _heroBoard = transform.Find ("HeroBoard").gameObject;
            }
            return _heroBoard;
        }
    }
    
    GameObject _resourceBar;
    GameObject resourceBar
    {
        get
        {
            if (_resourceBar == null)
            {
                _resourceBar = transform.Find ("TopBar").gameObject;
            }
            return _resourceBar;
        }
    }

    GameObject _levelName;
    GameObject levelName
    {
        get
        {
            if (_levelName == null)
            {
                _levelName = transform.Find ("LevelName").gameObject;
            }
            return _levelName;
        }
    }

	void Awake() 
	{
        BossControl.delegateShowBoss += HideLevelName;
        WaveTipsControl.delegateShowRewardZombieWave += HideLevelName;
        ZombieSystemManager.delegateGameOver += ShowGameOver;
        // The end screens wait hidden. The start button ends the device placement and begins the fight.
        gameWinUI.gameObject.SetActive(false);
        gameOverUI.gameObject.SetActive(false);
        startButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.START_BUTTON;
        startButton.SetClickEvent(() =>
        {
            startButton.gameObject.SetActive(false);
            Show();
            GamingUIControler.StartGame();
        });
	}

    void ShowGameOver(bool won)
    {
        // The flag picks which screen's coroutine runs, hosted on this object.
        StartCoroutine(won ? gameWinUI.VictoryAnimation() : gameOverUI.Reset());
    }

	void OnDestroy()
	{
        // Must mirror the subscriptions in Awake, or the static events would keep calling into
        // this destroyed object.
        BossControl.delegateShowBoss -= HideLevelName;
        WaveTipsControl.delegateShowRewardZombieWave -= HideLevelName;
        ZombieSystemManager.delegateGameOver -= ShowGameOver;

	}

    public void HideLevelName()
    {
        // MoveBy is relative, so each call raises the name another 56; after Show has finished it
        // goes from 228 to 284.
        iTween.MoveBy(levelName, iTween.Hash(
            "y", 56, 
            "easetype", iTween.EaseType.easeOutCubic,
            "time", 0.7f));
    }

    public void Show()
    {
        gameObject.SetActive(true);
        
        // Each panel is reset to a displaced start and slides in over 0.7 s, so repeated calls
        // land in the same place; end points are start plus the MoveBy amount: bottom -400 + 200 =
        // -200, gun panel 600 - 205 = 395, hero board -600 + 337 = -263, top bar 300 - 300 = 0,
        // level name 290 - 62 = 228.
        bottom.transform.localPosition = new Vector3(0, -400, 0);
        gunBulletEnery.transform.localPosition = new Vector3(600, -102, 0);
        heroBoard.transform.localPosition = new Vector3(-600, 204, 0);
        resourceBar.transform.localPosition = new Vector3(300, 0, -3);
        levelName.transform.localPosition = new Vector3(0, 290, 0);

        iTween.MoveBy (bottom, iTween.Hash (
            "y", 200,
            "easetype", iTween.EaseType.easeOutCubic, 
            "time", 0.7f));
        iTween.MoveBy (gunBulletEnery, iTween.Hash (
            "x", -205,
            "easetype", iTween.EaseType.easeOutCubic, 
            "time", 0.7f));
        iTween.MoveBy (heroBoard, iTween.Hash (
            "x", 337,
            "easetype", iTween.EaseType.easeOutCubic, 
            "time", 0.7f));
        iTween.MoveBy (resourceBar, iTween.Hash (
            "x", -300,
            "easetype", iTween.EaseType.easeOutCubic, 
            "time", 0.7f));
        iTween.MoveBy (levelName, iTween.Hash (
            "y", -62,
            "easetype", iTween.EaseType.easeOutCubic, 
            "time", 0.7f));
    }
}

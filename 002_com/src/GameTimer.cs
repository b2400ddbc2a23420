/*
 * Runs per-building countdowns as coroutines on one persistent object. ExecuteDelay resumes the
 * end time stored for a building type through MenuController, or stores a new one when none is
 * set. It then reports the remaining time every frame and calls the action once the system time
 * passes that end.
 */
using UnityEngine;
using System.Collections;

public class GameTimer : MonoBehaviour
{
    private static GameTimer _instance = null;

    public static GameTimer INSTANCE
    {
        get {
            // Creates the object on first access; Awake then registers it and keeps it alive
            // across scene loads.
            if (_instance == null)
                _instance = new GameObject("GameTimer").AddComponent<GameTimer>();
            return _instance;
        }
    }
	 #region Unity lifecycle
    
    void Awake()
    {   
        if (_instance != null && _instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        _instance = this;
        DontDestroyOnLoad(this.gameObject);

    }

    void OnDestroy()
    {
       if (_instance == this)
           _instance = null;
    }

    #endregion // Unity lifecycle
		
    public void ExecuteDelay(System.Action action, float delay,System.Action<float> onWaitting,BuildingType type)
    {
        StartCoroutine(_executeDelay(action, delay, onWaitting,type));
    }
    
    IEnumerator _executeDelay(System.Action action, float delay,System.Action<float> onWaitting,BuildingType type)
    {
        int timeSinceStart = MenuController.SystemTime;
        int endTime ;
        // Zero means no end time is stored. For example, system time 100 and a constant of 30
        // store 130, and the action fires once the time reaches 131.
        if(MenuController.GetTime(type) == 0)
        {
            endTime = timeSinceStart + MenuController.GetUpgradeTimeConst(type);
            MenuController.SetTime(type,endTime);      
        }
        else
            endTime = MenuController.GetTime(type);

        
        while (MenuController.SystemTime <= endTime)
        {
            if(onWaitting != null)
               onWaitting(endTime - MenuController.SystemTime);
            
            yield return 0;
        }

        action();
        yield break;
    }
}

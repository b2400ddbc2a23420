/*
 * Shows a warning panel with a Facebook button and an email button. A successful Facebook login
 * reloads the BootStrap scene. The panel hides itself on a user-info change and reappears on a
 * Facebook logout, and the static subscriptions made in Awake are removed in OnDestroy.
 */
using UnityEngine;
public class Warning : MonoBehaviour
{
    public BaseButton facebook;
    public BaseButton email;

    void Awake()
    {

        facebook.delegateUpEvent = () =>
        {
            FacebookManager.instance.FBLogin(()=>
            {
                LoadingView.LoadLevelAsync(SceneType.BootStrap, null);
            });
        };

        email.delegateUpEvent = () =>
        {
            ShowRegister();
        };


        UserInfoListeners.delegateUserinfoChange += HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB += LogoutFacebook;
    }

    void OnDestroy()
    {
        UserInfoListeners.delegateUserinfoChange -= HadBindFacebook;
        UserInfoListeners.delegateUserLogoutFB -= LogoutFacebook;
    }

    void HadBindFacebook()
    {
        gameObject.SetActive(false);
    }

    void LogoutFacebook()
    {
        gameObject.SetActive(true);
    }

    public void ShowRegister()
    {
    }
}

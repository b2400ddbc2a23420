/*
 * Implements a name-entry page. Touching the "Sifter" area fills in a random name. The Next button
 * checks the typed name: after trimming, it must not be empty, may contain only ASCII letters,
 * digits, space, apostrophe, period or '\0', and may be at most INPUT_LENGTH characters long. A
 * failed check opens ConfirmWindow with a message. A valid name is stored in
 * GameGlobal.registerName and delegateNext is raised.
 */
using UnityEngine;

public class PutNamePage : MonoBehaviour
{
    /// <summary>
    /// The limit is compared with the trimmed length. For example, "  Ann  " counts as 3
    /// characters.
    /// </summary>
    private static int INPUT_LENGTH = 20;

    NativeTextSprite _name;

    TouchableObject _sifter;

    BaseButton _next;

    public System.Action delegateNext;

    UITextInput _inputUI;

    NativeTextSprite _tipsText;

    void Awake()
    {
        _inputUI = transform.Find("InputBar").GetComponent<UITextInput>();
        _sifter = transform.Find("Sifter").GetComponent<TouchableObject>();
        _name = transform.Find("InputBar/text").GetComponent<NativeTextSprite>();
        _tipsText = transform.Find("Text").GetComponent<NativeTextSprite>();

        _tipsText.text = StaticData.textSettings.INPUT_NAME_TIPS;

        _next = transform.Find("Next").GetComponent<BaseButton>();
        _next.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.NEXT_BUTTON;

        // The random name is written to both the label and the input, so the later check reads the
        // same value that is shown. The cursor is hidden afterwards.
        _sifter.SetClickEvent(() =>
        {
            _name.text = NameSettingData.GetRandomName();
            _inputUI.text = _name.text;
            _inputUI.isCursoVisiable = false;
        });

        _next.delegateUpEvent = () =>
        {
            SoundManager.GetInstance().Play("button", 1);

            // Whitespace-only input is rejected here with a separate UPDATE_NAME_TIPS message.
            if (_inputUI.text.Trim() == string.Empty)
            {
                ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.UPDATE_NAME_TIPS, null, null,null,false);
            }
            else
            {
                char[] array = _inputUI.text.Trim().ToCharArray();
                bool flag = true;
                for (int i = 0; i < array.Length; i++)
                {
                    // Any other character clears the flag, for example 'é', '-' or '_'. The loop
                    // keeps going after a failure, but the result is the same.
                    if ((array[i] < 'a' || array[i] > 'z') && (array[i] < 'A' || array[i] > 'Z') && (!array[i].Equals(' ') && !array[i].Equals('\'') && (!array[i].Equals('.') && !array[i].Equals('\0'))) && (array[i] < '0' || array[i] > '9'))
                    {
                        flag = false;
                    }
                }

                if (_inputUI.text.Trim() == string.Empty)
                {
                    flag = false;
                }

                // A name of 21 letters passes the character check but fails this length test, and
                // both failures show the same UPDATE_NAME_LIMITS message.
                if (!flag || array.Length > INPUT_LENGTH)
                {
                    ConfirmWindow.GetInstance().InitialWindow(StaticData.textSettings.UPDATE_NAME_LIMITS, null, null, null, false);
                    return;
                }

                // The untrimmed text is the value stored.
                GameGlobal.registerName = _inputUI.text;
                if (delegateNext != null)
                {
                    delegateNext();
                }
            }
        };
    }
}

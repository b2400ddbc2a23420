/*
 * Runs a hero-choice panel with four pages, numbered 0 to 3, that the player moves through with
 * the left and right arrows. Each page change goes through ArrowControl into SetInfo, which loads
 * the icon, the title image and the three texts for the current _index. The Next button copies the
 * chosen index into GameGlobal.registerImageIndex before raising delegateStartGame. Child
 * components are found by child name, and the lazy getters keep them after the first lookup.
 */
using UnityEngine;

public class ChooseHeroType : MonoBehaviour
{
    private ImageSwitch _icon;
    private ImageSwitch _title;

    private NativeTextSprite _text1;
    private NativeTextSprite _text2;
    private NativeTextSprite _text3;

    private NativeTextSprite _titleText;

    private BaseButton _arrowLeft;

    private BaseButton _arrowRight;

    private BaseButton _start;

    public System.Action delegateStartGame;

    /// <summary>
    /// There is one entry for each page index from 0 to 3. SetText3 indexes this array directly, so
    /// a fifth page would throw an IndexOutOfRangeException unless the array grows too.
    /// </summary>
    string[] _text3String = new string[] { " ", " ", " ", " " };

    /// <summary>
    /// This is the current page. No code clamps it, so it stays within 0 to 3 only because
    /// ArrowControl hides an arrow when the index reaches that end.
    /// </summary>
    int _index = 0;

    void Awake()
    {
        _titleText = transform.Find("Text").GetComponent<NativeTextSprite>();

        _titleText.text = StaticData.textSettings.CHOOSE_METHOD;

        // Page 0 is filled before the arrows are wired, so the panel never appears empty.
        SetInfo(0);

        InitArrows();

        startButton.transform.Find("Text").GetComponent<NativeTextSprite>().text = StaticData.textSettings.NEXT_BUTTON;

        // The index is written to registerImageIndex before the delegate is invoked, so the
        // listener already sees the player's choice.
        startButton.delegateUpEvent = () => 
        { 
            SoundManager.GetInstance().Play("button",1);

            GameGlobal.registerImageIndex = _index;

            if (delegateStartGame != null)
            {
                delegateStartGame();
            }
        };
    }


    /// <summary>
    /// The flag only changes whether the start button accepts touches; it does not hide or show the
    /// button.
    /// </summary>
    public void SetStartGameButtonTouch(bool isVisible)
    {
        startButton.GetComponent<TouchableObject>().isTouchAble = isVisible;
    }


    /// <summary>
    /// The first access looks up the "Icon" child and caches it. Later calls reuse that cached
    /// component.
    /// </summary>
    ImageSwitch icon
    {
        get
        {
            if (_icon == null)
            {
                _icon = transform.Find("Icon").GetComponent<ImageSwitch>();
            }
            return _icon;
        }
    }

    ImageSwitch title
    {
        get
        {
            if (_title == null)
            {
                _title = transform.Find("Title").GetComponent<ImageSwitch>();
            }
            return _title;
        }
    }

    NativeTextSprite text1
    {
        get
        {
            if (_text1 == null)
            {
                _text1 = transform.Find("Text1").GetComponent<NativeTextSprite>();
            }
            return _text1;
        }
    }

    NativeTextSprite text2
    {
        get
        {
            if (_text2 == null)
            {
                _text2 = transform.Find("Text2").GetComponent<NativeTextSprite>();
            }
            return _text2;
        }
    }

    NativeTextSprite text3
    {
        get
        {
            if (_text3 == null)
            {
                _text3 = transform.Find("Text3").GetComponent<NativeTextSprite>();
            }
            return _text3;
        }
    }

    BaseButton startButton
    {
        get
        {
            if (_start == null)
            {
                _start = transform.Find("StartButton").GetComponent<BaseButton>();
            }
            return _start;
        }
    }

    void SetIcon(int index)
    {
        icon.SetImage(index);
    }

    void SetTitle(int index)
    {
        title.SetImage(index);
    }

    void SetText1(int index)
    {
        text1.text = StaticData.textSettings.TITLE_NAME_ARRAY[index];
    }

    void SetText2(int index)
    {
        text2.text = StaticData.textSettings.TITLE_DES_ARRAY[index];

        AnimationForCoroutine.GetPlusStringByTotal(text2, 240);
    }

    void SetText3(int index)
    {
        text3.text = _text3String[index];
        AnimationForCoroutine.GetPlusStringByTotal(text3, 440);
    }

    void InitArrows()
    {
        _arrowLeft = transform.Find("LeftArrow").GetComponent<BaseButton>();
        _arrowRight = transform.Find("RightArrow").GetComponent<BaseButton>();

        // _index is still 0 during Awake, so this branch always runs and hides the left arrow at
        // startup.
        if (_index == 0)
        {
            _arrowLeft.gameObject.SetActive(false);
            _arrowRight.gameObject.SetActive(true);
        }

        // Each arrow changes _index by exactly one, and ArrowControl then redraws the page and
        // updates which arrows are visible.
        _arrowLeft.delegateUpEvent = () =>
        {
            _index--;
            ArrowControl();
        };

        _arrowRight.delegateUpEvent = () =>
        {
            _index++;
            ArrowControl();
        };
    }

    void SetInfo(int index)
    {
        SetIcon(index);
        SetTitle(index);
        SetText1(index);
        SetText2(index);
        SetText3(index);
    }

    /// <summary>
    /// For example, pressing right on page 2 sets _index to 3. The page is redrawn, the right arrow
    /// is hidden, and the left arrow stays active.
    /// </summary>
    void ArrowControl()
    {
        SetInfo(_index);
        if (_index == 0)
        {
            _arrowLeft.gameObject.SetActive(false);
        }
        else if(!_arrowLeft.gameObject.activeSelf)
        {
            _arrowLeft.gameObject.SetActive(true);
        }

        // The upper bound of 3 must match the length of _text3String.
        if (_index == 3)
        {
            _arrowRight.gameObject.SetActive(false);
        }
        else if (!_arrowRight.gameObject.activeSelf)
        {
            _arrowRight.gameObject.SetActive(true);
        }
    }
}

/*
 * Shows one material's icon and amount text, and opens a tips window with its name and description
 * when the icon is tapped. The per-material stone overload caches the needed and held amounts, so
 * RefreshMaterialsAmount can later show what remains after spending.
 */
using UnityEngine;

public class MaterialBox : BaseMonoBehaviour
{
    public Sprite icon;
    public NativeTextSprite bottomText;
    public bool isKeyMaterial;

    public TextureRegion[] texturesForQuality = new TextureRegion[3];   

    private int _amount;
    private int _totalAmount;
    private string _title = string.Empty;
    private string _description = string.Empty;


    void Awake()
    {
        icon.gameObject.AddComponent<TouchableObject>().SetClickEvent(() =>
            {
                // The tip is placed at the box position offset by (180, 50).
                TipsWindow.GetInstance().Show(_title, _description, Position + new Vector2(180.0f, 50f), false);
                TipsWindow.GetInstance().SetArrowPosition(3);
            }
        );
    }

    public void InitialStone(TextureRegion tex, int amount, int id, string typeName)
    {
        _amount = amount;
        _totalAmount = UserInformation.GetMaterialAmount(id);
        InitialText(typeName, MaterialManager.GetNormalMaterialDes(id));
        icon.SetImageRegion(tex);	//设置icon
        bottomText.text = _totalAmount.ToString() + " / " + amount.ToString();  //设置需求数量
        // Holding 3 of 5 needed shows "3 / 5" in red; holding 5 or more shows white.
        bool isEnough = (amount <= _totalAmount) ? true : false;
        if (isEnough)
        {
            bottomText.textMesh.Color = Color.white;
        }
        else
        {
            bottomText.textMesh.Color = Color.red;
        }
    }
    //根据消耗材料后的数量刷新
    public void RefreshMaterialsAmount()
    {
        // Holding 8 with 5 needed shows "3 / 5"; a total below the need shows 0.
        int amount = (_totalAmount >= _amount) ? _totalAmount - _amount : 0;
        bottomText.text = amount.ToString() + " / " + _amount.ToString();
    }

    public void InitialAmount(TextureRegion tex, int amount, int id, string typeName)
    {
        _amount = amount;
        InitialText(typeName, MaterialManager.GetNormalMaterialDes(id));
        icon.SetImageRegion(tex);	//设置icon
        bottomText.text = " X " + amount.ToString();
    }

    public void InitialText(string text, string smallText)
    {
        _title = text;
        _description = smallText;
    }

    /// <summary>
    /// Crystal variant: sets the fixed crystal title and description plus an amount, and leaves the
    /// icon unchanged.
    /// </summary>
    public void InitialStone(int amount)
    {
        InitialText(StaticData.textSettings.CRYSTALS, StaticData.textSettings.CRYSTAL_DES);
        bottomText.text = " X " + amount.ToString();
    }
}

/*
 * Shows a grid of footprint cells under an obstacle being placed, with four arrow buttons that
 * nudge it. Awake builds a pool of 16 hidden cells, wires each arrow's press to an axis-locked
 * drag and each click to a one-step move that is undone when the wrapper rejects the new place,
 * then hides itself under the wrapper. SetSize must follow Awake, since it uses the pooled cells;
 * it centres the cells and places the arrows, and SetCellState recolours them.
 */
using UnityEngine;

public class CellBottomCreater : BaseMonoBehaviour
{
    public TextureRegion normalCellTex;
    public TextureRegion redCellTex;
    public GameObject prefabCell;
    public GameObject obstacleWrapper;
    private ObstacleWraper _wapper;
    /// <summary>
    /// Index 0 sits above the grid, 1 below, 2 left and 3 right, as SetSize places them.
    /// </summary>
    public Sprite[] arrows = new Sprite[4];
    private GameObject[] cells = new GameObject[16];
    private Vector2[] _position = new Vector2[16];
    void Awake()
    {
        _wapper = obstacleWrapper.GetComponent<ObstacleWraper>();
        for (var i = 0; i < 16; i++)
        {
            var cell = (GameObject)Instantiate(prefabCell);
            cells[i] = cell;
            cells[i].transform.parent = transform;
            cells[i].SetActive(false);
        }
        // A press locks the drag to Y for the vertical arrows and to X for the horizontal ones,
        // and sets deltaPositon to the arrow position negated, e.g. an arrow at (0, 72) gives (0,
        // -72).
        arrows[0].touchableObject.SetDownEvent(()=>
                                               {
            _wapper.obstacleCreater.selected = true;
            _wapper.obstacleCreater.moveState = ObstacleCreater.MoveState.DirectY;
            _wapper.deltaPositon = arrows[0].LocalPosition * -1;
            return false;
        });
        arrows[1].touchableObject.SetDownEvent(()=>
                                               {
            _wapper.obstacleCreater.selected = true;
            _wapper.obstacleCreater.moveState = ObstacleCreater.MoveState.DirectY;
            _wapper.deltaPositon = arrows[1].LocalPosition * -1;
            return false;
        });
        arrows[2].touchableObject.SetDownEvent(()=>
                                               {
            _wapper.obstacleCreater.selected = true;
            _wapper.obstacleCreater.moveState = ObstacleCreater.MoveState.DirectX;
            _wapper.deltaPositon = arrows[2].LocalPosition * -1;
            return false;
        });
        arrows[3].touchableObject.SetDownEvent(()=>
                                               {
            _wapper.obstacleCreater.selected = true;
            _wapper.obstacleCreater.moveState = ObstacleCreater.MoveState.DirectX;
            _wapper.deltaPositon = arrows[3].LocalPosition * -1;
            return false;
        });
        // Each click moves one step, 32 vertically or 28 horizontally, and moves back by the same
        // amount if CheckCells rejects the new spot.
        arrows[0].touchableObject.SetClickEvent(()=>
                                                {
            SoundManager.GetInstance().Play("common_click", 1);
            Utils.Move(obstacleWrapper, 0, 32);
            if(!CheckCells())
            {
                Utils.Move(obstacleWrapper, 0, -32);
            }
        });
        arrows[1].touchableObject.SetClickEvent(()=>
                                                {
            SoundManager.GetInstance().Play("common_click", 1);
            Utils.Move(obstacleWrapper, 0, -32);
            if(!CheckCells())
            {
                Utils.Move(obstacleWrapper, 0, 32);
            }
        });
        arrows[2].touchableObject.SetClickEvent(()=>
                                                {
            SoundManager.GetInstance().Play("common_click", 1);
            Utils.Move(obstacleWrapper, -28, 0);
            if(!CheckCells())
            {
                Utils.Move(obstacleWrapper, 28, 0);
            }
        });
        arrows[3].touchableObject.SetClickEvent(()=>
                                                {
            SoundManager.GetInstance().Play("common_click", 1);
            Utils.Move(obstacleWrapper, 28, 0);
            if(!CheckCells())
            {
                Utils.Move(obstacleWrapper, -28, 0);
            }
        });
        gameObject.SetActive(false);
        transform.parent = obstacleWrapper.transform;
    }
	
    /// <summary>
    /// On refusal this also shows the red forbidden tip, so callers only have to undo the move.
    /// </summary>
    bool CheckCells()
    {
        if (!_wapper.CheckIsPlaceAvailable())
        {
            TipsWordsView.GetInstance().Show(StaticData.textSettings.PUT_DEVICE_FORBIDDEN, TipsColor.Red);
            return false;
        }
        return true;
    }
    /// <summary>
    /// sizeI * sizeJ must not exceed 16, the size of the cell pool, or the indexing below runs past
    /// it.
    /// </summary>
    public void SetSize(int sizeI, int sizeJ)
    {
        var v2 = MapData.size;
        for (var i = 0; i < 16; i++)
        {
            cells[i].SetActive(false);
        }
        for (var i = 0; i < sizeI; ++i)
        {
            for (var j = 0; j < sizeJ; ++j)
            {
                // Row-major, centred layout with 28-wide columns and MapData.size.y-tall rows: for
                // sizeJ = 3 the first x is (-1.5 + 0.5) * 28 = -28, giving columns at -28, 0 and
                // 28.
                _position[i * sizeJ + j] = new Vector2(
                    (-sizeJ / 2f + 0.5f) * 28f,
                    (-sizeI / 2f + 0.5f) * v2.y) 
                    + new Vector2(28 * j, 0) 
                    + new Vector2(0, v2.y * i);
                cells[i * sizeJ + j].SetActive(true);
                cells[i * sizeJ + j].transform.localPosition = new Vector3(_position[i * sizeJ + j].x, _position[i * sizeJ + j].y, 0);
            }
        }
        // Arrows sit outside the grid edges: for sizeJ = 2 the left one is at -28 - 30 = -58 and
        // the right one at 58; the vertical ones sit 40 beyond the top or bottom edge.
        arrows[2].LocalPosition = new Vector2(
            -sizeJ / 2f * 28f, 0)
                + new Vector2(-30, 0);
        arrows[0].LocalPosition = new Vector2(
            0, sizeI / 2f * v2.y)
                + new Vector2(0, 40);
        arrows[1].LocalPosition = new Vector2(
            0, -sizeI / 2f * v2.y)
                + new Vector2(0, -40);
        arrows[3].LocalPosition = new Vector2(
            sizeJ / 2f * 28f, 0)
                + new Vector2(30, 0);
    }

    /// <summary>
    /// All 16 cells are tinted, hidden ones too, so the colour still holds after a later SetSize
    /// shows more cells.
    /// </summary>
    public void SetCellState(bool isEmpty)
    {
        if(isEmpty)
        {
            for(int i=0; i<16; i++)
                cells[i].GetComponent<Sprite>().SetImageRegion(normalCellTex);
        }
        else
        {
            for(int i=0; i<16; i++)
                cells[i].GetComponent<Sprite>().SetImageRegion(redCellTex);
        }

    }
}

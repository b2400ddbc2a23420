/*
 * Clicking this object raises the hide-board event through MissionUIControler.HideMissionBoard.
 */
using UnityEngine;

public class MissionBoardHideView : BaseMonoBehaviour
{
    void Awake()
    {
        touchableObject.SetDownEvent(() => { return false; });

        touchableObject.SetClickEvent(() =>
        {
            MissionUIControler.HideMissionBoard();
        });
    }
}

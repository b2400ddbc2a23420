/*
 * Empty component; its attribute makes Unity add an Obstacle alongside it.
 */
using UnityEngine;

[RequireComponent(typeof(Obstacle))]
public class ThunderMaker : BaseMonoBehaviour
{

}

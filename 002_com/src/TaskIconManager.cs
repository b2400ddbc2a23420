/*
 * Maps each zombieIcons entry to its array position when the object wakes. GetIconsByID returns
 * null for any id that has no slot, rather than throwing.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskIconManager : MonoBehaviour
{
    public TextureRegion[] zombieIcons;

    Dictionary<int, TextureRegion> _iconsDictionary;

    void Awake()
    {
        _iconsDictionary = new Dictionary<int, TextureRegion>();
        for (int i = 0; i < zombieIcons.Length; i++)
        {
            _iconsDictionary.Add(i, zombieIcons[i]);
        }
    }

    public TextureRegion GetIconsByID(int id)
    {
        if (_iconsDictionary.ContainsKey(id))
        {
            return _iconsDictionary[id];
        }
        return null;
    }
}

/*
 * Material asset with id, type and image; each read of its name looks it up by id.
 */
using UnityEngine;

public class MaterialNormal : ScriptableObject
{
    public int				id;
    public NormalMaterialType type;
    public TextureRegion	image;

    public string materialName
    {
        get
        {
            return NameSettingData.GetNameById(id);
        }
    }

}

using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Class
{
    /// <summary>
    /// Asset holding every ClassData record, created from the Container/Class menu.
    /// </summary>
    [CreateAssetMenu(menuName = "Container/Class")]
    public class ClassDataContainer : BaseDataContainer<ClassData>
    {
    }

    /// <summary>
    /// A playable class: its name and image, and the parameters of its active abilities.
    /// </summary>
    [System.Serializable]
    public class ClassData
    {
        public int Id;

        public string Name;

        public Sprite Image;

        public List<RoleData.PresetActiveAbility> ActiveAbilities;
    }
}

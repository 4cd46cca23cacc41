/*
 * Defines reward rows and the Container/Reward ScriptableObject asset that holds them through
 * BaseDataContainer. Each row carries an Id and a TrueId, a sprite, a list of buff ranges, and a
 * list of active ability ids that limits which roles the reward suits.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Reward
{
    [System.Serializable]
    public class RewardData
    {
        [TableColumnWidth(150, true)]
        public int Id;
        [TableColumnWidth(100, true)] public int TrueId;

        [TableColumnWidth(200, true)] public List<int> ActiveAbilityFilter;

        [TableColumnWidth(200, true)]
        [PreviewField(150, ObjectFieldAlignment.Center)]
        public Sprite Image;

        [TableColumnWidth(350, true)] public List<BaseRangeData> Buffs;


        /// <summary>
        /// Returns only the Id, so lists and logs show a reward by its number.
        /// </summary>
        public override string ToString()
        {
            return Id.ToString();
        }

        /// <summary>
        /// True only when the given id appears in ActiveAbilityFilter. An empty filter matches
        /// nothing, and a null filter throws.
        /// </summary>
        public bool IsSuitableClass(int activeAbilityId)
        {
            return ActiveAbilityFilter.Contains(activeAbilityId);
        }
    }

    [CreateAssetMenu(menuName = "Container/Reward")]
    public class RewardDataContainer : BaseDataContainer<RewardData>
    {
    }
}

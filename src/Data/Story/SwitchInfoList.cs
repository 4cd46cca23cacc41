/*
 * A ScriptableObject asset, created from the DataBase/SwitchInfo menu, that holds a list of
 * SwitchInfo entries.
 */
using System;
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map;
using Random = UnityEngine.Random;


namespace RensaNix.CatRun.Data.Story
{
    [CreateAssetMenu(menuName = "DataBase/SwitchInfo")]
    public class SwitchInfoList : ScriptableObjectP
    {
        public List<SwitchInfo> Datas;

        /// <summary>
        /// Orders entries by ascending index in the form List.Sort accepts; for example, indexes 3
        /// and 1 compare as positive, so 1 goes first.
        /// </summary>
        private int SortByIndex(SwitchInfo item1, SwitchInfo item2)
        {
            return item1.index.CompareTo(item2.index);
        }
    }
}

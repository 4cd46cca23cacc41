/*
 * Three serializable pool records share one shape, an integer Id plus a list of entries drawn as
 * an editor table, and differ only in entry type: LevelItemDropData, ItemDropData or
 * ItemWeightData.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Pool
{
    [System.Serializable]
    public class LevelItemPoolData
    {
        public int Id;

        [TableList]
        public List<LevelItemDropData> Pool;
    }

    [System.Serializable]
    public class BaseItemPoolData
    {
        public int Id;

        [TableList]
        public List<ItemDropData> Pool;
    }

    [System.Serializable]
    public class ItemWeightPoolData
    {
        public int Id;

        [TableList]
        public List<ItemWeightData> Pool;
    }
}

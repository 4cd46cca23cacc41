namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// Drop, weight and range records of monsters, pools and rewards; each holds an Id and its one
    /// value, RangeInt its bounds alone.
    /// </summary>
    [System.Serializable]
    public class ItemDropData
    {
        public int Id;

        public float Probability;
    }

    [System.Serializable]
    public class LevelItemDropData
    {
        public int Id;

        public int Level;
    }

    [System.Serializable]
    public class ItemWeightData
    {
        public int Id;

        public int Weight;
    }

    [System.Serializable]
    public class BaseRangeData
    {
        public int Id;

        public float Min;

        public float Max;
    }

    [System.Serializable]
    public class RangeInt
    {
        public int Min;

        public int Max;
    }
}

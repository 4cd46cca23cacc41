namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// Ability records: an Id and its parameters; a dice ability also keeps how many dice it
    /// attaches to.
    /// </summary>
    [System.Serializable]
    public class DiceAbilityValueData
    {
        public int Id;

        public float[] Parameters;

        public int AttachNum;
    }

    [System.Serializable]
    public class PassiveAbilityValueData
    {
        public int Id;

        public float[] Parameters;
    }

    [System.Serializable]
    public class DAbilityLevelValueData
    {
        public int Id;

        public float[] Parameters;
    }

    [System.Serializable]
    public class PAbilityLevelValueData
    {
        public int Id;

        public float[] Parameters;
    }
}

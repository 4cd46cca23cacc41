namespace RensaNix.CatRun.Data.Monster
{
    /// <summary>
    /// Kind of a monster; values are cast from authored data.
    /// </summary>
    public enum MonsterType
    {
    }
}

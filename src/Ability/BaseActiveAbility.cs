namespace RensaNix.CatRun.Ability
{
    /// <summary>
    /// Active ability ids; values are cast from saved and authored ids.
    /// </summary>
    public enum ActiveAbilityType
    {
    }

    /// <summary>
    /// Passive ability ids; values are cast from authored ids.
    /// </summary>
    public enum PassiveAbilityType
    {
    }

    /// <summary>
    /// An active ability installed on a role, with its levels and parameters.
    /// </summary>
    public class BaseActiveAbility
    {
        public int Id;

        public int MaxLevel;

        public int CurrentLevel;

        public float[] Parameters;

        public void ParseParameters(float[] parameters)
        {
            Parameters = parameters;
        }
    }
}

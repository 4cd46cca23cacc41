namespace RensaNix.CatRun.Dice
{
    /// <summary>
    /// A dice ability on a role, with its parameters, how many dice it attaches to and how it was
    /// attached.
    /// </summary>
    public class DiceAbility
    {
        public enum AttachType
        {
            Equip
        }

        public int Id;

        public float[] Parameters;

        public int AttachNum;

        public AttachType Attach;

        public static DiceAbility Create(AttachType attachType, int id, float[] parameters, int attachNum)
        {
            return new DiceAbility
            {
                Id = id,
                Parameters = parameters,
                AttachNum = attachNum,
                Attach = attachType
            };
        }
    }
}

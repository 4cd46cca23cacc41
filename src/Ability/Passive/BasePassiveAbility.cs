using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Ability.Passive
{
    /// <summary>
    /// A passive ability installed on a role, with its parameters and how it was attached.
    /// </summary>
    public class BasePassiveAbility
    {
        public enum PassiveAbilityAttachType
        {
            Attach
        }

        public int Id;

        public float[] Parameters;

        public PassiveAbilityAttachType Attach;

        public static BasePassiveAbility Create(PassiveAbilityValueData data, float[] parameters,
            PassiveAbilityAttachType attachType)
        {
            return new BasePassiveAbility
            {
                Id = data.Id,
                Parameters = parameters,
                Attach = attachType
            };
        }
    }
}

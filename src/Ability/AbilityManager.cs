/*
 * Makes a BaseActiveAbility whose Id is the type's number; its levels stay zero and its Parameters
 * null.
 */
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Ability
{
    /// <summary>
    /// Creates abilities by type.
    /// </summary>
    public class AbilityManager : GameManagerComponent
    {
        public BaseActiveAbility CreateActiveAbility(ActiveAbilityType type)
        {
            return new BaseActiveAbility { Id = (int) type };
        }
    }
}

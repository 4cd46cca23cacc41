using System;

namespace RensaNix.CatRun.Attributes
{
    /// <summary>
    /// Marks a LocalizedString whose translation the editor shows beside it.
    /// </summary>
    public class ShowLocalizationAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an int as the Id of a passive ability, which the editor links to that ability.
    /// </summary>
    public class LinkPassiveAbilityAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an int as the Id of an active ability, which the editor links to that ability.
    /// </summary>
    public class LinkActiveAbilityAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an int as the Id of a dice ability, which the editor links to that ability.
    /// </summary>
    public class LinkDiceAbilityAttribute : Attribute
    {
    }
}

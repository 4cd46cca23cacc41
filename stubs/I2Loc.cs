// Stand-in for I2 Localization's LocalizedString (I2.Loc): it holds its term; nothing here asks it
// for a translation.
namespace I2.Loc
{
    /// <summary>
    /// The term of a localized text.
    /// </summary>
    public class LocalizedString
    {
        public string Term;
    }
}

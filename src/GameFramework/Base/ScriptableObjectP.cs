using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Base
{
    /// <summary>
    /// Base of the project's own data assets.
    /// </summary>
    public class ScriptableObjectP : ScriptableObject
    {
    }
}

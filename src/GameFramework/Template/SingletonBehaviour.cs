using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Template
{
    /// <summary>
    /// Behaviour reached through the static Instance, which Awake sets. Overrides must call base.
    /// </summary>
    public class SingletonBehaviour<T> : MonoBehaviour where T : SingletonBehaviour<T>
    {
        public static T Instance;

        protected virtual void Awake()
        {
            Instance = (T) this;
        }
    }
}

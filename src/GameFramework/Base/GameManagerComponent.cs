/*
 * A registry of manager components looked up by exact runtime type. Each GameManagerComponent adds
 * itself to GameManagerEntry's static list in Awake and removes itself in OnDestroy. A manager is
 * therefore found only between those two calls, and subclasses that override them must call the
 * base versions. Lookups scan the list linearly and return null with a warning when nothing
 * matches.
 */
using System;
using UnityEngine;

namespace RensaNix.CatRun.GameFramework.Base
{
    public class GameManagerComponent : MonoBehaviour
    {
        protected virtual void Awake()
        {
            GameManagerEntry.RegisterComponent(this);
        }

        protected virtual void OnDestroy()
        {
            GameManagerEntry.UnRegisterComponent(this);
        }
    }

    public static class GameManagerEntry
    {
        /// <summary>
        /// Holds at most one component per exact type, because RegisterComponent turns away a
        /// second of the same type.
        /// </summary>
        private static readonly System.Collections.Generic.List<GameManagerComponent> _managerComponents =
            new System.Collections.Generic.List<GameManagerComponent>();

        public static T GetManager<T>() where T : GameManagerComponent
        {
            return (T) GetManager(typeof(T));
        }

        /// <summary>
        /// Compares exact types, so an instance of a subclass is not returned when its base type is
        /// asked for.
        /// </summary>
        public static GameManagerComponent GetManager(Type type)
        {
            foreach (var gameManager in _managerComponents)
            {
                if (gameManager.GetType() == type)
                {
                    return gameManager;
                }
            }

            Debug.LogWarning("Can't find this Manager Component" + type);
            return null;
        }

        internal static void RegisterComponent(GameManagerComponent gameManagerComponent)
        {
            if (gameManagerComponent == null)
            {
                Debug.LogError("Game Manager Component is invalid");
                return;
            }

            var type = gameManagerComponent.GetType();
            // A duplicate is only logged and the first instance stays registered. When the ignored
            // instance is destroyed later, its OnDestroy reaches the has-not-register error below.
            foreach (var gameManager in _managerComponents)
            {
                if (gameManager.GetType() == type)
                {
                    Debug.Log($"Game Manager Component {type} is already exist.");
                    return;
                }
            }

            _managerComponents.Add(gameManagerComponent);
        }

        internal static void UnRegisterComponent(GameManagerComponent gameManagerComponent)
        {
            if (gameManagerComponent == null)
            {
                Debug.LogError("Game Manager Component is invalid");
                return;
            }

            // Unregistering is by instance, so only the component that was actually added can
            // remove its type's entry.
            if (!_managerComponents.Contains(gameManagerComponent))
            {
                Debug.LogError($"{gameManagerComponent.GetType()} has not register");
                return;
            }

            _managerComponents.Remove(gameManagerComponent);
        }
    }
}

/*
 * Checks that the manager registry keeps the first component added for each exact type: a second
 * one of that type does not replace it, and destroying the first clears the entry.
 */
using UnityEngine;
using Xunit;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// Managers of this test's own types, and the registry's rules for them.
    /// </summary>
    public class GameManagerEntryTests
    {
        public class BaseTestManager : GameManagerComponent
        {
        }

        public class DerivedTestManager : BaseTestManager
        {
        }

        [Fact]
        public void RegistryKeepsTheFirstManagerOfEachExactType()
        {
            var first = new GameObject("First").AddComponent<DerivedTestManager>();
            var second = new GameObject("Second").AddComponent<DerivedTestManager>();

            Assert.Same(first, GameManagerEntry.GetManager<DerivedTestManager>());
            // Lookup is by exact type, so a registered derived manager does not answer for its
            // base type.
            Assert.Null(GameManagerEntry.GetManager<BaseTestManager>());

            // Removing the later duplicate leaves the first registration in place.
            Object.Destroy(second.gameObject);
            Assert.Same(first, GameManagerEntry.GetManager<DerivedTestManager>());
            Object.Destroy(first.gameObject);
            Assert.Null(GameManagerEntry.GetManager<DerivedTestManager>());
        }
    }
}

/*
 * Checks that a reward accepts only the class ids listed in its filter, and that its string form
 * is its Id.
 */
using System.Collections.Generic;
using Xunit;
using RensaNix.CatRun.Data.Reward;

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// The rules a reward record holds.
    /// </summary>
    public class RewardDataTests
    {
        [Fact]
        public void RewardSuitsOnlyTheClassesInItsFilter()
        {
            var reward = new RewardData { Id = 9, ActiveAbilityFilter = new List<int> { 10, 11 } };

            Assert.True(reward.IsSuitableClass(11));
            Assert.False(reward.IsSuitableClass(12));
            // An empty filter matches no class at all, rather than every class.
            Assert.False(new RewardData { ActiveAbilityFilter = new List<int>() }.IsSuitableClass(10));
            Assert.Equal("9", reward.ToString());
        }
    }
}

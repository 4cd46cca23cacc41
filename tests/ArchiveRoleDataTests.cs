/*
 * Checks three things: that a saved role, read through managers set up as the load job sets them
 * up, comes back with its class's name, image and active parameters; that an active Id the class
 * lacks throws; and how AddReward merges. xUnit builds a new instance for each test, so each test
 * gets fresh managers from the constructor and is cleaned up by Dispose. With parallel runs off
 * for the whole assembly, one test's swap of the process-wide Console.Error can't catch another
 * test's output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Storage;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaNix.CatRun.Tests
{
    /// <summary>
    /// Loading a save through managers registered as the start registers them, and the reward merge rule.
    /// </summary>
    public class ArchiveRoleDataTests : IDisposable
    {
        private readonly GameObject _managers = new GameObject("Managers");

        public ArchiveRoleDataTests()
        {
            var container = ScriptableObject.CreateInstance<ClassDataContainer>();
            container.Datas = new List<ClassData>
            {
                new ClassData
                {
                    // Class 3 supplies the name and image the save lacks, and presets for active
                    // Ids 10 and 11.
                    Id = 3, Name = "Archer", Image = new Sprite { name = "archer" },
                    ActiveAbilities = new List<RoleData.PresetActiveAbility>
                    {
                        new RoleData.PresetActiveAbility { Id = 10, Parameters = new[] { 2f } },
                        new RoleData.PresetActiveAbility { Id = 11, Parameters = new[] { 4f, 5f } }
                    }
                }
            };
            // Same order as the load job: the object is inactive first so DataManager's Awake sees
            // the container.
            _managers.SetActive(false);
            _managers.AddComponent<DataManager>().ClassDataContainer = container;
            _managers.AddComponent<AbilityManager>();
            _managers.SetActive(true);
        }

        public void Dispose()
        {
            // Destroy calls OnDestroy on each component that declares one.
            UnityEngine.Object.Destroy(_managers);
        }

        [Fact]
        public void CastToRoleStateRebuildsTheSavedRole()
        {
            // Json.NET accepts the single quotes. The second active entry has no CurrentLevel, yet
            // the test expects level 1 back.
            var save = JsonConvert.DeserializeObject<ArchiveRoleData>(@"{
                'Class': 3, 'BaseHp': 30, 'BaseAttack': 4, 'Crit': 0.1, 'InitArmor': 2, 'CritMultiple': 1.5,
                'DefenseDamageTaken': -0.25,
                'CardPointDatas': [ { 'Point': 1, 'Amount': 3 }, { 'Point': 6, 'Amount': 1 } ],
                'Rewards': [ { 'Id': 40, 'Seeds': [ 7, 8, 9 ] } ],
                'DiceAbilities': [ { 'Id': 5, 'Parameters': [ 1.5 ], 'AttachNum': 2 } ],
                'PassiveAbilities': [ { 'Id': 7, 'Parameters': [ 0.2 ] }, { 'Id': 8, 'Parameters': [ 3 ] } ],
                'ActiveAbilities': [ { 'Id': 11, 'MaxLevel': 3, 'CurrentLevel': 2 }, { 'Id': 10, 'MaxLevel': 2 } ] }");

            var role = save.CastToRoleState();
            var state = role.RoleState;

            // ClassId comes from the save's Class field.
            Assert.Equal(3, role.ClassId);
            Assert.Equal(("Archer", "archer"), (state.Name, state.Image.name));
            Assert.Equal((30, 4, 0.1f, 2, 1.5f, -0.25f),
                (state.BaseHp, state.BaseAttack, state.Crit, state.InitArmor, state.CritMultiple,
                    state.DefenseDamageTaken));
            Assert.Equal(new[] { (1, 3), (6, 1) }, state.CardPoints.Select(value => (value.Point, value.Amount)));
            Assert.Equal(40, Assert.Single(state.Rewards).Id);
            Assert.Equal(new[] { 7, 8, 9 }, state.Rewards[0].Seeds);
            var dice = Assert.Single(state.DiceAbilities);
            Assert.Equal((5, DiceAbility.AttachType.Equip, 1.5f, 2),
                (dice.Id, dice.Attach, dice.Parameters[0], dice.AttachNum));
            Assert.Equal(new[] { (7, 0.2f), (8, 3f) },
                state.PassiveAbilities.Select(ability => (ability.Id, ability.Parameters[0])));
            Assert.All(state.PassiveAbilities,
                ability => Assert.Equal(BasePassiveAbility.PassiveAbilityAttachType.Attach, ability.Attach));
            // Active parameters come from the class presets by Id and follow the save's order, 11
            // then 10, not the class's order. Id 11 ends with 5 from {4, 5}, and Id 10 ends with
            // 2.
            Assert.Equal(new[] { (11, 3, 2, 5f), (10, 2, 1, 2f) },
                state.ActiveAbilities.Select(ability =>
                    (ability.Id, ability.MaxLevel, ability.CurrentLevel, ability.Parameters.Last())));
        }

        [Fact]
        public void CastToRoleStateThrowsForAnActiveIdTheClassLacks()
        {
            // Class 3 has presets only for Ids 10 and 11, so Id 12 has none.
            var save = JsonConvert.DeserializeObject<ArchiveRoleData>(
                "{ 'Class': 3, 'CardPointDatas': [], 'ActiveAbilities': [ { 'Id': 12, 'MaxLevel': 1 } ] }");

            var errors = new StringWriter();
            var standardError = Console.Error;
            // The error is logged to Console.Error, so it is captured here; finally restores the
            // writer even if the assertion fails.
            Console.SetError(errors);
            try
            {
                Assert.Throws<InvalidOperationException>(() => save.CastToRoleState());
            }
            finally
            {
                Console.SetError(standardError);
            }

            // The text is matched as written, with no space before 12.
            Assert.Contains("class 3 don't contain Active Id12", errors.ToString());
        }

        [Fact]
        public void AddRewardMergesSeedsOnlyWhenAsked()
        {
            // The stat arguments play no part; only the rewards matter.
            var state = new RoleState("Archer", 1, 1, 0, 0, 1, 0);
            state.AddReward(new RewardEntity { Id = 40, Seeds = new List<int> { 1 } }, true);
            state.AddReward(new RewardEntity { Id = 40, Seeds = new List<int> { 2 } }, true);
            state.AddReward(new RewardEntity { Id = 40, Seeds = new List<int> { 3 } }, false);

            // Merged seeds join the first entry, and the unmerged 40 stays separate: [1, 2] then
            // [3].
            Assert.Equal(new[] { new List<int> { 1, 2 }, new List<int> { 3 } }, state.Rewards.Select(reward => reward.Seeds));
        }
    }
}

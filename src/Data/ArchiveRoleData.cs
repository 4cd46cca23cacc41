/*
 * A snapshot of a player role that Newtonsoft.Json can read and write, holding a class id, base
 * stats, card points, rewards and three kinds of ability. CastToRoleState rebuilds a live
 * PlayerRole from it. It looks up the class in DataManager's ClassCache and builds a RoleState
 * from the stored stats. It then replays rewards, dice abilities, passive abilities and active
 * abilities into that state, in that order. DataManager must already be registered with
 * GameManagerEntry before the call, and AbilityManager too when ActiveAbilities has entries.
 */
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using Newtonsoft.Json;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.GameFramework.Base;
using RensaNix.CatRun.Map.Battle.Item;
using RensaNix.CatRun.Role;
using RensaNix.CatRun.Storage;

namespace RensaNix.CatRun.Data
{
    [JsonObject]
    public class ArchiveRoleData
    {
        public int Class;

        //属性部分 
        public int CurrentHp;
        public int BaseHp;
        public int BaseAttack;
        public float Crit;
        public int InitArmor;
        public float CritMultiple;
        public float DefenseDamageTaken;
        public List<CardPointData> CardPointDatas;

        public List<DiceAbilityValueData> DiceAbilities;
        public List<ArchivePassiveAbility> PassiveAbilities;
        public List<ArchiveActiveAbility> ActiveAbilities;
        /// <summary>
        /// A null Rewards list, like a null ability list, means nothing of that kind is restored.
        /// CardPointDatas has no such check and must be present.
        /// </summary>
        public List<ArchiveReward> Rewards = null;

        [JsonObject]
        public class ArchivePassiveAbility
        {
            public int Id;

            public float[] Parameters;
        }

        [JsonObject]
        public class ArchiveActiveAbility
        {
            public int Id;

            public int MaxLevel;

            /// <summary>
            /// Starts at 1, so a snapshot whose JSON lacks this field restores the ability at level
            /// 1.
            /// </summary>
            public int CurrentLevel = 1;
        }

        [JsonObject]
        public class ArchiveReward
        {
            public int Id;
            
            public List<int> Seeds;

            public int MergeTime
            {
                // The merge count is simply the number of stored seeds; for example, three seeds
                // give a MergeTime of 3.
                get { return Seeds.Count; }
            }
        }

        public PlayerRole CastToRoleState()
        {
            var dataManager = GameManagerEntry.GetManager<DataManager>();
            var classData = dataManager.ClassCache[Class];

            RoleState roleState =
                new RoleState(classData.Name, BaseHp, BaseAttack, Crit, InitArmor, CritMultiple, DefenseDamageTaken);

            PlayerRole role = new PlayerRole(roleState);
            role.ClassId = Class;
            roleState.Image = classData.Image;
            roleState.SetCardPoint(CardPointDatas.Select(data => data.ToPointAmountValue()).ToList());

            if (Rewards != null)
            {
                foreach (var reward in Rewards)
                {
                    RewardEntity rewardEntity = RewardEntity.ToEntity(reward);
                    roleState.AddReward(rewardEntity,false);
                }
            }

            var abilityManager = GameManagerEntry.GetManager<AbilityManager>();

            if (DiceAbilities != null)
            {
                foreach (var diceAbilityValue in DiceAbilities)
                {
                    // Each stored dice ability is recreated as an Equip attachment, keeping its
                    // own parameters and AttachNum.
                    var diceAbility =
                        Dice.DiceAbility.Create(Dice.DiceAbility.AttachType.Equip, diceAbilityValue.Id,
                            diceAbilityValue.Parameters, diceAbilityValue.AttachNum);
                    roleState.AddDiceAbility(diceAbility);
                }
            }

            if (PassiveAbilities != null)
            {
                foreach (ArchivePassiveAbility passiveAbility in PassiveAbilities)
                {
                    // The archived id and parameters are wrapped in a PassiveAbilityValueData so
                    // the passive can be built the same way as from table data.
                    var passiveAbilityData = new PassiveAbilityValueData
                    {
                        Id = passiveAbility.Id,
                        Parameters = passiveAbility.Parameters
                    };

                    var basePassiveAbility = BasePassiveAbility.Create(passiveAbilityData, passiveAbilityData.Parameters,
                        BasePassiveAbility.PassiveAbilityAttachType.Attach);
                    roleState.InstallPassiveAbility(basePassiveAbility);
                }
            }

            if (ActiveAbilities != null)
            {
                for (int index = 0; index < ActiveAbilities.Count; index++)
                {
                    var archiveActiveAbility = ActiveAbilities[index];
                    // The stored int id is cast to ActiveAbilityType, and the archived levels
                    // overwrite whatever levels the new ability starts with.
                    var activeAbility =
                        abilityManager.CreateActiveAbility((ActiveAbilityType) archiveActiveAbility.Id);
                    activeAbility.MaxLevel = archiveActiveAbility.MaxLevel;
                    activeAbility.CurrentLevel = archiveActiveAbility.CurrentLevel;

                    // A mismatch is only logged here. The First call below then throws
                    // InvalidOperationException when the class has no such id, so the rebuild
                    // stops there.
                    if (classData.ActiveAbilities.All(ability => ability.Id != activeAbility.Id))
                    {
                        Debug.LogError($"class {classData.Id} don't contain Active Id{activeAbility.Id}");
                    }

                    var activeAbilityData =
                        classData.ActiveAbilities.First(ability => ability.Id == archiveActiveAbility.Id);
                    // Parameters come from the class table, not from the archive, which stores
                    // only the id and levels of an active ability.
                    activeAbility.ParseParameters(activeAbilityData.Parameters);
                    roleState.InstallActiveAbility(activeAbility);
                }
            }

            return role;
        }
    }
}

/*
 * PlayerRole pairs a RoleState with the Id of its class. RoleState takes its stats once through
 * its constructor. It then grows its lists of card points, rewards and abilities through its Set,
 * Add and Install methods, which keep the objects they are given, except a reward merged into one
 * already held.
 */
using System.Collections.Generic;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Ability.Passive;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Map.Battle.Item;

namespace RensaNix.CatRun.Role
{
    /// <summary>
    /// The player's character: its class and its state.
    /// </summary>
    public class PlayerRole
    {
        public RoleState RoleState;

        /// <summary>
        /// The constructor does not set this, so it stays 0 until the caller assigns it.
        /// </summary>
        public int ClassId;

        public PlayerRole(RoleState roleState)
        {
            RoleState = roleState;
        }
    }

    /// <summary>
    /// A role's stats, card points, rewards and abilities.
    /// </summary>
    public class RoleState
    {
        public string Name;
        public Sprite Image;

        public int BaseHp;
        public int BaseAttack;
        public float Crit;
        public int InitArmor;
        public float CritMultiple;
        public float DefenseDamageTaken;

        /// <summary>
        /// Null until SetCardPoint is called; the other lists start empty, so adds work at once.
        /// </summary>
        public List<PointAmountValue> CardPoints;
        public List<RewardEntity> Rewards = new List<RewardEntity>();
        public List<DiceAbility> DiceAbilities = new List<DiceAbility>();
        public List<BasePassiveAbility> PassiveAbilities = new List<BasePassiveAbility>();
        public List<BaseActiveAbility> ActiveAbilities = new List<BaseActiveAbility>();

        public RoleState(string name, int baseHp, int baseAttack, float crit, int initArmor, float critMultiple,
            float defenseDamageTaken)
        {
            Name = name;
            BaseHp = baseHp;
            BaseAttack = baseAttack;
            Crit = crit;
            InitArmor = initArmor;
            CritMultiple = critMultiple;
            DefenseDamageTaken = defenseDamageTaken;
        }

        public void SetCardPoint(List<PointAmountValue> cardPoints)
        {
            // Keeps the caller's list itself, so later edits to that list show here.
            CardPoints = cardPoints;
        }

        /// <summary>
        /// With merge, the seeds of a reward whose Id is already held join that one; otherwise the
        /// reward is added as it is.
        /// </summary>
        public void AddReward(RewardEntity reward, bool merge)
        {
            // Find takes the first reward with that Id, so a duplicate added earlier without merge
            // never receives seeds. With 40 {1} and 40 {2} added with merge, then 40 {3} without,
            // Rewards ends as [1, 2] and [3].
            var held = merge ? Rewards.Find(item => item.Id == reward.Id) : null;
            if (held != null)
            {
                held.Seeds.AddRange(reward.Seeds);
                return;
            }

            Rewards.Add(reward);
        }

        public void AddDiceAbility(DiceAbility diceAbility)
        {
            // There is no duplicate check here or in the Install methods, so the same Id can be
            // held twice.
            DiceAbilities.Add(diceAbility);
        }

        public void InstallPassiveAbility(BasePassiveAbility passiveAbility)
        {
            PassiveAbilities.Add(passiveAbility);
        }

        public void InstallActiveAbility(BaseActiveAbility activeAbility)
        {
            ActiveAbilities.Add(activeAbility);
        }
    }
}

/*
 * A serializable preset for a playable role: name, class id, base stats, card points, preset
 * passive, active and dice abilities, and id lists for rewards and equipment. The nested preset
 * classes store ability ids as ints tagged with Link attributes. The passive and active presets
 * also expose Type properties that cast the id to the matching ability enum.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;
using PassiveAbilityType = RensaNix.CatRun.Ability.PassiveAbilityType;
using ActiveAbilityType = RensaNix.CatRun.Ability.ActiveAbilityType;

namespace RensaNix.CatRun.Data
{
    [System.Serializable]
    public class RoleData
    {
        public string Name;

        public int ClassId;

        //属性部分 
        public int BaseHp;
        public int BaseAttack;
        /// <summary>
        /// The inspector limits Crit to the range 0 to 1.
        /// </summary>
        [Range(0, 1)] public float Crit;
        public int InitArmor;
        /// <summary>
        /// New roles default to a 1.5 crit multiplier and a DefenseDamageTaken of -0.25.
        /// </summary>
        public float CritMultiple = 1.5f;
        public float DefenseDamageTaken = -0.25f;

        [TableList]
        public List<CardPointData> CardPointDatas;

        //能力部分
        [TableList]
        public List<PresetPassiveAbility> PassiveAbilities;

        [TableList]
        public List<PresetActiveAbility> ActiveAbilities;

        [TableList]
        public List<PresetDiceAbility> DiceAbilities;

        public List<int> Rewards;
        public List<int> Equipments;

        [System.Serializable]
        public class PresetPassiveAbility
        {
            [LinkPassiveAbility]
            public int Id;

            public float[] Parameters;
            
            public PassiveAbilityType Type
            {
                // The cast is unchecked, so an id with no enum member still yields an unnamed
                // PassiveAbilityType value instead of failing.
                get => (PassiveAbilityType) Id;
            }
        }

        [System.Serializable]
        public class PresetActiveAbility
        {
            [LinkActiveAbility]
            public int Id;

            public float[] Parameters;

            /// <summary>
            /// CurrentLevel and MaxLevel share the Level vertical group, so they stack in one table
            /// column.
            /// </summary>
            [VerticalGroup("Level")]
            public int CurrentLevel;

            [VerticalGroup("Level")]
            public int MaxLevel;
            
            public ActiveAbilityType Type
            {
                // Like the passive preset, this cast never fails, even when the id has no matching
                // ActiveAbilityType member.
                get => (ActiveAbilityType) Id;
            }
        }

        [System.Serializable]
        public class PresetDiceAbility
        {
            [LinkDiceAbility]
            public int Id;
            
            public float[] Parameters;

            public int Num;
        }
    }
}

/*
 * Defines the monster table. MonsterDataContainer is a ScriptableObject asset, created from the
 * Container/Monster menu, that holds MonsterData rows through BaseDataContainer. Each row groups
 * identity and resources, combat attributes, card points and formulas, abilities, drops and
 * rewards. The Odin Inspector attributes lay these out as grouped table columns in the editor. The
 * RangeInt alias makes Money use the project's own RangeInt rather than the UnityEngine type of
 * the same name, since both namespaces are imported.
 */
using System.Collections.Generic;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;
using RensaNix.CatRun.Data.Class;
using RangeInt = RensaNix.CatRun.Data.Base.RangeInt;

namespace RensaNix.CatRun.Data.Monster
{
    [CreateAssetMenu(menuName = "Container/Monster")]
    public class MonsterDataContainer : BaseDataContainer<MonsterData>
    {
    }

    [System.Serializable]
    public class MonsterData
    {
        [VerticalGroup("Resources")] 
        [TableColumnWidth(200, false)] public int Id;

        [VerticalGroup("Resources")] public int Species;

        [VerticalGroup("Attribute")] public MonsterType Type;

        [VerticalGroup("Attribute")] public string Name;

        [VerticalGroup("Resources")]
        [HideLabel]
        [Title("Image")]
        [PreviewField(100, ObjectFieldAlignment.Center)]
        public Texture2D Image;

        [VerticalGroup("Resources")]
        [HideLabel]
        [Title("Model")]
        [AssetsOnly]
        public GameObject Model;

        [VerticalGroup("Attribute")] public string AI;

        [VerticalGroup("Attribute")]
        [TableColumnWidth(200, false)] public int MaxHp;

        [VerticalGroup("Attribute")] public int Attack;

        [VerticalGroup("Attribute")] public float Crit;

        [VerticalGroup("Attribute")] public int InitArmor;

        /// <summary>
        /// New rows default to one card drawn.
        /// </summary>
        [VerticalGroup("Attribute")] public int DrawCards = 1;

        /// <summary>
        /// The level formulas are kept as plain strings, one per entry.
        /// </summary>
        [VerticalGroup("Attribute")] 
        public List<string> AttrLevelFormulas;

        [TitleGroup("CardPoint")]
        [TableColumnWidth(300,true)]
        [TableList(DrawScrollView =false)]
        public List<CardPointData> CardPointDatas;
        
        /// <summary>
        /// The card amount formulas sit beside CardPointDatas in the same CardPoint group and are
        /// likewise stored as text.
        /// </summary>
        [TitleGroup("CardPoint")] public List<string> CardAmountFormulas;

        [Space(20)]
        [TitleGroup("CardPoint")]
        [Title("Comment")]
        [HideLabel]
        [Multiline(15)]
        public string Comment;

        /// <summary>
        /// Tips is a LocalizedString drawn with its localized text, while Comment above is a plain
        /// multiline string.
        /// </summary>
        [Space(20)]
        [TitleGroup("CardPoint")]
        [Title("Tips")]
        [Indent(1)]
        [HideLabel]
        [ShowLocalization]
        public LocalizedString Tips;

        #region 技能

        /// <summary>
        /// Dice and passive abilities are stored as level value data lists, expanded by default in
        /// the inspector.
        /// </summary>
        [TableColumnWidth(300, false)]
        [ListDrawerSettings(Expanded = true)]
        public List<DAbilityLevelValueData> DiceAbilityDatas;

        [TableColumnWidth(300, false)]
        [ListDrawerSettings(Expanded = true)]
        public List<PAbilityLevelValueData> PassiveAbilityDatas;

        #endregion

        #region drops

        /// <summary>
        /// Equipment drops combine an explicit Special table of LevelItemDropData with pool ids in
        /// EquipmentPools.
        /// </summary>
        [VerticalGroup("Drops")]
        [TableColumnWidth(250, false)]
        [TitleGroup("Drops/Equipment", null, TitleAlignments.Centered, true, true, true)]
        [VerticalGroup("Drops/Equipment/Content")]
        [HideLabel]
        [Title("Special")]
        [TableList(DrawScrollView = false)]
        public LevelItemDropData[] EquipmentDrops;

        [VerticalGroup("Drops/Equipment/Content")]
        [HideLabel]
        [Title("Pools")]
        public int[] EquipmentPools;

        /// <summary>
        /// The TitleGroup is repeated with identical arguments so this field lands in the same
        /// Equipment group as the lists above.
        /// </summary>
        [VerticalGroup("Drops")]
        [TitleGroup("Drops/Equipment", null, TitleAlignments.Centered, true, true, true)]
        [VerticalGroup("Drops/Equipment/Content")]
        [HideLabel]
        [Title("Max Equipment")]
        public int MaxEquipmentDrops = 1;

        /// <summary>
        /// Prop drops mirror the equipment layout, with a Special table of ItemDropData and pool
        /// ids in PropPools.
        /// </summary>
        [TitleGroup("Drops/Prop", null, TitleAlignments.Centered, true, true, true)]
        [VerticalGroup("Drops/Prop/Content")]
        [TableList(DrawScrollView = false)]
        [HideLabel]
        [Title("Special")]
        public ItemDropData[] PropDrops;

        [VerticalGroup("Drops/Prop/Content")]
        [HideLabel]
        [Title("Pools")]
        public int[] PropPools;

        [VerticalGroup("Drops")]
        [TitleGroup("Drops/Prop", null, TitleAlignments.Centered, true, true, true)]
        [VerticalGroup("Drops/Prop/Content")]
        [HideLabel]
        [Title("Max Prop")]
        public int MaxPropDrops = 6;

        [VerticalGroup("Drops")]
        [TitleGroup("Drops/Prop", null, TitleAlignments.Centered, true, true, true)]
        [VerticalGroup("Drops/Prop/Content")]
        [HideLabel]
        [Title("Max Rune")]
        public int MaxRunes = 1;

        #endregion

        #region reward

        /// <summary>
        /// Rewards follow the same pattern, with weighted special items, reward pool ids and a
        /// Money range.
        /// </summary>
        [TitleGroup("Reward", null, TitleAlignments.Centered, true, true, true)]
        [TableColumnWidth(250, false)]
        [VerticalGroup("Reward/Content")]
        [HideLabel]
        [Title("Special")]
        [TableList(DrawScrollView = false)]
        public ItemWeightData[] Rewards;

        [VerticalGroup("Reward/Content")]
        [HideLabel]
        [Title("Pools")]
        public int[] RewardPools;

        [VerticalGroup("Reward/Content")]
        [HideLabel]
        [Title("Money")]
        public RangeInt Money;

        #endregion
    }
}

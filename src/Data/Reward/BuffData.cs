/*
 * A serializable buff row that pairs an integer Id with a localized Description shown in the
 * inspector and a four-line plain Comment.
 */
using I2.Loc;
using Newtonsoft.Json;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Data.Reward
{
    [System.Serializable]
    public class BuffData
    {
        [TableColumnWidth(100, true)]
        public int Id;

        [ShowLocalization]
        public LocalizedString Description;

        [Multiline(4)]
        public string Comment;
    }
}

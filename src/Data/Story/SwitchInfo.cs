/*
 * A serializable story switch record keyed by index, with optional localized detail lines;
 * eventIndex and putIndex start at -1 and the arrays start null when unset.
 */
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Story
{
    [System.Serializable]
    public class SwitchInfo
    {
        public int index;

        [ShowLocalization]
        public LocalizedString[] detail = null;

        public int eventIndex = -1;

        public int[] cellCount = null;

        public int putIndex = -1;
    }
}

/*
 * Story page data. A SinglePage holds a background sprite, localized body text and a list of
 * Questions. Each Question has a numeric Event array, an IfShowDetail flag that starts false, and
 * text for the event and for after it is answered.
 */
using System.Collections.Generic;
using I2.Loc;
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Attributes;

namespace RensaNix.CatRun.Data.Story
{
    [System.Serializable]
    public class SinglePage
    {
        [TableColumnWidth(70, true)]
        [PreviewField()]
        public Sprite Bg;

        [ShowLocalization]
        public LocalizedString Content;

        public List<Question> Questions;


    }

    [System.Serializable]
    public class Question
    {
        public float[] Event;

        public bool IfShowDetail = false;

        public string EventContent;

        public string ContentAfterAnswer;
    }
}

/*
 * A ScriptableObject asset, created from the DataBase/SpriteContainer menu, that lists sprites,
 * each paired with an integer Id and shown with a preview.
 */
using System.Collections.Generic;
using Sirenix.OdinInspector;
using UnityEngine;

namespace RensaNix.CatRun.Data.Ability
{
    [CreateAssetMenu(menuName = "DataBase/SpriteContainer")]
    public class SpriteContainer : ScriptableObject
    {
        
        public List<SpriteIcon> Datas;

        [System.Serializable]
        public class SpriteIcon
        {
            public int Id;

            [PreviewField]
            public Sprite Sprite;
        }
    }
}

using System.Collections.Generic;
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// Asset holding a list of data records.
    /// </summary>
    public class BaseDataContainer<T> : ScriptableObject
    {
        public List<T> Datas;
    }
}

using System.Collections.Generic;
using System.Linq;
using RensaNix.CatRun.Data.Class;
using RensaNix.CatRun.GameFramework.Base;

namespace RensaNix.CatRun.Storage
{
    /// <summary>
    /// Keeps the class data asset's records by Id once it wakes.
    /// </summary>
    public class DataManager : GameManagerComponent
    {
        public ClassDataContainer ClassDataContainer;

        public Dictionary<int, ClassData> ClassCache;

        protected override void Awake()
        {
            base.Awake();
            ClassCache = ClassDataContainer.Datas.ToDictionary(data => data.Id);
        }
    }
}

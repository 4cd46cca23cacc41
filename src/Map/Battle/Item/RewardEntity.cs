using System.Collections.Generic;
using RensaNix.CatRun.Data;

namespace RensaNix.CatRun.Map.Battle.Item
{
    /// <summary>
    /// A reward held by a role; one seed per merge.
    /// </summary>
    public class RewardEntity
    {
        public int Id;

        public List<int> Seeds;

        public static RewardEntity ToEntity(ArchiveRoleData.ArchiveReward reward)
        {
            return new RewardEntity
            {
                Id = reward.Id,
                Seeds = new List<int>(reward.Seeds)
            };
        }
    }
}

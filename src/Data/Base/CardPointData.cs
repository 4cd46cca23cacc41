namespace RensaNix.CatRun.Data.Base
{
    /// <summary>
    /// A card point and how many cards carry it, as authored or saved.
    /// </summary>
    [System.Serializable]
    public class CardPointData
    {
        public int Point;

        public int Amount;

        public PointAmountValue ToPointAmountValue()
        {
            return new PointAmountValue
            {
                Point = Point,
                Amount = Amount
            };
        }
    }

    /// <summary>
    /// A card point and its card count at run time.
    /// </summary>
    public class PointAmountValue
    {
        public int Point;

        public int Amount;
    }
}

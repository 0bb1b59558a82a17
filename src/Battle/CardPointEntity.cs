using RensaNix.CatRun.Dice;

namespace RensaNix.CatRun.Battle
{
    /// <summary>
    /// The points of a card in battle, made from a CardPointData row.
    /// </summary>
    public class CardPointEntity
    {
        public DiceLoaderType LoaderType { get; private set; }
        public int MaxPoint { get; private set; }
        public int MinPoint { get; private set; }
        public int Amount { get; private set; }
        public int BindAbility { get; private set; }

        /// <summary>
        /// Max comes before min, as CardPointData passes them.
        /// </summary>
        public CardPointEntity(DiceLoaderType loaderType, int maxPoint, int minPoint, int amount, int bindAbility)
        {
            LoaderType = loaderType;
            MaxPoint = maxPoint;
            MinPoint = minPoint;
            Amount = amount;
            BindAbility = bindAbility;
        }
    }
}

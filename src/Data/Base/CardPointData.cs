/*
 * Serializable card point settings, shown in the inspector and turned into a CardPointEntity on
 * demand.
 */
using Sirenix.OdinInspector;
using RensaNix.CatRun.Dice;
using RensaNix.CatRun.Battle;

namespace RensaNix.CatRun.Data.Base
{
    [System.Serializable]
    public class CardPointData
    {
        [ShowInInspector]
        public DiceLoaderType LoaderType;
        [ShowInInspector]
        public int MinPoint;

        [ShowInInspector]
        public int MaxPoint;

        [ShowInInspector]
        public int Amount;

        [ShowInInspector]
        public int BindAbility;

        public CardPointEntity ToPointAmountValue()
        {
            // The constructor receives MaxPoint before MinPoint, which differs from the order of
            // the fields.
            return new CardPointEntity(LoaderType, MaxPoint, MinPoint, Amount, BindAbility);
        }
    }
}

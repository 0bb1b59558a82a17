/*
 * The kind held by CardPointEntity.LoaderType; it declares no named members.
 */
namespace RensaNix.CatRun.Dice
{
    public enum DiceLoaderType
    {
    }
}

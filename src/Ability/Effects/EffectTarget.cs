/*
 * An enum with no named members, so only unnamed integer values exist.
 */
namespace RensaNix.CatRun.Ability.Effects
{
    public enum EffectTarget
    {
    }
}

using RensaNix.CatRun.Data.Base;

namespace RensaNix.CatRun.Ability
{
    /// <summary>
    /// The rolled values of a passive ability.
    /// </summary>
    [System.Serializable]
    public class PassiveAbilityValueData : BaseValueData
    {
    }
}

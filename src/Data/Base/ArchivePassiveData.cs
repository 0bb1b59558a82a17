/*
 * Passive ability value data with an extra flag that records whether it is effective.
 */
using RensaNix.CatRun.Ability;

namespace RensaNix.CatRun.Data.Base
{
    public class ArchivePassiveData : PassiveAbilityValueData
    {
        public bool IsEffective;
    }
}

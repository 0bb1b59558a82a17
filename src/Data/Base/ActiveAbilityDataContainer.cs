/*
 * ScriptableObject asset holding active ability rows, created from the Container/ActiveAbility
 * menu.
 */
using UnityEngine;

namespace RensaNix.CatRun.Data.Base
{
    [CreateAssetMenu(menuName = "Container/ActiveAbility")]
    public class ActiveAbilityDataContainer : BaseDataContainer<ActiveAbilityData>
    {
    }
}

namespace RensaNix.CatRun.Ability
{
    /// <summary>
    /// An active ability's kind; its value is the ability's Id.
    /// </summary>
    public enum ActiveAbilityType
    {
    }
}

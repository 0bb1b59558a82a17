// Stand-in for I2 Localization (I2.Loc), not its code: the field type of a localized text.
namespace I2.Loc
{
    [System.Serializable]
    public struct LocalizedString
    {
    }
}

using System;

namespace RensaNix.CatRun.Attributes
{
    /// <summary>
    /// Marks a localized text field to show its translation in the Inspector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ShowLocalizationAttribute : Attribute
    {
    }
}

/*
 * Serializable ability-effect settings: a mode plus arrays of effect names, targets and delays.
 * Odin Inspector draws them side by side in one horizontal "Effect" group, with 50-pixel labels
 * and expanded lists.
 */
using System;
using RensaNix.CatRun.Ability.Effects;
using Sirenix.OdinInspector;

namespace RensaNix.CatRun.Data.Base
{
    [Serializable]
    public class AbilityEffectData
    {
        [LabelWidth(50)]
        [HorizontalGroup("Effect")]
        public EffectMode Mode;
        [LabelWidth(50)]
        [HorizontalGroup("Effect")]
        [Sirenix.OdinInspector.ListDrawerSettings(Expanded = true)]
        public string[] EffectNames;
        [LabelWidth(50)]
        [HorizontalGroup("Effect")]
        [Sirenix.OdinInspector.ListDrawerSettings(Expanded = true)]
        public EffectTarget[] EffectTargets;
        [LabelWidth(50)]
        [HorizontalGroup("Effect")]
        [Sirenix.OdinInspector.ListDrawerSettings(Expanded = true)]
        public float[] Delays;
    }
}

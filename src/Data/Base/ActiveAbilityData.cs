/*
 * Serializable row describing an active ability for Odin Inspector tables: id, icon, name, and
 * localized description and upgrade text. Parameters is marked NonSerialized, so it is not saved
 * with the row.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using RensaNix.CatRun.Ability;
using RensaNix.CatRun.Attributes;
using RensaNix.CatRun.Utility;

namespace RensaNix.CatRun.Data.Base
{
    [System.Serializable]
    public class ActiveAbilityData
    {

        /// <summary>
        /// Id doubles as the enum value: GetAbilityType casts it to ActiveAbilityType, so it must
        /// match a defined member to map to a named type.
        /// </summary>
        [ShowInInspector]
        [TableColumnWidth(50,Resizable = true)]
        public int Id;
        [ShowInInspector]
        [TableColumnWidth(50,Resizable = true)]
        [PreviewField]
        public Sprite Icon;
        [ShowInInspector]
        [TableColumnWidth(120,Resizable = true)]
        public string Name;
        [ShowInInspector]
        [TableColumnWidth(200,Resizable = true)]
        [PropertyOrder(2)]
        [ShowLocalization]
        public I2.Loc.LocalizedString Description;
        [ShowInInspector]
        [TableColumnWidth(200,Resizable = true)]
        [PropertyOrder(3)]
        [ShowLocalization]
        public I2.Loc.LocalizedString UpgradeDesc;
        
        /// <summary>
        /// 能力附加参数
        /// </summary>
        [System.NonSerialized]
        public float[] Parameters;

        public ActiveAbilityType GetAbilityType()
        {
            return (ActiveAbilityType) Id;
        }
    }
}

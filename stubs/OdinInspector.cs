// Stand-in for Odin Inspector (Sirenix.OdinInspector), not its code: the editor attributes that the
// data rows carry. They hold their settings; only an editor would read them.
using System;

namespace Sirenix.OdinInspector
{
    public class ShowInInspectorAttribute : Attribute
    {
    }

    public class PreviewFieldAttribute : Attribute
    {
    }

    public class TableColumnWidthAttribute : Attribute
    {
        public TableColumnWidthAttribute(int width)
        {
            Width = width;
        }

        public int Width { get; private set; }
        public bool Resizable { get; set; }
    }

    public class PropertyOrderAttribute : Attribute
    {
        public PropertyOrderAttribute(float order)
        {
            Order = order;
        }

        public float Order { get; private set; }
    }

    public class LabelWidthAttribute : Attribute
    {
        public LabelWidthAttribute(float width)
        {
            Width = width;
        }

        public float Width { get; private set; }
    }

    public class HorizontalGroupAttribute : Attribute
    {
        public HorizontalGroupAttribute(string group)
        {
            Group = group;
        }

        public string Group { get; private set; }
    }

    public class ListDrawerSettingsAttribute : Attribute
    {
        public bool Expanded { get; set; }
    }
}

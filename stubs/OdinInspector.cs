// Stand-in for the Odin Inspector attributes (Sirenix.OdinInspector): markers only. They tell
// Unity's editor how to draw a field, and that editor is not rebuilt here, so nothing reads them.
using System;

namespace Sirenix.OdinInspector
{
    /// <summary>
    /// Where a preview is drawn in its field.
    /// </summary>
    public enum ObjectFieldAlignment
    {
        Center
    }

    /// <summary>
    /// Where a group's title is drawn.
    /// </summary>
    public enum TitleAlignments
    {
        Centered
    }

    /// <summary>
    /// Draws a preview of an object field.
    /// </summary>
    public class PreviewFieldAttribute : Attribute
    {
        public PreviewFieldAttribute()
        {
        }

        public PreviewFieldAttribute(float height, ObjectFieldAlignment alignment)
        {
        }
    }

    /// <summary>
    /// Stacks the members that share a group path.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class VerticalGroupAttribute : Attribute
    {
        public VerticalGroupAttribute(string groupPath)
        {
        }
    }

    /// <summary>
    /// Width of a member's column in a table list.
    /// </summary>
    public class TableColumnWidthAttribute : Attribute
    {
        public TableColumnWidthAttribute(int width, bool resizable)
        {
        }
    }

    /// <summary>
    /// Draws a field without its label.
    /// </summary>
    public class HideLabelAttribute : Attribute
    {
    }

    /// <summary>
    /// Draws a title above a field.
    /// </summary>
    public class TitleAttribute : Attribute
    {
        public TitleAttribute(string title)
        {
        }
    }

    /// <summary>
    /// Takes only assets, not scene objects.
    /// </summary>
    public class AssetsOnlyAttribute : Attribute
    {
    }

    /// <summary>
    /// Draws a list as a table.
    /// </summary>
    public class TableListAttribute : Attribute
    {
        public bool DrawScrollView;
    }

    /// <summary>
    /// Groups members under a title.
    /// </summary>
    public class TitleGroupAttribute : Attribute
    {
        public TitleGroupAttribute(string title, string subtitle = null,
            TitleAlignments alignment = TitleAlignments.Centered, bool horizontalLine = true, bool boldTitle = true,
            bool indent = false)
        {
        }
    }

    /// <summary>
    /// How a list is drawn.
    /// </summary>
    public class ListDrawerSettingsAttribute : Attribute
    {
        public bool Expanded;
    }

    /// <summary>
    /// Indents a field.
    /// </summary>
    public class IndentAttribute : Attribute
    {
        public IndentAttribute(int indentLevel)
        {
        }
    }
}

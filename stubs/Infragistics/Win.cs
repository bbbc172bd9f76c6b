// Stand-in for the Infragistics.Win base types (UI elements, creation filters, appearances and colour
// constants) that the explorer bar stand-in and its users need; no package registry serves them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    /// <summary>A piece of a control's drawing; the owning control builds its ChildElements.</summary>
    public abstract class UIElement
    {
        private readonly UIElementsCollection _childElements = new UIElementsCollection();

        public UIElementsCollection ChildElements
        {
            get { return _childElements; }
        }
    }

    /// <summary>Enumerates a snapshot, so a creation filter may remove elements inside foreach.</summary>
    public class UIElementsCollection : Collection<UIElement>
    {
        public new IEnumerator<UIElement> GetEnumerator()
        {
            return new List<UIElement>(this).GetEnumerator();
        }
    }

    /// <summary>
    /// Lets the owner of a control change the elements it builds: BeforeCreateChildElements returning
    /// true means the filter created the children itself; AfterCreateChildElements may remove some.
    /// </summary>
    public interface IUIElementCreationFilter
    {
        void AfterCreateChildElements(UIElement parent);

        bool BeforeCreateChildElements(UIElement parent);
    }

    public class FontData
    {
        /// <summary>"True" draws the text bold.</summary>
        public string BoldAsString { get; set; }
    }

    public class Appearance
    {
        private readonly FontData _fontData = new FontData();

        public Image Image { get; set; }

        public FontData FontData
        {
            get { return _fontData; }
        }
    }

    /// <summary>The Office 2003 blue scheme colours the project uses.</summary>
    public static class Office2003Colors
    {
        public static Color MainMenuBarGradientLight
        {
            get { return Color.FromArgb(158, 190, 245); }
        }

        public static Color OutlookNavPaneBorder
        {
            get { return Color.FromArgb(0, 45, 150); }
        }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarArrowStyle { Default, None, BothAtLeftTop, BothAtRightBottom, OneAtEachEnd }

    public class ScrollBarLook
    {
        public ScrollBarArrowStyle ScrollBarArrowStyle { get; set; }
    }
}

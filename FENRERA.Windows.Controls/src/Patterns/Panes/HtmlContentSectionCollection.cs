using System.Collections.Generic;

namespace FENRERA.Windows.Patterns.Panes
{
    /// <summary>A titled piece of HTML shown on a content pane such as the home pane.</summary>
    public class HtmlContentSection
    {
        public string Title { get; set; }

        public string Html { get; set; }
    }

    /// <summary>The sections of a content pane, in display order.</summary>
    public class HtmlContentSectionCollection : List<HtmlContentSection>
    {
    }
}

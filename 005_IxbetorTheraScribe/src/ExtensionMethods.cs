using FENRERA.Windows.Dialogs;
using FENRERA.Windows.Controls;
using System.Windows.Forms;

namespace Ixbetor.TheraScribe 
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Performs layout / sizing that must be done when the form is loaded.
        /// Called by form Load events
        /// </summary>
       public static void HandleSizing( this Wizard wizard )
        {
            // force redraw
            wizard.ParentForm.Width = wizard.ParentForm.Width + 1;
            // Growing and then shrinking the width by one leaves the size unchanged but forces a
            // relayout.
            wizard.ParentForm.Width = wizard.ParentForm.Width - 1;

            // size buttons
            wizard.Controls[ "buttonNext" ].Width = 70;
            // Requires buttons named buttonNext, buttonCancel and buttonBack. A missing name
            // returns null and throws here.
            wizard.Controls[ "buttonNext" ].Height = 25;

            wizard.Controls[ "buttonCancel" ].Width = 70;
            wizard.Controls[ "buttonCancel" ].Height = 25;

            wizard.Controls[ "buttonBack" ].Width = 70;
            wizard.Controls[ "buttonBack" ].Height = 25;
        }
    }
}

/*
 * At design time, lets the ButtonPanel child of a GridContainer be selected and edited as its own
 * nested control named "ButtonPanel".
 */
namespace Ixbetor.Common.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms.Design;
    using FENRERA.Windows;

    internal class GridContainerDesigner : ParentControlDesigner
    {
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            GridContainer container = component as GridContainer;
            this.EnableDesignMode(container.ButtonPanel, "ButtonPanel");
        }
    }
}

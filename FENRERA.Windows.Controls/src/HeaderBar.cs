/*
 * Paints a header strip entirely by itself. OnPaintBackground fills the client area with a
 * vertical two-colour gradient, and OnPaint then draws the optional image and one line of text to
 * its right. Setting Image or Text invalidates the control, so the next paint shows the change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FENRERA.Windows.Controls
{
    /// <summary>
    /// The title strip above a pane: a dark gradient with the Image at the left (after Padding.Left)
    /// and the Text beside it, both centred vertically, in the control's Font and ForeColor.
    /// </summary>
    public class HeaderBar : Control
    {
        private Image _image;

        public HeaderBar(IContainer container)
        {
            // The container must not be null; adding the control to it ties the control's disposal
            // to the container's.
            container.Add(this);
            // UserPaint with AllPaintingInWmPaint sends all drawing through the two overrides,
            // double buffering avoids flicker, and ResizeRedraw repaints the whole gradient on
            // every resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint, true);
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Invalidate(); }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // LinearGradientBrush throws on an empty rectangle, so a collapsed control skips its
            // background.
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                Color.FromArgb(89, 135, 214), Color.FromArgb(0, 45, 150), LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // With Padding.Left 0 and a 16-pixel image, the image goes at x 4 and the text at 26;
            // without an image the text starts at 4.
            int left = Padding.Left + 4;
            if (_image != null)
            {
                e.Graphics.DrawImage(_image, left, (Height - _image.Height) / 2, _image.Width, _image.Height);
                left += _image.Width + 6;
            }
            Rectangle textBounds = new Rectangle(left, 0, Width - left - Padding.Right, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            base.OnPaint(e);
        }
    }
}

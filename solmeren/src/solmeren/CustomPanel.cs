/*
 * Paints the panel's background as a linear gradient from BackColor to BackColor2, running in the
 * direction GradientMode sets; changing either property repaints it at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlfaControls
{
    /// <summary>
    /// Direction of the gradient that CustomPanel paints from BackColor to BackColor2.
    /// </summary>
    public enum LinearGradientModePanel
    {
        /// <summary>
        /// Each member takes the value of the matching LinearGradientMode, so OnPaintBackground can
        /// cast one straight to the other.
        /// </summary>
        Horizontal = LinearGradientMode.Horizontal,
        Vertical = LinearGradientMode.Vertical,
        ForwardDiagonal = LinearGradientMode.ForwardDiagonal,
        BackwardDiagonal = LinearGradientMode.BackwardDiagonal
    }

    /// <summary>
    /// Panel whose background is a gradient from BackColor to BackColor2.
    /// </summary>
    public class CustomPanel : Panel
    {
        private Color backColor2 = SystemColors.Control;
        private LinearGradientModePanel gradientMode = LinearGradientModePanel.Horizontal;

        public CustomPanel()
        {
            // ResizeRedraw repaints the whole panel on every resize, so the gradient stretches
            // over the new size; double buffering stops flicker.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; Invalidate(); }
        }

        public LinearGradientModePanel GradientMode
        {
            get { return gradientMode; }
            set { gradientMode = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A zero-width or zero-height panel is skipped, because LinearGradientBrush throws for
            // an empty rectangle.
            if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BackColor, backColor2, (LinearGradientMode)gradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}

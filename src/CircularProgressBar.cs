/*
 * Draws a ring progress indicator. OnPaint strokes a full track ellipse inset from the edges, then
 * a gradient arc from the top whose sweep is Value's share of Maximum, then the Text in the centre
 * if TextMode asks for it. Setting Value or changing Text invalidates the control, so each change
 * repaints at once; the other properties are plain auto-properties and show only at the next
 * repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PC_TaldelioInstaller
{
    /// <summary>
    /// Round progress bar: a track circle, an arc from the top, clockwise, over Value of Maximum,
    /// and the Text in its centre.
    /// </summary>
    public class CircularProgressBar : Control
    {
        public enum _ProgressShape { Flat, Round }

        public enum _TextMode { None, Custom }

        private long value;

        public CircularProgressBar()
        {
            // ResizeRedraw repaints the whole control on resize, which matters because the circle
            // is computed from Width and Height.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color BarColor1 { get; set; }

        public Color BarColor2 { get; set; }

        public float BarWidth { get; set; }

        public LinearGradientMode GradientMode { get; set; }

        public Color LineColor { get; set; }

        public int LineWidth { get; set; }

        /// <summary>
        /// Zero or a negative Maximum makes OnPaint draw no bar at all.
        /// </summary>
        public long Maximum { get; set; } = 100;

        public long Value
        {
            get { return value; }
            // Any long is stored as given: OnPaint clamps values above Maximum, and a negative
            // value gives a negative sweep, so no arc is drawn.
            set { this.value = value; Invalidate(); }
        }

        public _ProgressShape ProgressShape { get; set; }

        public _TextMode TextMode { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Half the wider stroke plus one pixel keeps both pens inside the client area;
            // BarWidth 10 and LineWidth 0 give inset 6, so a 100×100 control gets an 88×88 circle.
            float inset = Math.Max(BarWidth, LineWidth) / 2 + 1;
            RectangleF circle = new RectangleF(inset, inset, Width - 2 * inset, Height - 2 * inset);
            // Returns before any pen or brush is created when the control is smaller than twice
            // the inset.
            if (circle.Width <= 0 || circle.Height <= 0)
            {
                return;
            }

            using (Pen track = new Pen(LineColor, LineWidth))
            {
                g.DrawEllipse(track, circle);
            }

            // Value 50 of Maximum 200 gives 360×50/200 = 90 degrees; 360f makes the product a
            // float, so the division is not truncated.
            float sweep = Maximum > 0 ? 360f * Math.Min(Value, Maximum) / Maximum : 0;
            if (sweep > 0)
            {
                // The gradient spans the client rectangle, so a point's colour depends on its
                // place in the control, not on how far the arc has swept.
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, BarColor1, BarColor2, GradientMode))
                using (Pen bar = new Pen(brush, BarWidth))
                {
                    if (ProgressShape == _ProgressShape.Round)
                    {
                        bar.StartCap = LineCap.Round;
                        bar.EndCap = LineCap.Round;
                    }
                    // In GDI+ -90 degrees is the top and a positive sweep runs clockwise.
                    g.DrawArc(bar, circle, -90, sweep);
                }
            }

            if (TextMode == _TextMode.Custom)
            {
                // Only Custom mode draws; None leaves the centre empty whatever Text holds.
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}

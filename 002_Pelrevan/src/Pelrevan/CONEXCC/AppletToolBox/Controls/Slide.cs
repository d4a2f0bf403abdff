/*
 * Draws a read-only horizontal gauge. Range holds the travel limits, parsed from "min; max" text
 * and compared by value. Slide paints them in a caption strip above a bar filled from the left up
 * to Value, with a pointer at Value and optional ticks. Every setter goes through Redraw, which
 * marshals the repaint to the control's thread, so the polling thread can set Value directly. The
 * value is clamped into the range when drawn, not when stored.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// Travel range "min; max" of a slide.
    /// </summary>
    public class Range
    {
        public Range(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; private set; }

        public double Max { get; private set; }

        /// <summary>
        /// Reads "min; max" written with the current culture, for example "-12.5; 25".
        /// </summary>
        public static Range Parse(string text)
        {
            string[] parts = text.Split(';');
            // Both halves are trimmed and parsed with the current culture, so "-12.5; 25" gives
            // -12.5 and 25 where the decimal separator is a point.
            return new Range(double.Parse(parts[0].Trim(), CultureInfo.CurrentCulture), double.Parse(parts[1].Trim(), CultureInfo.CurrentCulture));
        }

        public static bool operator ==(Range a, Range b)
        {
            // The reference checks come first so that comparing with null never reads Min or Max
            // of a null range and never recurses into this operator.
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Min == b.Min && a.Max == b.Max;
        }

        public static bool operator !=(Range a, Range b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return this == obj as Range;
        }

        public override int GetHashCode()
        {
            // Ranges that are equal by ==, having equal Min and Max, give the same hash, as the
            // hashing contract requires.
            return Min.GetHashCode() ^ Max.GetHashCode();
        }
    }

    /// <summary>
    /// A horizontal bar drawing Value within Range: the range's ends in the caption, the part of
    /// the bar up to the value filled, a pointer at the value and ticks at each tenth.
    /// </summary>
    public class Slide : Control
    {
        private const int CaptionHeight = 14;
        private double m_value;
        /// <summary>
        /// An empty range has zero span, which draws the pointer at the bar's left end until a real
        /// range is set.
        /// </summary>
        private Range m_range = new Range(0, 0);
        private Color m_captionBackColor = SystemColors.Control;
        private Color m_fillBackColor = SystemColors.Window;
        private Color m_fillColor = SystemColors.Highlight;
        private Color m_pointerColor = SystemColors.ControlText;
        private TickStyle m_tickStyle = TickStyle.BottomRight;

        public Slide()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// May be set from the polling thread.
        /// </summary>
        public double Value
        {
            get { return m_value; }
            set { m_value = value; Redraw(); }
        }

        public Range Range
        {
            get { return m_range; }
            set { m_range = value; Redraw(); }
        }

        public Color CaptionBackColor
        {
            get { return m_captionBackColor; }
            set { m_captionBackColor = value; Redraw(); }
        }

        public Color FillBackColor
        {
            get { return m_fillBackColor; }
            set { m_fillBackColor = value; Redraw(); }
        }

        public Color FillColor
        {
            get { return m_fillColor; }
            set { m_fillColor = value; Redraw(); }
        }

        public Color PointerColor
        {
            get { return m_pointerColor; }
            set { m_pointerColor = value; Redraw(); }
        }

        public TickStyle TickStyle
        {
            get { return m_tickStyle; }
            set { m_tickStyle = value; Redraw(); }
        }

        private void Redraw()
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle caption = new Rectangle(0, 0, Width - 1, CaptionHeight);
            // The bar is inset on both sides and leaves room below for ticks: a 200 by 50 control
            // gets a bar from x=6, 187 wide, and from y=18, 20 high; the minimums keep the
            // rectangle valid on tiny controls.
            Rectangle bar = new Rectangle(6, CaptionHeight + 4, Math.Max(1, Width - 13), Math.Max(4, Height - CaptionHeight - 16));
            using (SolidBrush brush = new SolidBrush(m_captionBackColor))
                g.FillRectangle(brush, caption);
            using (Font font = new Font(Font.FontFamily, 7f))
            {
                string min = m_range.Min.ToString(CultureInfo.CurrentCulture);
                string max = m_range.Max.ToString(CultureInfo.CurrentCulture);
                g.DrawString(min, font, SystemBrushes.ControlText, 2, 1);
                g.DrawString(max, font, SystemBrushes.ControlText, Width - 3 - g.MeasureString(max, font).Width, 1);
            }
            using (SolidBrush brush = new SolidBrush(m_fillBackColor))
                g.FillRectangle(brush, bar);
            double span = m_range.Max - m_range.Min;
            // The value's place in the range is clamped to 0..1, so out-of-range values pin the
            // pointer to an end: range -10..10 with value 5 gives 15/20 = 0.75, and on a 187-pixel
            // bar x = 6 + round(140.25) = 146.
            double ratio = span > 0 ? Math.Max(0, Math.Min(1, (m_value - m_range.Min) / span)) : 0;
            int x = bar.Left + (int)Math.Round(ratio * bar.Width);
            using (SolidBrush brush = new SolidBrush(m_fillColor))
                g.FillRectangle(brush, bar.Left, bar.Top, x - bar.Left, bar.Height);
            g.DrawRectangle(SystemPens.ControlDarkDark, bar);
            if (m_tickStyle != TickStyle.None)
            {
                for (int i = 0; i <= 10; i++)
                {
                    // Eleven ticks mark each tenth, both ends included; integer division spreads
                    // the rounding over the bar, and ticks 0, 5 and 10 are drawn longer.
                    int tx = bar.Left + i * bar.Width / 10;
                    // Both draws ticks on both sides, BottomRight only below and TopLeft only
                    // above.
                    if (m_tickStyle != TickStyle.TopLeft)
                        g.DrawLine(SystemPens.ControlDarkDark, tx, bar.Bottom + 1, tx, bar.Bottom + (i % 5 == 0 ? 6 : 3));
                    if (m_tickStyle != TickStyle.BottomRight)
                        g.DrawLine(SystemPens.ControlDarkDark, tx, bar.Top - 1, tx, bar.Top - (i % 5 == 0 ? 4 : 2));
                }
            }
            // A triangle above the bar points down at the value, and a two-pixel line then marks
            // it across the bar.
            using (SolidBrush brush = new SolidBrush(m_pointerColor))
                g.FillPolygon(brush, new Point[] { new Point(x - 5, bar.Top - 4), new Point(x + 5, bar.Top - 4), new Point(x, bar.Top + 4) });
            using (Pen pen = new Pen(m_pointerColor, 2))
                g.DrawLine(pen, x, bar.Top, x, bar.Bottom);
        }
    }
}

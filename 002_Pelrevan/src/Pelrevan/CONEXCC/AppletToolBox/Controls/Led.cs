/*
 * Round lamp controls whose colors, blink mode and interval can be set from any thread. Each
 * setter calls Apply, which hops to the control's thread with BeginInvoke, restarts the blink
 * timer and clears the lit phase. The timer's tick flips that phase and repaints, and OnPaint
 * picks the on or off color from it. StateLed adds a tool tip and one call that sets the whole
 * state, so one lamp can mirror another through ChangeLedStateHandler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// A round lamp. With BlinkMode None it shows OffColor steadily; with Blink it alternates
    /// OnColor and OffColor every BlinkInterval. Disabled, it is drawn greyed. The properties may
    /// be set from any thread.
    /// </summary>
    public class Led : Control
    {
        public enum LedBlinkMode
        {
            None,
            Blink
        }

        private Color m_onColor;
        private Color m_offColor;
        private LedBlinkMode m_blinkMode;
        private TimeSpan m_blinkInterval = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// True during the half of a blink period that shows OnColor; it only changes while the
        /// timer runs, so in mode None the lamp stays at OffColor.
        /// </summary>
        private bool m_lit;
        private readonly Timer m_timer = new Timer();

        public Led()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // The Windows Forms timer ticks on the control's thread, so the flip and Invalidate
            // need no marshalling.
            m_timer.Tick += delegate { m_lit = !m_lit; Invalidate(); };
        }

        public Color OnColor
        {
            get { return m_onColor; }
            set { m_onColor = value; Apply(); }
        }

        public Color OffColor
        {
            get { return m_offColor; }
            set { m_offColor = value; Apply(); }
        }

        public LedBlinkMode BlinkMode
        {
            get { return m_blinkMode; }
            set { m_blinkMode = value; Apply(); }
        }

        public TimeSpan BlinkInterval
        {
            get { return m_blinkInterval; }
            set { m_blinkInterval = value; Apply(); }
        }

        /// <summary>
        /// Restarts the blink timer from the properties, on the control's own thread.
        /// </summary>
        private void Apply()
        {
            // Before the handle exists BeginInvoke cannot be used, so the settings are applied
            // directly on the calling thread.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Apply));
                return;
            }
            // The timer rejects an interval below one millisecond, so a zero interval becomes 1
            // ms; 500 ms gives one on and one off phase per second.
            m_timer.Interval = Math.Max(1, (int)m_blinkInterval.TotalMilliseconds);
            m_timer.Enabled = m_blinkMode == LedBlinkMode.Blink;
            m_lit = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = m_lit ? m_onColor : m_offColor;
            // An unset color falls back to the dark control color, and a disabled lamp overrides
            // both with light grey.
            if (color.IsEmpty)
                color = SystemColors.ControlDark;
            if (!Enabled)
                color = Color.LightGray;
            // Two pixels less than the smaller side keeps the circle and its outline inside a
            // one-pixel margin: a 16 by 12 control draws a 10-pixel circle at (1,1).
            int size = Math.Min(ClientSize.Width, ClientSize.Height) - 2;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(color))
                e.Graphics.FillEllipse(brush, 1, 1, size, size);
            e.Graphics.DrawEllipse(Pens.DimGray, 1, 1, size, size);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A lamp whose whole state, tool tip included, can be mirrored from another lamp.
    /// </summary>
    public class StateLed : Led
    {
        public delegate void ToolTipHandler(string toolTip);

        private readonly ToolTip m_toolTip = new ToolTip();

        public StateLed()
        {
            ToolTipDelegate = new ToolTipHandler(text => m_toolTip.SetToolTip(this, text));
        }

        /// <summary>
        /// Sets the tool tip text; run on the control's thread (BeginInvoke).
        /// </summary>
        public ToolTipHandler ToolTipDelegate { get; private set; }

        public void SetLedState(Color onColor, Color offColor, LedBlinkMode blinkMode, TimeSpan blinkInterval, bool enabled, string toolTip)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                // The whole state is queued as one call, so all six settings are applied together
                // on the control's thread.
                BeginInvoke(new AppletFormHandler.ChangeLedStateHandler(SetLedState), onColor, offColor, blinkMode, blinkInterval, enabled, toolTip);
                return;
            }
            OnColor = onColor;
            OffColor = offColor;
            BlinkMode = blinkMode;
            BlinkInterval = blinkInterval;
            Enabled = enabled;
            ToolTipDelegate(toolTip);
        }
    }
}

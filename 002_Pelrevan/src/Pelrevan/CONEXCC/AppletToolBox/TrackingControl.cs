/*
 * Turns mouse gestures on a pad into absolute moves of up to two axis devices. Clicks and
 * double-clicks pass through OnMouseClick and OnMouseDoubleClick, where a click may wait on a
 * timer, and then into OnMouseAction. OnMouseAction matches them against the loaded
 * MouseConfiguration to start or stop tracking, change the sensibility, toggle an axis or raise
 * MemorizeCurrentPosition. Starting tracking records the mouse origin and each active axis's
 * current position, and OnMouseMove then moves each active axis from that position by the scaled
 * mouse offset. Devices are set per axis with initializeInterface, SetParameters sets sensibility,
 * amplitudes, step and inversion, and status text goes to FormInterface.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CONEXCC.StandAlone.Properties;
using Pelrevan.CONEXCC.AppletFormHandler;
using Pelrevan.CONEXCC.AppletFormInterface;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// A pad that moves both axes with the mouse. The mouse configuration says which button and
    /// event enters and leaves tracking, changes the sensibility, selects the axes or memorizes
    /// the current position.
    /// </summary>
    public class TrackingControl : UserControl
    {
        /// <summary>
        /// Axis index 0 is X and 1 is Y in every per-axis array below.
        /// </summary>
        private const int AXES = 2;

        /// <summary>
        /// A slot stays null until initializeInterface sets it; a null slot is skipped by tracking
        /// and left out of the painted axis list.
        /// </summary>
        private readonly ITrackingDeviceInterface[] m_devices = new ITrackingDeviceInterface[AXES];
        /// <summary>
        /// Both axes start selected; SelectAxis toggles an entry, and only selected axes with a
        /// device are activated and moved.
        /// </summary>
        private readonly bool[] m_selected = { true, true };
        /// <summary>
        /// Each axis's device position read at StartTracking, the base that OnMouseMove adds its
        /// clamped offset to.
        /// </summary>
        private readonly double[] m_startPositions = new double[AXES];
        /// <summary>
        /// These bounds apply to the offset from the start position, not to absolute positions.
        /// </summary>
        private readonly double[] m_minAmplitudes = new double[AXES];
        private readonly double[] m_maxAmplitudes = new double[AXES];
        private readonly bool[] m_inverted = new bool[AXES];
        private MouseConfiguration m_mouseConfiguration;
        /// <summary>
        /// The defaults of 1 and 0.5 hold until SetParameters replaces them.
        /// </summary>
        private double m_sensibility = 1;
        private double m_incrementalStep = 0.5;
        private bool m_tracking;
        /// <summary>
        /// Mouse point in client coordinates where tracking started; pixel offsets are measured
        /// from it.
        /// </summary>
        private Point m_origin;
        private VoidHandler m_memorizeCurrentPosition;
        /// <summary>
        /// Holds back a click whose button also has a double-click action; m_pendingClick is the
        /// click it holds.
        /// </summary>
        private readonly Timer m_clickTimer = new Timer();
        private MouseEventArgs m_pendingClick;

        public TrackingControl()
        {
            // Double buffering avoids flicker, and ResizeRedraw repaints on resize so the cross
            // stays centred.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            // The wait equals the system double-click time, so a held click runs only once no
            // double-click can follow it.
            m_clickTimer.Interval = SystemInformation.DoubleClickTime;
            m_clickTimer.Tick += (sender, e) => RunPendingClick();
        }

        public IAppletBaseForm FormInterface { get; set; }

        public event VoidHandler MemorizeCurrentPosition
        {
            // Handlers are kept in a private delegate so OnMouseAction can test it for null and
            // invoke it.
            add { m_memorizeCurrentPosition += value; }
            remove { m_memorizeCurrentPosition -= value; }
        }

        /// <summary>
        /// The device of an axis (0 = X, 1 = Y); null: that axis does nothing.
        /// </summary>
        public void initializeInterface(int axis, ITrackingDeviceInterface device)
        {
            // An axis other than 0 or 1 throws IndexOutOfRangeException from the array.
            m_devices[axis] = device;
        }

        public void LoadMouseConfiguration(MouseConfiguration configuration)
        {
            m_mouseConfiguration = configuration;
        }

        public void SetParameters(double startedSensibility, double minAmplitudeX, double minAmplitudeY, double maxAmplitudeX, double maxAmplitudeY,
            double incrementalStep, bool invertX, bool invertY)
        {
            m_sensibility = startedSensibility;
            m_minAmplitudes[0] = minAmplitudeX;
            m_minAmplitudes[1] = minAmplitudeY;
            m_maxAmplitudes[0] = maxAmplitudeX;
            m_maxAmplitudes[1] = maxAmplitudeY;
            m_incrementalStep = incrementalStep;
            m_inverted[0] = invertX;
            m_inverted[1] = invertY;
            // Repaints so the new sensibility shows in the pad text.
            Invalidate();
        }

        /// <summary>
        /// Windows Forms raises MouseClick for the first click of a double-click too, so the click
        /// of a button that also has a DoubleClick action waits for the double-click time and is
        /// dropped when the double-click comes.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // An earlier held click, for example of another button within the double-click time,
            // runs first instead of being overwritten.
            RunPendingClick();
            m_pendingClick = e;
            if (HasDoubleClickAction(e.Button))
                m_clickTimer.Start();
            else
                RunPendingClick();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            // The held first click is dropped so only the double-click action runs.
            m_clickTimer.Stop();
            m_pendingClick = null;
            OnMouseAction(e, MouseParametersMouseEvent.DoubleClick);
        }

        private void RunPendingClick()
        {
            // Stopping first keeps the repeating timer from firing again, and the field is cleared
            // before the action so the same click cannot run twice.
            m_clickTimer.Stop();
            MouseEventArgs click = m_pendingClick;
            m_pendingClick = null;
            if (click != null)
                OnMouseAction(click, MouseParametersMouseEvent.Click);
        }

        private bool HasDoubleClickAction(MouseButtons button)
        {
            MouseConfiguration c = m_mouseConfiguration;
            // These are the entries a double-click may trigger; a button bound to none of them
            // runs its click at once.
            return c != null && new[] { c.DecreaseSensibility, c.EnterPositionTracking, c.ExitPositionTracking, c.IncreaseSensibility,
                c.MemorizeCurrentPosition, c.SelectXaxis, c.SelectYaxis }.Any(p => Matches(p, button, MouseParametersMouseEvent.DoubleClick));
        }

        private void OnMouseAction(MouseEventArgs e, MouseParametersMouseEvent mouseEvent)
        {
            if (m_mouseConfiguration == null)
                return;
            // Exit and enter are exclusive within one event, so a click bound to both toggles
            // tracking instead of stopping and restarting it.
            if (m_tracking && Matches(m_mouseConfiguration.ExitPositionTracking, e.Button, mouseEvent))
                StopTracking();
            else if (!m_tracking && Matches(m_mouseConfiguration.EnterPositionTracking, e.Button, mouseEvent))
                StartTracking(e.Location);
            if (Matches(m_mouseConfiguration.IncreaseSensibility, e.Button, mouseEvent))
                ChangeSensibility(m_incrementalStep);
            // The step is taken only if the result stays above zero: at 1 with step 0.5 it goes to
            // 0.5, then 0.5 minus 0.5 is 0, so it stays at 0.5.
            if (Matches(m_mouseConfiguration.DecreaseSensibility, e.Button, mouseEvent) && m_sensibility - m_incrementalStep > 0)
                ChangeSensibility(-m_incrementalStep);
            // Several actions can share a button and event; each matching one runs, in this order.
            if (Matches(m_mouseConfiguration.SelectXaxis, e.Button, mouseEvent))
                SelectAxis(0);
            if (Matches(m_mouseConfiguration.SelectYaxis, e.Button, mouseEvent))
                SelectAxis(1);
            if (Matches(m_mouseConfiguration.MemorizeCurrentPosition, e.Button, mouseEvent) && m_memorizeCurrentPosition != null)
                m_memorizeCurrentPosition();
            Invalidate();
        }

        private static bool Matches(MouseParameters parameters, MouseButtons button, MouseParametersMouseEvent mouseEvent)
        {
            // Both Specified flags must be set and the event must match, so an unset entry never
            // fires.
            if (parameters == null || !parameters.MouseButtonSpecified || !parameters.MouseEventSpecified || parameters.MouseEvent != mouseEvent)
                return false;
            switch (parameters.MouseButton)
            {
                case MouseParametersMouseButton.Left: return button == MouseButtons.Left;
                case MouseParametersMouseButton.Right: return button == MouseButtons.Right;
                // Any value other than Left and Right is treated as Middle.
                default: return button == MouseButtons.Middle;
            }
        }

        private void StartTracking(Point origin)
        {
            m_tracking = true;
            m_origin = origin;
            for (int axis = 0; axis < AXES; axis++)
            {
                if (m_devices[axis] != null && m_selected[axis])
                {
                    // The position is read before tracking mode is activated, so it is the base
                    // for the offsets.
                    m_startPositions[axis] = m_devices[axis].CurrentPosition;
                    m_devices[axis].ActivateTrackingMode();
                }
            }
            Report(Resources.Tracking_Started);
        }

        private void StopTracking()
        {
            m_tracking = false;
            for (int axis = 0; axis < AXES; axis++)
            {
                // SelectAxis refuses changes while tracking, so the selected axes here are the
                // ones StartTracking activated.
                if (m_devices[axis] != null && m_selected[axis])
                    m_devices[axis].DesactivateTrackingMode();
            }
            Report(Resources.Tracking_Stopped);
        }

        private void ChangeSensibility(double step)
        {
            m_sensibility += step;
            Report(string.Format(Resources.Tracking_Sensibility, m_sensibility.ToString(CultureInfo.CurrentCulture)));
        }

        /// <summary>
        /// Adds the axis to the moved axes, or takes it out; only while tracking is off.
        /// </summary>
        private void SelectAxis(int axis)
        {
            if (m_tracking)
                return;
            m_selected[axis] = !m_selected[axis];
            Report(string.Format(m_selected[axis] ? Resources.Tracking_Axis_On : Resources.Tracking_Axis_Off, axis == 0 ? "X" : "Y"));
        }

        /// <summary>
        /// While tracking, each selected axis goes to its position at the start of tracking plus
        /// (pixels moved since then) x sensibility / 100: at sensibility 1, crossing 100 pixels
        /// moves one unit of travel. X follows the mouse to the right, Y follows it upwards, an
        /// inverted axis the other way, and the offset stays within the axis's minimum and maximum
        /// amplitude.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!m_tracking)
                return;
            // Y is origin minus mouse because client Y grows downwards: from origin (100,100) to
            // (150,80), X gets 50 and Y gets 20 pixels.
            int[] pixels = { e.X - m_origin.X, m_origin.Y - e.Y };
            for (int axis = 0; axis < AXES; axis++)
            {
                if (m_devices[axis] == null || !m_selected[axis])
                    continue;
                // At sensibility 2, 50 pixels give 50 x 2 / 100 = 1 unit; inversion flips the sign
                // before the clamp.
                double offset = pixels[axis] * m_sensibility / 100.0 * (m_inverted[axis] ? -1 : 1);
                // With minimum -2 and maximum 3, an offset of 4 becomes 3.
                offset = Math.Max(m_minAmplitudes[axis], Math.Min(m_maxAmplitudes[axis], offset));
                // Each move is absolute from the start position, so offsets do not add up between
                // mouse events.
                m_devices[axis].MoveAbsolute(m_startPositions[axis] + offset);
            }
        }

        /// <summary>
        /// A right click on the pad is a pad action, so the form's context menu is not opened.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CONTEXTMENU = 0x007B;
            // Every other message goes to the base handler unchanged.
            if (m.Msg != WM_CONTEXTMENU)
                base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_clickTimer.Dispose();
            base.Dispose(disposing);
        }

        private void Report(string message)
        {
            // Messages are dropped while no form interface is set.
            if (FormInterface != null)
                FormInterface.InsertTextInStatusListBox(message);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int cx = ClientSize.Width / 2;
            int cy = ClientSize.Height / 2;
            using (Pen pen = new Pen(m_tracking ? Color.ForestGreen : SystemColors.ControlDark))
            {
                g.DrawLine(pen, cx, 0, cx, ClientSize.Height);
                g.DrawLine(pen, 0, cy, ClientSize.Width, cy);
            }
            // An axis is listed only when it is selected and has a device.
            string text = string.Format("{0}\r\nSensibility: {1}\r\nAxes: {2}{3}",
                m_tracking ? "Tracking" : "Not tracking",
                m_sensibility.ToString(CultureInfo.CurrentCulture),
                m_selected[0] && m_devices[0] != null ? "X " : "",
                m_selected[1] && m_devices[1] != null ? "Y" : "");
            g.DrawString(text, Font, SystemBrushes.ControlText, 4, 4);
        }
    }
}

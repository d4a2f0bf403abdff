/*
 * Shows a motion controller's state in WinForms controls and sends the user's commands back to it
 * through DeviceInterface. A host calls initializeInterface, which assigns Device; the Device
 * setter moves the event subscriptions from the old device to the new one and passes the device to
 * the two motion group controls. The form is then enabled and filled, or disabled and reset.
 * Device events update the limit, velocity and position displays. Device_ControllerStateChanged
 * maps each controller state to the LED look, the status strings and the Initialize button
 * caption, and buttonInitialize_Click later picks its action from that caption, so the caption
 * carries the state between them. Enabled and state changes are passed on through
 * ButtonStateChanged and LedStateChanged so a host can mirror them.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using CONEXCC.StandAlone.Properties;
using System.Reflection;
using Pelrevan.CONEXCC.AppletToolBox;
using Pelrevan.CONEXCC.AppletFormHandler;
using Pelrevan.CONEXCC.AppletFormInterface;
using System.Drawing;
using Pelrevan.CONEXCC.CommonApplet.AppletToolBox.Controls;
using Pelrevan.CONEXCC.CommonApplet.AppletToolBox;
using System.Linq;
using System.Threading;

namespace Pelrevan.CONEXCC
{
    /// <summary>
    /// Its handlers all work on the one device held in m_Device, and most of them use it without a
    /// null check, so they rely on initializeInterface having assigned a device first.
    /// </summary>
    public class MainControl : UserControl
    {
        /// <summary>
        /// Standard .NET fixed-point format with four decimals, used for the limit and velocity
        /// boxes; for example 12.5 is shown as "12.5000" in a culture whose decimal separator is a
        /// period.
        /// </summary>
        private const string STR_FORMAT_DOUBLE = "F4";

        //Record state value
        string m_statusVal = String.Empty;
        /// <summary>
        /// Text naming the current controller state, written by Device_ControllerStateChanged and
        /// sent to the LED tooltip, the status bar and LedStateChanged subscribers; it stays empty
        /// until the first state event, so SetEnabled passes an empty string before then.
        /// </summary>
        string m_instrumentStateVal = String.Empty;

        // Interface
        IAppletBaseForm m_formInterface = null;

        // Precision format
        string m_strPrecisionFormat = "F6";

        #region Properties
        /// <summary>
        /// Sets the form interface
        /// </summary>
        public IAppletBaseForm FormInterface
        {
            set
            {
                m_formInterface = value;
                // Passed on to the cyclic motion group only; the incremental motion group receives
                // the device but not the form interface.
                groupBoxCMotion.FormInterface = value;
            }
        }

        /// <summary>
        /// Get the device
        /// </summary>
        public DeviceInterface Device
        {
            get
            {
                return m_Device;
            }
            private set
            {
                // Handlers are detached from the previous device before the field is replaced, so
                // a device that is swapped out or replaced by null no longer updates this control.
                // Removing a newly created delegate works because delegates compare equal when
                // they wrap the same method on the same target.
                if (m_Device != null)
                {
                    // Unbind events
                    m_Device.ControllerStateChanged -= new ChangedStateHandler(Device_ControllerStateChanged);
                    m_Device.LimitChanged -= new ChangedLimitHandler(Device_LimitChanged);
                    m_Device.VelocityChanged -= new ChangedVelocityHandler(Device_VelocityChanged);
                    m_Device.PositionChanged -= new ChangedPositionHandler(Device_PositionChanged);
                    // textBoxPosition has its own subscription and updates itself, while
                    // Device_PositionChanged only moves the slide.
                    m_Device.PositionChanged -= new ChangedPositionHandler(textBoxPosition.Device_PositionChanged);
                }

                // Both motion groups receive the same value, null included.
                m_Device = value;
                // Initialize the device
                groupBoxIMotion.Device = value;
                groupBoxCMotion.Device = value;

                // Handlers are attached only to a non-null device; assigning the same device again
                // first removes and then re-adds each handler, so it still ends with one
                // subscription each.
                if (m_Device != null)
                {
                    // Bind device events
                    m_Device.ControllerStateChanged += new ChangedStateHandler(Device_ControllerStateChanged);
                    m_Device.LimitChanged += new ChangedLimitHandler(Device_LimitChanged);
                    m_Device.VelocityChanged += new ChangedVelocityHandler(Device_VelocityChanged);
                    m_Device.PositionChanged += new ChangedPositionHandler(Device_PositionChanged);
                    m_Device.PositionChanged += new ChangedPositionHandler(textBoxPosition.Device_PositionChanged);
                }
            }
        }

        /// <summary>
        /// Returns the Initialize button's click handler as a delegate built in the constructor, so
        /// a host can attach it to its own control or call it; the handler reads
        /// buttonInitialize.Text, so the action it takes depends on the current caption.
        /// </summary>
        public EventHandler ButtonInitializeClick
        {
            get 
            {
                return this.m_ButtonInitializeClick;
            }
        }

        /// <summary>
        /// Raised with no arguments when the Save Pos. button is clicked; this control passes no
        /// position to subscribers.
        /// </summary>
        public event VoidHandler MemorizeCurrentPosition
        {
            add { this.m_memorizeCurrentPosition += value; }
            remove { this.m_memorizeCurrentPosition -= value; }
        }

        /// <summary>
        /// Subscribers get the Initialize caption and its enabled flag from SetEnabled and after
        /// each state event handled by Device_ControllerStateChanged.
        /// </summary>
        public event ChangeButtonStateHandler ButtonStateChanged
        {
            add { this.m_eventChangeState += value;}
            remove { this.m_eventChangeState -= value;}
        }

        /// <summary>
        /// Carries the LED colors, blink mode, blink interval, enabled flag and state text, raised
        /// at the same two points as ButtonStateChanged.
        /// </summary>
        public event ChangeLedStateHandler LedStateChanged
        {
            add { this.m_eventChangeLedState += value; }
            remove { this.m_eventChangeLedState -= value; }
        }

        /// Property to get the write status.
        public string StatusVal
        {
            // Device_ControllerStateChanged and the Set button handler overwrite this text, so a
            // value set from outside lasts only until the next of those.
            get
            {
                return m_statusVal;
            }
            set
            {
                m_statusVal = value;
            }
        }
        #endregion



        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MainControl()
        {
            InitializeComponent();

            // Initialize events
            m_ButtonInitializeClick = new EventHandler(buttonInitialize_Click);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes the interface
        /// </summary>
        /// <param name="dev">Current device</param>
        /// <param name="bCommOK">Flag indicating the communication status</param>
        public void initializeInterface(DeviceInterface dev, bool bCommOK)
        {
            // The property is assigned rather than the field, so the event subscriptions move;
            // this runs even when dev is null, so the previous device is released before the early
            // return.
            Device = dev;
            // Communication is not possible
            if ((dev == null) || (dev.IsCommunicationStopped) || !bCommOK)
            {
                // With no device, stopped communication, or a caller reporting failed
                // communication, the form is greyed out and its boxes are reset.
                SetEnabled(false);
                SetDefaultValues();
                return;
            }

            // Set Form enabled
            SetEnabled(true);

            // Set limit and velocity
            Device_LimitChanged(Int32.MinValue, m_Device.GetLeftEndOfRun(), m_Device.GetRightEndOfRun());
            // Calling the two handlers directly fills the limit, range and velocity displays at
            // once instead of waiting for device events; both handlers ignore the axis argument,
            // so Int32.MinValue only fills that slot.
            Device_VelocityChanged(Int32.MinValue, m_Device.GetVelocity());

            // Update precision
            if (Device.NbDigits >= 0)
            {
                // A digit count of zero or more becomes a fixed-point format, for example 3 gives
                // "F3"; a negative count keeps the previous format, which starts as "F6".
                m_strPrecisionFormat = "F" + Device.NbDigits.ToString();
            }
        }

        /// <summary>
        /// Sets the form values
        /// </summary>
        public void SetDefaultValues()
        {
            // Sets the look of a control with no device: the read-only current values show "0",
            // the entry boxes are blanked and the two motion groups reset themselves.
            buttonInitialize.Text = "Initialize";

            textBoxCurrMinLimit.Text = "0";
            textBoxCurrMaxLimit.Text = "0";
            textBoxCurrVelocity.Text = "0";
            textBoxPosition.Text = "0";

            // Blanking a box that held text raises TextChanged, which disables the Set button once
            // all three entry boxes are empty.
            textBoxMinRun.Text = "";
            textBoxMaxRun.Text = "";
            textBoxVelocity.Text = "";

            groupBoxCMotion.SetDefaultValues();
            groupBoxIMotion.SetDefaultValues();
        }

        /// <summary>
        /// Sets Fom enabled
        /// </summary>
        /// <param name="value">Enabled flag</param>
        public void SetEnabled(bool value)
        {
            // The LED's Enabled flag set here is also the enabled value that LedStateChanged
            // passes on.
            groupBoxCurrentValues.Enabled = value;
            groupBoxInit.Enabled = value;
            groupBoxCMotion.SetEnabled(value);
            groupBoxIMotion.SetEnabled(value);
            groupBoxCPosition.Enabled = value;
            buttonInitialize.Enabled = value;
            ledAppletStatus.Enabled = value;

            // Subscribers get the caption as it is at the time of the call; on
            // initializeInterface's failure path that is before SetDefaultValues resets it.
            if (m_eventChangeState != null)
            {
                m_eventChangeState(buttonInitialize.Text, buttonInitialize.Enabled);
            }
            if (m_eventChangeLedState != null)
            {
                m_eventChangeLedState(
                                        this.ledAppletStatus.OnColor,
                                        this.ledAppletStatus.OffColor,
                                        this.ledAppletStatus.BlinkMode,
                                        this.ledAppletStatus.BlinkInterval,
                                        this.ledAppletStatus.Enabled,
                                        m_instrumentStateVal
                                     );
            }
        }

        /// <summary>
        /// Device position changed event
        /// </summary>
        /// <param name="axis">Perturbed axis</param>
        /// <param name="newPosition">New position</param>
        private void Device_PositionChanged(int axis, double newPosition, string strFormat)
        {
            // The strFormat argument is not read here.
            this.slideCurrentPosition.Value = newPosition;
            
        }

        /// <summary>
        /// Device velocity changed event
        /// </summary>
        /// <param name="axis">Perturbed axis</param>
        /// <param name="newVelocity">New velocity</param>
        private void Device_VelocityChanged(int axis, double newVelocity)
        {
            // Four decimals in the current culture, so 2 becomes "2.0000" with a period separator;
            // the axis is ignored.
            textBoxCurrVelocity.Text = newVelocity.ToString(STR_FORMAT_DOUBLE, CultureInfo.CurrentCulture.NumberFormat);
        }

        /// <summary>
        /// Device limit changed event
        /// </summary>
        /// <param name="axis">Perturbed axis</param>
        /// <param name="newLeftEndOfRun">New min soft limit</param>
        /// <param name="newRightEndOfRun">New max soft limit</param>
        void Device_LimitChanged(int axis, double newLeftEndOfRun, double newRightEndOfRun)
        {
            // Both limits are formatted with four decimals for the read-only boxes, so -25 becomes
            // "-25.0000".
            string strLeftEndOfRun = newLeftEndOfRun.ToString(STR_FORMAT_DOUBLE, CultureInfo.CurrentCulture.NumberFormat);
            string strRightEndOfRun = newRightEndOfRun.ToString(STR_FORMAT_DOUBLE, CultureInfo.CurrentCulture.NumberFormat);

            textBoxCurrMinLimit.Text = strLeftEndOfRun;
            textBoxCurrMaxLimit.Text = strRightEndOfRun;

            // Built with the default double format and the current culture, so limits -25 and 25
            // give "-25; 25".
            String tmpRange = string.Format("{0}; {1}", newLeftEndOfRun, newRightEndOfRun);
            // The text is parsed once to compare and once to assign, and the slide is only
            // reassigned when the parsed range differs by Range's != operator, so an event with
            // unchanged limits leaves the slide alone.
            if (slideCurrentPosition.Range != Range.Parse(tmpRange))
            {
                slideCurrentPosition.Range = Range.Parse(tmpRange);
            }
        }

        /// <summary>
        /// Device status changed event
        /// </summary>
        /// <param name="axis">Perturbed axis</param>
        /// <param name="newError">New error code</param>
        /// <param name="newState">New state</param>
        void Device_ControllerStateChanged(int axis, string newError, int newState)
        {
            // The axis, newError and newState arguments are not read; the error and state come
            // from m_Device. m_formInterface is used without a null check, so FormInterface must
            // be set before the device raises this event. A non-empty controller error goes to the
            // status list and, when a log exists, to the log.
            if (!String.IsNullOrEmpty(m_Device.CurrentControllerError))
            {
                m_formInterface.InsertTextInStatusListBox(Resources.Error_Positioner_Error + m_Device.CurrentControllerError);
                if (m_formInterface.ConexLog != null)
                {
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, Resources.Error_Positioner_Error + m_Device.CurrentControllerError);
                }
            }

            //To set form to readonly based on the device states
            //Not Referenced State
            if (m_Device.IsNotReferenced())
            {
                // The state checks run in order and only the first match applies; each branch sets
                // the LED, the two status strings, which groups are enabled, and the Initialize
                // caption that buttonInitialize_Click later reads. If nothing matches, the LED and
                // strings keep their earlier values but are still passed on below.
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.None;
                ledAppletStatus.OffColor = System.Drawing.Color.Orange;

                // Not referenced: steady orange LED, settings editable, moves blocked, and the
                // caption becomes Resources.Initialize so a click starts a home search.
                m_instrumentStateVal = Resources.Not_Referenced;
                m_statusVal = Resources.Not_Initialized;

                groupBoxCurrentValues.Enabled = true;
                DisableMoveBtnFrmMainTab();
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.Initialize;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Configuration State
            else if (m_Device.IsInConfiguration())
            {
                // Configuration: the LED blinks red and black at 870 ms and the Initialize button
                // is disabled.
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.OnColor = Color.Red;
                ledAppletStatus.OffColor = Color.Black;

                m_instrumentStateVal = Resources.Configuration;
                m_statusVal = Resources.Not_Initialized;

                groupBoxCurrentValues.Enabled = true;
                DisableMoveBtnFrmMainTab();
                buttonInitialize.Enabled = false;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Homing State
            else if (m_Device.IsHoming())
            {
                // Homing: blink at 435 ms, with the settings, the moves and the Initialize button
                // all locked until the state changes.
                ledAppletStatus.OnColor = Color.GreenYellow;
                ledAppletStatus.OffColor = Color.Black;
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);

                m_instrumentStateVal = Resources.Homing;
                m_statusVal = Resources.Communicating;

                groupBoxCurrentValues.Enabled = false;
                DisableMoveBtnFrmMainTab();
                buttonInitialize.Enabled = false;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Moving State
            else if (m_Device.IsMoving())
            {
                // Moving: same LED as homing, but the button stays enabled with the stop caption,
                // so a click calls StopMotion.
                ledAppletStatus.OnColor = Color.GreenYellow;
                ledAppletStatus.OffColor = Color.Black;
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);

                m_instrumentStateVal = Resources.Moving;
                m_statusVal = Resources.Communicating;

                DisableMoveBtnFrmMainTab();
                groupBoxCurrentValues.Enabled = false;
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.StopMotion;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Ready State
            else if (m_Device.IsReady())
            {
                // Ready: steady green-yellow LED, moves and settings enabled, and the caption
                // offers the disable command.
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.None;
                ledAppletStatus.OffColor = Color.GreenYellow;

                m_instrumentStateVal = Resources.Ready;
                m_statusVal = Resources.Initialized;

                groupBoxCurrentValues.Enabled = true;
                EnableMoveBtnFrmMainTab();
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.Disable;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Disable State
            else if (m_Device.IsDisabled())
            {
                // Disabled: 870 ms blink, settings editable, moves blocked, and the caption offers
                // the enable command.
                ledAppletStatus.OnColor = Color.GreenYellow;
                ledAppletStatus.OffColor = Color.Black;
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);

                m_instrumentStateVal = Resources.Disable;
                m_statusVal = Resources.Not_Initialized;

                DisableMoveBtnFrmMainTab();
                groupBoxCurrentValues.Enabled = true;
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.Enable;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Ready TState
            else if (m_Device.IsReadyT())
            {
                // Same display as the Ready branch, reached when IsReadyT matches.
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.None;
                ledAppletStatus.OffColor = Color.GreenYellow;

                m_instrumentStateVal = Resources.Ready;
                m_statusVal = Resources.Initialized;

                groupBoxCurrentValues.Enabled = true;
                EnableMoveBtnFrmMainTab();
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.Disable;
                m_formInterface.StatusBarText = m_instrumentStateVal;

            }
            //Disable TState
            else if (m_Device.IsDisabledT())
            {
                // Same display as the Disabled branch, reached when IsDisabledT matches.
                ledAppletStatus.OnColor = Color.GreenYellow;
                ledAppletStatus.OffColor = Color.Black;
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 870);

                m_instrumentStateVal = Resources.Disable;
                m_statusVal = Resources.Not_Initialized;

                DisableMoveBtnFrmMainTab();
                groupBoxCurrentValues.Enabled = true;
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.Enable;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            //Tracking State
            else if (m_Device.IsTracking())
            {
                // Tracking reuses the Moving text and display, so a click on the button stops
                // motion.
                ledAppletStatus.OnColor = Color.GreenYellow;
                ledAppletStatus.OffColor = Color.Black;
                ledAppletStatus.BlinkMode = Led.LedBlinkMode.Blink;
                ledAppletStatus.BlinkInterval = new TimeSpan(0, 0, 0, 0, 435);

                m_instrumentStateVal = Resources.Moving;
                m_statusVal = Resources.Communicating;

                DisableMoveBtnFrmMainTab();
                groupBoxCurrentValues.Enabled = false;
                buttonInitialize.Enabled = true;
                buttonInitialize.Text = Resources.StopMotion;
                m_formInterface.StatusBarText = m_instrumentStateVal;
            }
            // BeginInvoke posts the tooltip update to the LED's thread and returns without
            // waiting, so the tooltip may change after the notifications below are raised.
            this.ledAppletStatus.BeginInvoke(this.ledAppletStatus.ToolTipDelegate, new object[1] { this.m_instrumentStateVal });
            // Both notifications are raised after every state event, including one that matched no
            // branch.
            if (m_eventChangeState != null)
                m_eventChangeState(buttonInitialize.Text, buttonInitialize.Enabled);
            if (m_eventChangeLedState != null)
                m_eventChangeLedState(
                                        this.ledAppletStatus.OnColor,
                                        this.ledAppletStatus.OffColor,
                                        this.ledAppletStatus.BlinkMode,
                                        this.ledAppletStatus.BlinkInterval,
                                        this.ledAppletStatus.Enabled,
                                        m_instrumentStateVal
                                     );
        }

        /// <summary>
        /// Initialize button clicked event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void buttonInitialize_Click(object sender, EventArgs e)
        {
            try
            {
                // The action follows the caption set by Device_ControllerStateChanged; a caption
                // matching none of the four resources does nothing.
                if (buttonInitialize.Text == Resources.Initialize)
                {
                    // Stop polling
                    m_Device.StopPolling();

                    // Go home search 
                    m_Device.HomeSearch();

                    // Polling is stopped around the home search command and restarted after a
                    // fixed 500 ms wait on the calling thread.
                    Thread.Sleep(500);

                    // Start polling
                    m_Device.StartPolling();
                }
                else if (buttonInitialize.Text == Resources.Disable)
                {
                    // Go to Disable state
                    m_Device.GoToDisableState();
                    // The first message begins with this method's name read by reflection,
                    // "buttonInitialize_Click".
                    m_Device.CheckErrorInCommand(
                                System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution,
                                Resources.ReadyToDisable,
                                Resources.ReadyToDisable,
                                Resources.MM0);
                }
                else if (buttonInitialize.Text == Resources.Enable)
                {
                    // Go to ready state
                    m_Device.ExitDisableState();
                    // Matches the disable branch, with the disable-to-ready messages and
                    // Resources.MM1 in place of MM0.
                    m_Device.CheckErrorInCommand(
                                System.Reflection.MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution,
                                Resources.DisableToReady,
                                Resources.DisableToReady,
                                Resources.MM1);
                }
                else if (buttonInitialize.Text == Resources.StopMotion)
                {
                    StopMotion();
                }
            }
            catch(Exception ex)
            {
                // An exception from any device call is logged only when a log exists; the form is
                // left as it was.
                if (m_formInterface.ConexLog != null)
                {
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in button Initialize. Message = " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Set values button clicked event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void buttonSetValues_Click(object sender, EventArgs e)
        {
            // Stop polling
            m_Device.StopPolling();

            // The status text changes before the state check, so it changes even when nothing is
            // sent.
            m_statusVal = Resources.Communicating;

            // Values are sent only in the ready and disabled states, plain or T; in any other
            // state the click only stops and restarts polling.
            if (m_Device.IsReady() || m_Device.IsDisabled() || m_Device.IsReadyT() || m_Device.IsDisabledT())
            {
                // Set values
                SetValues();

                // Get values
                GetValues();
            }

            // Start polling
            m_Device.StartPolling();
        }

        /// <summary>
        /// Stop motion
        /// </summary>
        private void StopMotion()
        {
            // The device is stopped first, then the cyclic motion group's cycle.
            m_Device.StopMotion();
            // Stop Cycle
            groupBoxCMotion.StopCycle();
        }

        // Stop Motion Button clicked event
        private void buttonStop_Click(object sender, EventArgs e)
        {
            StopMotion();
        }

        /// <summary>
        /// Text box text changed event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            // Enable set button
            EnableSetBtnFrmMainTab();
        }

        /// <summary>
        /// Text box velocity key press event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key press</param>
        private void textBoxVelocity_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All three entry boxes use the filter that allows a decimal separator.
            NumericTextbox(sender, e, true);
        }

        /// <summary>
        /// Text box min end run key press event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key press</param>
        private void textBoxMinRun_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, true);
        }

        /// <summary>
        /// Text box max end run key press event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key press</param>
        private void textBoxMaxRun_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumericTextbox(sender, e, true);
        }

        /// <summary>
        /// Set values
        /// </summary>
        private void SetValues()
        {
            // Set limit values. A text that does not parse, such as "-" alone, is not sent and
            // stays in its box.
            double dblMinRunLimit;
            // A box is sent only when its trimmed text is non-empty, differs from the current
            // value's text and parses in the current culture. The comparison is on text, so with a
            // current minimum of "0.0000" the entry "0.0000" is skipped while "0" is sent.
            if ((textBoxMinRun.Text.Trim() != String.Empty) && (textBoxMinRun.Text.Trim() != textBoxCurrMinLimit.Text.Trim())
                && double.TryParse(textBoxMinRun.Text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dblMinRunLimit))
            {
                m_Device.SetLeftEndOfRun(dblMinRunLimit);
                // The entry is blanked only when CheckErrorInCommand returns true; otherwise the
                // typed value stays for another try.
                if (m_Device.CheckErrorInCommand(Resources.Error_MinRunLimit_Set, Resources.MinRunLimit_Set_Success, Resources.SetValues, Resources.SL))
                {
                    // Blanking raises TextChanged, so once all three boxes are empty the Set
                    // button is disabled again.
                    textBoxMinRun.Text = String.Empty;
                }
            }

            // The maximum is checked the same way, whether or not the minimum was sent.
            double dblMaxRunLimit;
            if ((textBoxMaxRun.Text.Trim() != String.Empty) && (textBoxMaxRun.Text.Trim() != textBoxCurrMaxLimit.Text.Trim())
                && double.TryParse(textBoxMaxRun.Text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dblMaxRunLimit))
            {
                m_Device.SetRightEndOfRun(dblMaxRunLimit);
                if (m_Device.CheckErrorInCommand(Resources.Error_MaxRunLimit_Set, Resources.MaxRunLimit_Set_Success, Resources.SetValues, Resources.SR))
                {
                    textBoxMaxRun.Text = String.Empty;
                }
            }

            // Set velocity
            double dblVelocity;
            // Velocity is compared against the read-only velocity box in the same way.
            if ((textBoxVelocity.Text.Trim() != String.Empty) && (textBoxVelocity.Text.Trim() != textBoxCurrVelocity.Text.Trim())
                && double.TryParse(textBoxVelocity.Text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dblVelocity))
            {
                m_Device.SetVelocity(dblVelocity);
                if (m_Device.CheckErrorInCommand(Resources.Error_MaxRunLimit_Set, Resources.Velocity_Set_Success, Resources.SetValues, Resources.VA))
                {
                    textBoxVelocity.Text = String.Empty;
                }
            }
        }

        /// <summary>
        /// Get values
        /// </summary>
        private void GetValues()
        {
            // Asks the device to reread its limits and velocity after a Set, while polling is
            // still stopped.
            m_Device.UpdateLimits();
            m_Device.UpdateVelocity();
        }

        /// <summary>
        /// Disable move button from main tab
        /// </summary>
        private void DisableMoveBtnFrmMainTab()
        {
            // Only the two motion groups are switched here; the callers set the Initialize button
            // and the settings group themselves.
            groupBoxCMotion.SetEnabled(false);
            groupBoxIMotion.SetEnabled(false);
        }

        /// <summary>
        /// Enable move button from main tab
        /// </summary>
        private void EnableMoveBtnFrmMainTab()
        {
            groupBoxCMotion.SetEnabled(true);
            groupBoxIMotion.SetEnabled(true);
        }

        /// <summary>
        /// Enable set button from main tab
        /// </summary>
        private void EnableSetBtnFrmMainTab()
        {
            // Set is enabled while at least one entry box has non-blank text; whitespace alone
            // counts as empty, matching the trims in SetValues.
            if ((textBoxMinRun.Text.Trim() == String.Empty) && (textBoxMaxRun.Text.Trim() == String.Empty) && (textBoxVelocity.Text.Trim() == String.Empty))
            {
                buttonSetValues.Enabled = false;
                return;
            }
            else
            {
                buttonSetValues.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Manage key press as numeric input
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Key press</param>
        /// <param name="allowDecimal">Allow decimal key</param>
        private void NumericTextbox(object sender, KeyPressEventArgs e, bool allowDecimal)
        {            
            if (allowDecimal)
            {
                // The separator comes from the current culture, so where it is "," a typed "." is
                // rejected.
                string decimalString = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                // Control keys such as backspace, and digits, pass this check; any other character
                // is rejected unless it is the separator or '-'. A minus is accepted at any
                // position and more than once, so the parse in SetValues decides whether the text
                // is usable.
                if ((!char.IsControl(e.KeyChar))
                                && (!char.IsDigit(e.KeyChar)))
                {
                    if (e.KeyChar.ToString() != decimalString && e.KeyChar != '-') // '-' is accepted
                    {
                        e.Handled = true;
                    }
                }

                // Only one decimal corresponding to the Currency format is allowed
                if (e.KeyChar.ToString() == decimalString)
                {
                    // A second separator is rejected when the box already contains one, so "1.5"
                    // cannot become "1.5.2".
                    if ((sender as TextBox).Text.IndexOf(decimalString) > -1)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                
            }
            else
            {
                // Without decimals only control keys, digits and '-' pass.
                if ((!char.IsControl(e.KeyChar))
                && (!char.IsDigit(e.KeyChar))
                && (e.KeyChar != '-')) // '-' is accepted
                {
                    e.Handled = true;
                }
            }
        }

        private void buttonMemorizeCurrentPosition_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (m_memorizeCurrentPosition != null)
            {
                m_memorizeCurrentPosition();
            }
        }
        #endregion


        #region Fields
        // Device
        private DeviceInterface m_Device;

        /// <summary>
        /// Backing delegates for ButtonStateChanged and LedStateChanged, checked for null before
        /// each raise in SetEnabled and Device_ControllerStateChanged.
        /// </summary>
        private event ChangeButtonStateHandler m_eventChangeState;
        private event ChangeLedStateHandler m_eventChangeLedState;

        /// <summary>
        /// Backing delegate for MemorizeCurrentPosition, raised by the Save Pos. button.
        /// </summary>
        private event VoidHandler m_memorizeCurrentPosition;

        /// <summary>
        /// Built once in the constructor and returned by ButtonInitializeClick.
        /// </summary>
        private EventHandler m_ButtonInitializeClick;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // components is disposed only when disposing is true; an exception from either
                // dispose call is caught and not reported.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainControl));
            this.groupBoxInit = new System.Windows.Forms.GroupBox();
            this.buttonMemorizeCurrentPosition = new System.Windows.Forms.Button();
            this.buttonInitialize = new System.Windows.Forms.Button();
            this.groupBoxCPosition = new System.Windows.Forms.GroupBox();
            this.slideCurrentPosition = new Pelrevan.CONEXCC.AppletToolBox.Slide();
            this.ledAppletStatus = new Pelrevan.CONEXCC.AppletToolBox.StateLed();
            this.textBoxPosition = new Pelrevan.CONEXCC.AppletToolBox.PositionTextBox();
            this.groupBoxCurrentValues = new System.Windows.Forms.GroupBox();
            this.textBoxVelocity = new System.Windows.Forms.TextBox();
            this.textBoxCurrVelocity = new System.Windows.Forms.TextBox();
            this.labelVelocity = new System.Windows.Forms.Label();
            this.buttonSetValues = new System.Windows.Forms.Button();
            this.textBoxMaxRun = new System.Windows.Forms.TextBox();
            this.textBoxCurrMaxLimit = new System.Windows.Forms.TextBox();
            this.textBoxMinRun = new System.Windows.Forms.TextBox();
            this.textBoxCurrMinLimit = new System.Windows.Forms.TextBox();
            this.labelCurrMaxLimit = new System.Windows.Forms.Label();
            this.labelCurrMinlimit = new System.Windows.Forms.Label();
            this.groupBoxCMotion = new Pelrevan.CONEXCC.CommonApplet.AppletToolBox.Controls.CyclicMotionGroupControl();
            this.groupBoxIMotion = new Pelrevan.CONEXCC.AppletToolBox.IncrementalMotionGroupControl();
            this.groupBoxInit.SuspendLayout();
            this.groupBoxCPosition.SuspendLayout();
            this.groupBoxCurrentValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxInit
            // 
            this.groupBoxInit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxInit.Controls.Add(this.buttonMemorizeCurrentPosition);
            this.groupBoxInit.Controls.Add(this.buttonInitialize);
            this.groupBoxInit.Location = new System.Drawing.Point(3, 3);
            this.groupBoxInit.Name = "groupBoxInit";
            this.groupBoxInit.Size = new System.Drawing.Size(443, 58);
            this.groupBoxInit.TabIndex = 9;
            this.groupBoxInit.TabStop = false;
            this.groupBoxInit.Text = "Initialization and Configuration";
            // 
            // buttonMemorizeCurrentPosition
            // 
            this.buttonMemorizeCurrentPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMemorizeCurrentPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMemorizeCurrentPosition.Location = new System.Drawing.Point(264, 21);
            this.buttonMemorizeCurrentPosition.Name = "buttonMemorizeCurrentPosition";
            this.buttonMemorizeCurrentPosition.Size = new System.Drawing.Size(127, 31);
            this.buttonMemorizeCurrentPosition.TabIndex = 4;
            this.buttonMemorizeCurrentPosition.Text = "Save Pos.";
            this.buttonMemorizeCurrentPosition.UseVisualStyleBackColor = true;
            this.buttonMemorizeCurrentPosition.Click += new System.EventHandler(this.buttonMemorizeCurrentPosition_Click);
            // 
            // buttonInitialize
            // 
            this.buttonInitialize.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonInitialize.Location = new System.Drawing.Point(48, 21);
            this.buttonInitialize.Name = "buttonInitialize";
            this.buttonInitialize.Size = new System.Drawing.Size(127, 31);
            this.buttonInitialize.TabIndex = 0;
            this.buttonInitialize.Text = "Initialize";
            this.buttonInitialize.UseVisualStyleBackColor = true;
            this.buttonInitialize.Click += new System.EventHandler(this.buttonInitialize_Click);
            // 
            // groupBoxCPosition
            // 
            this.groupBoxCPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCPosition.Controls.Add(this.slideCurrentPosition);
            this.groupBoxCPosition.Controls.Add(this.ledAppletStatus);
            this.groupBoxCPosition.Controls.Add(this.textBoxPosition);
            this.groupBoxCPosition.Location = new System.Drawing.Point(3, 65);
            this.groupBoxCPosition.Name = "groupBoxCPosition";
            this.groupBoxCPosition.Size = new System.Drawing.Size(443, 69);
            this.groupBoxCPosition.TabIndex = 11;
            this.groupBoxCPosition.TabStop = false;
            this.groupBoxCPosition.Text = "Current Position";
            // 
            // slideCurrentPosition
            // 
            this.slideCurrentPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.slideCurrentPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slideCurrentPosition.BackgroundImage")));
            this.slideCurrentPosition.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.slideCurrentPosition.CaptionBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.Enabled = false;
            this.slideCurrentPosition.FillBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.FillColor = System.Drawing.SystemColors.AppWorkspace;
            this.slideCurrentPosition.Location = new System.Drawing.Point(4, 20);
            this.slideCurrentPosition.Name = "slideCurrentPosition";
            this.slideCurrentPosition.PointerColor = System.Drawing.SystemColors.ControlText;
            this.slideCurrentPosition.Size = new System.Drawing.Size(304, 44);
            this.slideCurrentPosition.TabIndex = 29;
            this.slideCurrentPosition.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            this.slideCurrentPosition.Value = 0;
            // 
            // ledAppletStatus
            // 
            this.ledAppletStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledAppletStatus.BlinkInterval = System.TimeSpan.Parse("00:00:00.5000000");
            this.ledAppletStatus.Location = new System.Drawing.Point(404, 26);
            this.ledAppletStatus.Name = "ledAppletStatus";
            this.ledAppletStatus.OffColor = System.Drawing.Color.Empty;
            this.ledAppletStatus.OnColor = System.Drawing.Color.Empty;
            this.ledAppletStatus.Size = new System.Drawing.Size(30, 30);
            this.ledAppletStatus.TabIndex = 28;
            // 
            // textBoxPosition
            // 
            this.textBoxPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPosition.Location = new System.Drawing.Point(318, 31);
            this.textBoxPosition.Name = "textBoxPosition";
            this.textBoxPosition.ReadOnly = true;
            this.textBoxPosition.Size = new System.Drawing.Size(78, 22);
            this.textBoxPosition.TabIndex = 13;
            this.textBoxPosition.Text = "0";
            // 
            // groupBoxCurrentValues
            // 
            this.groupBoxCurrentValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCurrentValues.Controls.Add(this.textBoxVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.labelVelocity);
            this.groupBoxCurrentValues.Controls.Add(this.buttonSetValues);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxMaxRun);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrMaxLimit);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxMinRun);
            this.groupBoxCurrentValues.Controls.Add(this.textBoxCurrMinLimit);
            this.groupBoxCurrentValues.Controls.Add(this.labelCurrMaxLimit);
            this.groupBoxCurrentValues.Controls.Add(this.labelCurrMinlimit);
            this.groupBoxCurrentValues.Location = new System.Drawing.Point(4, 294);
            this.groupBoxCurrentValues.Name = "groupBoxCurrentValues";
            this.groupBoxCurrentValues.Size = new System.Drawing.Size(446, 69);
            this.groupBoxCurrentValues.TabIndex = 16;
            this.groupBoxCurrentValues.TabStop = false;
            this.groupBoxCurrentValues.Text = "Motion Configuration Values";
            // 
            // textBoxVelocity
            // 
            this.textBoxVelocity.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxVelocity.Location = new System.Drawing.Point(68, 39);
            this.textBoxVelocity.Name = "textBoxVelocity";
            this.textBoxVelocity.Size = new System.Drawing.Size(58, 21);
            this.textBoxVelocity.TabIndex = 20;
            this.textBoxVelocity.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxVelocity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxVelocity_KeyPress);
            // 
            // textBoxCurrVelocity
            // 
            this.textBoxCurrVelocity.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCurrVelocity.Location = new System.Drawing.Point(10, 39);
            this.textBoxCurrVelocity.Name = "textBoxCurrVelocity";
            this.textBoxCurrVelocity.ReadOnly = true;
            this.textBoxCurrVelocity.Size = new System.Drawing.Size(58, 21);
            this.textBoxCurrVelocity.TabIndex = 21;
            this.textBoxCurrVelocity.Text = "0";
            // 
            // labelVelocity
            // 
            this.labelVelocity.AutoSize = true;
            this.labelVelocity.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVelocity.Location = new System.Drawing.Point(11, 22);
            this.labelVelocity.Name = "labelVelocity";
            this.labelVelocity.Size = new System.Drawing.Size(57, 15);
            this.labelVelocity.TabIndex = 22;
            this.labelVelocity.Text = "Velocity : ";
            // 
            // buttonSetValues
            // 
            this.buttonSetValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetValues.Enabled = false;
            this.buttonSetValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetValues.Location = new System.Drawing.Point(395, 35);
            this.buttonSetValues.Name = "buttonSetValues";
            this.buttonSetValues.Size = new System.Drawing.Size(42, 25);
            this.buttonSetValues.TabIndex = 19;
            this.buttonSetValues.Text = "Set";
            this.buttonSetValues.UseVisualStyleBackColor = true;
            this.buttonSetValues.Click += new System.EventHandler(this.buttonSetValues_Click);
            // 
            // textBoxMaxRun
            // 
            this.textBoxMaxRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMaxRun.Location = new System.Drawing.Point(326, 39);
            this.textBoxMaxRun.Name = "textBoxMaxRun";
            this.textBoxMaxRun.Size = new System.Drawing.Size(58, 21);
            this.textBoxMaxRun.TabIndex = 6;
            this.textBoxMaxRun.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxMaxRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMaxRun_KeyPress);
            // 
            // textBoxCurrMaxLimit
            // 
            this.textBoxCurrMaxLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCurrMaxLimit.Location = new System.Drawing.Point(268, 39);
            this.textBoxCurrMaxLimit.Name = "textBoxCurrMaxLimit";
            this.textBoxCurrMaxLimit.ReadOnly = true;
            this.textBoxCurrMaxLimit.Size = new System.Drawing.Size(58, 21);
            this.textBoxCurrMaxLimit.TabIndex = 18;
            this.textBoxCurrMaxLimit.Text = "0";
            // 
            // textBoxMinRun
            // 
            this.textBoxMinRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMinRun.Location = new System.Drawing.Point(197, 39);
            this.textBoxMinRun.Name = "textBoxMinRun";
            this.textBoxMinRun.Size = new System.Drawing.Size(58, 21);
            this.textBoxMinRun.TabIndex = 4;
            this.textBoxMinRun.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBoxMinRun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMinRun_KeyPress);
            // 
            // textBoxCurrMinLimit
            // 
            this.textBoxCurrMinLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCurrMinLimit.Location = new System.Drawing.Point(139, 39);
            this.textBoxCurrMinLimit.Name = "textBoxCurrMinLimit";
            this.textBoxCurrMinLimit.ReadOnly = true;
            this.textBoxCurrMinLimit.Size = new System.Drawing.Size(58, 21);
            this.textBoxCurrMinLimit.TabIndex = 14;
            this.textBoxCurrMinLimit.Text = "0";
            // 
            // labelCurrMaxLimit
            // 
            this.labelCurrMaxLimit.AutoSize = true;
            this.labelCurrMaxLimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrMaxLimit.Location = new System.Drawing.Point(267, 22);
            this.labelCurrMaxLimit.Name = "labelCurrMaxLimit";
            this.labelCurrMaxLimit.Size = new System.Drawing.Size(130, 15);
            this.labelCurrMaxLimit.TabIndex = 17;
            this.labelCurrMaxLimit.Text = "Maximum end of run : ";
            // 
            // labelCurrMinlimit
            // 
            this.labelCurrMinlimit.AutoSize = true;
            this.labelCurrMinlimit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrMinlimit.Location = new System.Drawing.Point(138, 22);
            this.labelCurrMinlimit.Name = "labelCurrMinlimit";
            this.labelCurrMinlimit.Size = new System.Drawing.Size(127, 15);
            this.labelCurrMinlimit.TabIndex = 16;
            this.labelCurrMinlimit.Text = "Minimum end of run : ";
            // 
            // groupBoxCMotion
            // 
            this.groupBoxCMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCMotion.Device = null;
            this.groupBoxCMotion.Location = new System.Drawing.Point(3, 197);
            this.groupBoxCMotion.Name = "groupBoxCMotion";
            this.groupBoxCMotion.Size = new System.Drawing.Size(450, 100);
            this.groupBoxCMotion.TabIndex = 15;
            // 
            // groupBoxIMotion
            // 
            this.groupBoxIMotion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxIMotion.Device = null;
            this.groupBoxIMotion.Location = new System.Drawing.Point(0, 137);
            this.groupBoxIMotion.Name = "groupBoxIMotion";
            this.groupBoxIMotion.Size = new System.Drawing.Size(449, 62);
            this.groupBoxIMotion.TabIndex = 14;
            // 
            // MainControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.groupBoxCurrentValues);
            this.Controls.Add(this.groupBoxCMotion);
            this.Controls.Add(this.groupBoxIMotion);
            this.Controls.Add(this.groupBoxCPosition);
            this.Controls.Add(this.groupBoxInit);
            this.Name = "MainControl";
            this.Size = new System.Drawing.Size(453, 364);
            this.groupBoxInit.ResumeLayout(false);
            this.groupBoxCPosition.ResumeLayout(false);
            this.groupBoxCPosition.PerformLayout();
            this.groupBoxCurrentValues.ResumeLayout(false);
            this.groupBoxCurrentValues.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBoxInit;
        /// <summary>
        /// Its caption selects the action in buttonInitialize_Click, so a change to a caption
        /// resource changes what a click does.
        /// </summary>
        private System.Windows.Forms.Button buttonInitialize;
        private System.Windows.Forms.Button buttonMemorizeCurrentPosition;
        /// <summary>
        /// Gets the device from the Device setter and is switched on and off together with the
        /// cyclic group.
        /// </summary>
        private Pelrevan.CONEXCC.AppletToolBox.IncrementalMotionGroupControl groupBoxIMotion;
        /// <summary>
        /// Subscribed to PositionChanged directly by the Device setter.
        /// </summary>
        private Pelrevan.CONEXCC.AppletToolBox.PositionTextBox textBoxPosition;
        /// <summary>
        /// Its look is set for each state in Device_ControllerStateChanged, and its tooltip text is
        /// set through ToolTipDelegate.
        /// </summary>
        private Pelrevan.CONEXCC.AppletToolBox.StateLed ledAppletStatus;
        private System.Windows.Forms.GroupBox groupBoxCPosition;
        /// <summary>
        /// Receives both FormInterface and Device, and its cycle is stopped by StopMotion.
        /// </summary>
        private Pelrevan.CONEXCC.CommonApplet.AppletToolBox.Controls.CyclicMotionGroupControl groupBoxCMotion;
        /// <summary>
        /// Disabled while homing, moving or tracking, so limits and velocity cannot be edited then.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxCurrentValues;
        /// <summary>
        /// Entry box paired with the read-only textBoxCurrVelocity and blanked after a successful
        /// Set.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxVelocity;
        private System.Windows.Forms.TextBox textBoxCurrVelocity;
        private System.Windows.Forms.Label labelVelocity;
        /// <summary>
        /// Starts disabled in the designer and is toggled by EnableSetBtnFrmMainTab.
        /// </summary>
        private System.Windows.Forms.Button buttonSetValues;
        /// <summary>
        /// Entry for the maximum end of run, compared as text with textBoxCurrMaxLimit.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMaxRun;
        private System.Windows.Forms.TextBox textBoxCurrMaxLimit;
        /// <summary>
        /// Entry for the minimum end of run, compared as text with textBoxCurrMinLimit.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxMinRun;
        private System.Windows.Forms.TextBox textBoxCurrMinLimit;
        private System.Windows.Forms.Label labelCurrMaxLimit;
        private System.Windows.Forms.Label labelCurrMinlimit;
        /// <summary>
        /// Its value follows PositionChanged, and Device_LimitChanged rebuilds its range from the
        /// limits.
        /// </summary>
        private Pelrevan.CONEXCC.AppletToolBox.Slide slideCurrentPosition;
        #endregion

    }
}

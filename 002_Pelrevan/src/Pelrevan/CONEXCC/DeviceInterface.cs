using System;
using System.Threading;
using System.Windows.Forms;
using Pelrevan.CONEXCC.AppletFormInterface;
using RetCode = System.Int32;
using Pelrevan.CONEXCC.AppletFormHandler;
using System.Reflection;
using CommandInterfaceConexCC;

namespace Pelrevan.CONEXCC
{
    /// <summary>
    /// Wraps one axis of a ConexCC controller for the form. It connects to the instrument, checks
    /// its type and version, and polls its state and position on a background thread. Changes are
    /// pushed out through the events below. Most commands log their failures rather than throw, and
    /// any nonzero return code from the instrument closes the connection.
    /// </summary>
    public class DeviceInterface : Pelrevan.CONEXCC.AppletFormInterface.ITrackingDeviceInterface,
                                  Pelrevan.CONEXCC.AppletFormInterface.ICyclicMotionDeviceInterface,
                                  Pelrevan.CONEXCC.AppletFormInterface.IErrorManagerDeviceInterface,
                                  Pelrevan.CONEXCC.AppletFormInterface.IMoveableDeviceInterface
    {
        // CONSTANTS
        #region Command strings
        // Control state
        const string STATUS_NOT_REF_from_reset = "0A";
        const string STATUS_NOT_REF_from_homing = "0B";
        const string STATUS_NOT_REF_from_config = "0C";
        const string STATUS_NOT_REF_from_disable = "0D";
        const string STATUS_NOT_REF_from_ready = "0E";
        const string STATUS_NOT_REF_from_moving = "0F";
        const string STATUS_NOT_REF_from_error = "10";
        const string STATUS_CONFIGURATION = "14";
        const string STATUS_HOMING = "1E";
        public const string STATUS_MOVING = "28";
        const string STATUS_READY_from_homing = "32";
        const string STATUS_READY_from_moving = "33";
        const string STATUS_READY_from_disable = "34";
        const string STATUS_READY_from_tracking = "35";
        const string STATUS_READYT_from_ready = "36";
        const string STATUS_READYT_from_tracking = "37";
        const string STATUS_READYT_from_disable = "38";
        const string STATUS_DISABLE_from_ready = "3C";
        const string STATUS_DISABLE_from_moving = "3D";
        const string STATUS_DISABLE_from_tracking = "3E";
        const string STATUS_DISABLE_from_readyT = "3F";
        const string STATUS_TRACKING = "46";
        const string STATUS_TRACKING_from_tracking = "47";

        const string STR_STATUS_NOT_REF_from_reset = "Not referenced from reset";
        const string STR_STATUS_NOT_REF_from_homing = "Not referenced from homing";
        const string STR_STATUS_NOT_REF_from_config = "Not referenced from config";
        const string STR_STATUS_NOT_REF_from_disable = "Not referenced from disable";
        const string STR_STATUS_NOT_REF_from_ready = "Not referenced from ready";
        const string STR_STATUS_NOT_REF_from_moving = "Not referenced from moving";
        const string STR_STATUS_NOT_REF_from_error = "Not referenced from error";
        const string STR_STATUS_CONFIGURATION = "Configuration";
        const string STR_STATUS_HOMING = "Homing";
        const string STR_STATUS_MOVING = "Moving";
        const string STR_STATUS_READY_from_homing = "Ready from homing";
        const string STR_STATUS_READY_from_moving = "Ready from moving";
        const string STR_STATUS_READY_from_disable = "Ready from disable";
        const string STR_STATUS_READY_from_tracking = "Ready from tracking";
        const string STR_STATUS_READYT_from_ready = "Ready T from ready";
        const string STR_STATUS_READYT_from_disable = "Ready T from disable";
        const string STR_STATUS_READYT_from_tracking = "Ready T from tracking";
        const string STR_STATUS_DISABLE_from_ready = "Disable from ready";
        const string STR_STATUS_DISABLE_from_moving = "Disable from moving";
        const string STR_STATUS_DISABLE_from_readyT = "Disable from ready T";
        const string STR_STATUS_DISABLE_from_tracking = "Disable from tracking";
        const string STR_STATUS_NOT_DEFINED = "Not defined";
        const string STR_STATUS_TRACKING = "Tracking mode";
        const string STR_STATUS_TRACKING_from_tracking = "Tracking mode from tracking";

        public enum m_progressCode
        {
            queryState = 1,
            queryPosition,
            queryVelocity,
            queryLimit
        };
        #endregion Command strings
        #region Control state int
        //Enum controller State
        public const int ControllerState0A = 0xA;   // 10 - Not Referenced from reset
        public const int ControllerState0B = 0xB;   // 11 - Not Referenced from HOMING
        public const int ControllerState0C = 0xC;   // 12 - Not Referenced from CONFIGURATION
        public const int ControllerState0D = 0xD;   // 13 - Not Referenced from DISABLE
        public const int ControllerState0E = 0xE;   // 14 - Not Referenced from READY
        public const int ControllerState0F = 0xF;   // 15 - Not Referenced from MOVING
        public const int ControllerState10 = 0x10;  // 16 - Not Referenced fromERROR
        public const int ControllerState14 = 0x14;  // 20 - Configuration
        public const int ControllerState1E = 0x1E;  // 30 - Homing
        public const int ControllerState28 = 0x28;  // 40 - Moving
        public const int ControllerState32 = 0x32;  // 50 - Ready from HOMING
        public const int ControllerState33 = 0x33;  // 51 - Ready from MOVING
        public const int ControllerState34 = 0x34;  // 52 - Ready from DISABLE
        public const int ControllerState35 = 0x35;  // 53 - Ready from TRACKING
        public const int ControllerState36 = 0x36;  // 54 - Ready T from READY
        public const int ControllerState37 = 0x37;  // 55 - Ready T from TRACKING
        public const int ControllerState38 = 0x38;  // 56 - Ready T from DISABLE
        public const int ControllerState3C = 0x3C;  // 60 - DISABLE from READY
        public const int ControllerState3D = 0x3D;  // 61 - DISABLE from MOVING
        public const int ControllerState3F = 0x3F;  // 63 - DISABLE from READY T
        public const int ControllerState3E = 0x3E;  // 62 - DISABLE from TRACKING
        public const int ControllerState46 = 0x46;  // 70 - TRACKING
        public const int ControllerState47 = 0x47;  // 71 - TRACKING from TRACKING
        #endregion Control state int
        // PRIVATE ATTRIBUTES
        private IAppletBaseForm m_formInterface;
        private CommandInterfaceConexCC.ConexCC m_ConexInterface;
        private string m_currentControllerError = string.Empty;
        private double m_currentPosition;
        private double m_currentVelocity;
        private double m_leftEndOfRun;
        private double m_rightEndOfRun;
        private int m_controllerState;
        private int m_nbDigits;
        private string m_strPrecisionFormat = "F6";
        private bool m_NoCommunication = true;	// Should be true if no communication
        private bool m_pollingFlag;	// Should be false if not polling
        private bool m_pollingThreadBusy; // Should be false if polling thread has finished
        private Thread m_threadPolling;
        private string m_controllerVersion = string.Empty;
        private int m_controllerAddress = 1;
        private double m_referencePosition;
        private bool m_disconnecting;	// True while Disconnect reads the last state and position

        #region event & delegate implementation
        /// <summary>
        /// Notification of state changed
        /// </summary>
        public event ChangedStateHandler ControllerStateChanged
        {
            add { m_ControllerStateChanged += value; }
            remove { m_ControllerStateChanged -= value; }
        }

        /// <summary>
        /// Event subscriber that notifies new velocity value
        /// </summary>
        public event ChangedVelocityHandler VelocityChanged
        {
            add { m_VelocityChanged += value; }
            remove { m_VelocityChanged -= value; }
        }

        /// <summary>
        /// Event subscriber that notifies end of run changes
        /// </summary>
        public event ChangedLimitHandler LimitChanged
        {
            add { m_LimitChanged += value; }
            remove { m_LimitChanged -= value; }
        }

        /// <summary>
        /// Event subscriber that notifies new position
        /// </summary>
        public event ChangedPositionHandler PositionChanged
        {
            add { m_PositionChanged += value; }
            remove { m_PositionChanged -= value; }
        }

        /// <summary>
        /// Event subscriber that notifies connection status
        /// </summary>
        public event ChangedConnectionHandler ConnectionChanged
        {
            add { m_ConnectionChanged += value; }
            remove { m_ConnectionChanged -= value; }
        }


        /// <summary>
        /// ControllerState changed
        /// </summary>
        private ChangedStateHandler m_ControllerStateChanged;

        /// <summary>
        /// Velocity changed
        /// </summary>
        private ChangedVelocityHandler m_VelocityChanged;

        /// <summary>
        /// Limit changed
        /// </summary>
        private ChangedLimitHandler m_LimitChanged;

        /// <summary>
        /// Position changed
        /// </summary>
        private ChangedPositionHandler m_PositionChanged;

        /// <summary>
        /// Connection changed
        /// </summary>
        private ChangedConnectionHandler m_ConnectionChanged;
        #endregion event & delegate implementation

        public int ControllerAddress
        {
            get { return m_controllerAddress; }
            set { m_controllerAddress = value; }
        }

        public string ControllerVersion
        {
            get { return m_controllerVersion; }
            set { m_controllerVersion = value; }
        }

        public bool IsCommunicationStopped
        {
            get { return m_NoCommunication; }
            set { m_NoCommunication = value; }
        }

        public double ReferencePosition
        {
            get { return m_referencePosition; }
            set { m_referencePosition = value; }
        }

        public double CurrentPosition
        {
            get { return m_currentPosition; }
            set { m_currentPosition = value; }
        }

        public int ControllerState
        {
            get { return m_controllerState; }
            set { m_controllerState = value; }
        }

        public string CurrentControllerError
        {
            get { return m_currentControllerError; }
            set { m_currentControllerError = value; }
        }

        public double CurrentVelocity
        {
            get { return m_currentVelocity; }
            set { m_currentVelocity = value; }
        }

        public double LeftEndOfRun
        {
            get { return m_leftEndOfRun; }
            set { m_leftEndOfRun = value; }
        }

        public double RightEndOfRun
        {
            get { return m_rightEndOfRun; }
            set { m_rightEndOfRun = value; }
        }

        public  int PollingInterval
        { get; set; }

        public int NbDigits 
        {
            get { return m_nbDigits; }
            set 
            {
                m_nbDigits = value;
                // Save value in format string
                m_strPrecisionFormat = string.Format(@"F{0}", value);
            }
        }

        public IAppletBaseForm FormInterface
        {
            set { m_formInterface = value; }
        }

        /// <summary>
        /// Get/set the ID of Instrument port
        /// </summary>
        public string ShortName 
        { get; set; }

        /// <summary>
        /// Get/set the key of Instrument port
        /// </summary>
        public string InstrumentKey
        { get; set; }

        public int Axis
        { get; set; }

        public bool IsTrackingVersion
        { 
            get 
            {
                if (!string.IsNullOrEmpty(m_controllerVersion))
                {
                    // Major version number is read between the first space and the first dot
                    int indexFirstSpace = m_controllerVersion.IndexOf(' ');
                    int indexFirstDot = m_controllerVersion.IndexOf('.');
                    // Takes the text between the first space and the first dot. For example, "
                    // 2.0.1" gives "2", which counts as a tracking version. If there is no space,
                    // IndexOf returns -1 and the start becomes 0. If there is no dot, or the dot
                    // comes before the space, the length is negative and Substring throws. Nothing
                    // in this getter catches that exception.
                    string tmp = m_controllerVersion.Substring(indexFirstSpace+1, indexFirstDot - indexFirstSpace - 1).Trim();
                    int versionNumber;

                    if (int.TryParse(tmp, out versionNumber))
                    {
                        // Only major version 2 and above count as tracking-capable. An empty
                        // version, or one that does not parse, gives false.
                        if (versionNumber >= 2)
                            return true;
                    }
                }
                return false;
            }
        }

        public bool IsOpened
        {
            get { return !m_NoCommunication; }
        }
        #region Public methods implementation

        public DeviceInterface(string shortName)
        {
            m_NoCommunication = true;
            m_controllerVersion = string.Empty;
            ShortName = shortName;
        }

        /// <summary>
        /// Initialization applet function, called when the instrument is plugged in
        /// Create the communication line with the instrument
        /// Called at startup or when instrument is plugged and SMC is opened
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public bool InitializeApplet(string deviceKey, out string error)
        {
            bool success = false;
            // Starts out marked as not communicating, so that a failure before Connect is reached
            // leaves the device closed.
            m_NoCommunication = true;
            error = string.Empty;
            m_controllerVersion = string.Empty;

            try
            {
                // Save instrument key
                InstrumentKey = deviceKey;

                // Create one instance of ConexCC instrument
                m_ConexInterface = new CommandInterfaceConexCC.ConexCC(m_formInterface.ConexLog);
                if (m_ConexInterface != null)
                {
                    // Connect sets m_NoCommunication from its result and raises the connection and
                    // state updates, so the caller only needs the returned bool.
                    success = Connect();
                   

                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in InitializeApplet. Message = " + ex.Message);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Start the polling thread
        /// </summary>
        public void StartPolling()
        {
            try
            {
                // m_pollingFlag is only set to true inside poll itself. Two calls made before the
                // thread reaches that line can therefore both start a thread.
                if (!m_pollingFlag)
                {
                    // Need to wait since the finalization 
                    // of polling thread of the previous device (e.g. disconnection case)
                    if (m_pollingThreadBusy)
                        Thread.Sleep(50);
                    m_pollingThreadBusy = false;
                    m_threadPolling = new Thread(new ParameterizedThreadStart(poll));
                    // Background, so the polling thread does not keep the process alive when the
                    // form closes.
                    m_threadPolling.IsBackground = true;
                    m_threadPolling.Start();
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in StartPolling. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Stop the polling thread
        /// </summary>
        public void StopPolling()
        {
            try
            {
                // Clearing the flag ends the loop at its next test. The Abort below covers a loop
                // that is sleeping or blocked inside an instrument call.
                m_pollingFlag = false;
                if (m_pollingThreadBusy)
                    Thread.Sleep(50);
                if (m_threadPolling != null)
                {
                    m_threadPolling.Abort();
                    // Waits until the aborted thread has ended before marking it idle, so that
                    // its last clearing of m_pollingFlag cannot stop a thread started after this.
                    m_threadPolling.Join();
                    m_pollingThreadBusy = false;
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in StopPolling. Message = " + ex.Message);
            }
        }
        /// <summary>
        /// Stop the polling and network interface 
        /// </summary>
        public void StopApplet()
        {
            try
            {
                // The polling thread is stopped before the port is closed, so no further TS or TP
                // query is sent on a closed instrument.
                if (m_pollingFlag)
                {
                    StopPolling();
                }

                // Close port
                if (m_ConexInterface != null)
                        m_ConexInterface.CloseInstrument();

            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in StopApplet. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Read connection status and update label on form
        /// </summary>
        public void UpdateConnectionStatus()
        {
            if (m_ConnectionChanged != null)
            {
                // The handler receives m_NoCommunication itself, so true means disconnected.
                m_ConnectionChanged(m_NoCommunication);
            }
        }



        /// <summary>
        /// Read the controller state and update controller state in the form
        /// </summary>
        public void UpdateControllerState()
        {
            try
            {
                // Does nothing when disconnected. GetControllerStatus would skip the query anyway,
                // and no event should be raised in that case.
                if (IsOpened)
                {
                    int controllerState = m_controllerState;
                    string error = m_currentControllerError;

                    // This call first resets the state to 0 and the error to empty. A failed query
                    // therefore counts as a change whenever the previous values were set.
                    GetControllerStatus();

                    // The event fires only on a change of state code or error string. Polling the
                    // same state repeatedly stays silent.
                    if ((m_controllerState != controllerState) || (m_currentControllerError != error))
                    {
                        if (m_ControllerStateChanged != null)
                        {
                            m_ControllerStateChanged(Axis, m_currentControllerError, m_controllerState);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in UpdateControllerState. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Read the current position and update current position in the form
        /// </summary>
        public void UpdateCurrentPosition()
        {
            try
            {
                if (IsOpened)
                {
                    double oldPosition = m_currentPosition;

                    GetCurrentPosition();

                    // NaN compares unequal to everything, so the first reading after poll resets
                    // the position to NaN always fires the event. If the query fails, the position
                    // is left as it was and no event fires.
                    if ((m_currentPosition != oldPosition) && m_PositionChanged != null)
                    {
                        // The format string comes from NbDigits. For example, NbDigits = 3 gives
                        // "F3".
                        m_PositionChanged(Axis, m_currentPosition, m_strPrecisionFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in UpdateCurrentPosition. Message = " + ex.Message);
            }
        }
        /// <summary>
        /// Thread function that updates from the instrument controller state, current position
        /// </summary>
        /// <param name="obj">Thread parameter unused with ConexCC</param>
        public void poll(object obj)
        {
            try
            {
                // Enable polling
                m_pollingFlag = true;
                // The cached values are reset so that the first poll cycle reports the state,
                // error and position even if they match what was cached before.
                m_controllerState = 0;
                m_currentControllerError = string.Empty;
                m_currentPosition = double.NaN;
                m_currentVelocity = double.NaN;

                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Trace(m_formInterface.LogSource, "Start polling");

                // The loop ends when polling is stopped, or when a failed query disconnects the
                // device through IsQuerySuccess.
                while (m_pollingFlag && (!m_NoCommunication)) // stop polling if m_pollingFlag == false
                {
                    // handle last poll not finished
                    if (m_pollingThreadBusy)
                        return;
                    try
                    {
                        m_pollingThreadBusy = true;
                        // Monitor controller state
                        UpdateControllerState();

                         // Monitor current position
                        UpdateCurrentPosition();
                        
                    }
                    catch (Exception ex)
                    {
                        m_pollingFlag = false;
                        // This logs without the null check used elsewhere. If ConexLog is null,
                        // the exception goes to the outer catch.
                        m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in polling. Message = " + ex.Message);
                    }
                    m_pollingThreadBusy = false;
                    // PollingInterval defaults to 0, which makes the loop poll without pausing.
                    Thread.Sleep(PollingInterval);
                }
                m_pollingFlag = false;
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Trace(m_formInterface.LogSource, "End polling");
            }
            catch (Exception ex)
            {
                m_pollingFlag = false;
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, "Exception occured in polling. Message = " + ex.Message);
            }

        }

        /// <summary>
        /// Read the limitations and update the limits in the form         
        /// </summary>
        public void UpdateLimits()
        {
            // The old limits are kept so the event fires only when either end actually changes.
            double oldLeft = m_leftEndOfRun;
            double oldRight = m_rightEndOfRun;

            GetLeftEndOfRun();
            GetRightEndOfRun();

            // Each Get resets its limit to 0 before querying. A failed query therefore reports 0
            // as a change.
            if ((m_leftEndOfRun != oldLeft) || (m_rightEndOfRun != oldRight))
            {
                // Update limit information
                if (m_LimitChanged != null)
                {
                    m_LimitChanged(Axis, m_leftEndOfRun, m_rightEndOfRun);
                }
            }
        }

        /// <summary>
        /// Read the velocity and update the velocity information in the form
        /// </summary>
        public void UpdateVelocity()
        {
            double oldVelocity = m_currentVelocity;
            GetVelocity();
            if (m_currentVelocity != oldVelocity)
            {
                // Update Velocity information
                if (m_VelocityChanged != null)
                {
                    m_VelocityChanged(Axis, m_currentVelocity);
                }
            }
        }

        /// <summary>
        /// Write command to instrument and get response
        /// </summary>
        /// <param name="command">Command string to write</param>
        /// <param name="response">Response string</param>
        /// <returns>0 if success other values are error codes</returns>
        public int WriteCommand(string command, ref string response)
        {
            // Sends a raw command string and returns the driver code unchanged. This path does not
            // pass through IsQuerySuccess, so a failure here does not disconnect.
            RetCode res = m_ConexInterface.WriteToInstrument(command, ref response, 0);
            return res;
        }

 
        /// <summary>
        /// Set the SMC in configuration mode
        /// </summary>
        public void GoToConfiguration()
        {
            // Define the command
            string error = string.Empty;

            // PW with 1 enters configuration. Any nonzero return also disconnects, through
            // IsQuerySuccess.
            int ret = m_ConexInterface.PW_Set(m_controllerAddress, 1, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
        }

        /// <summary>
        ///  Get out from configuration mode of the SMC
        /// </summary>
        public void ExitConfiguration()
        {
            // Define the command
            string error = string.Empty;

            // PW with 0 leaves configuration.
            int ret = m_ConexInterface.PW_Set(m_controllerAddress, 0, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
        }

        /// <summary>
        /// Set the SMC to disable state
        /// </summary>
        public void GoToDisableState()
        {
            // Define the command
            string error = string.Empty;

            // MM with 0 disables the controller, and MM with 1 re-enables it.
            int ret = m_ConexInterface.MM_Set(m_controllerAddress, 0, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
            
        }

        /// <summary>
        /// Exit from disable state of the SMC
        /// </summary>
        public void ExitDisableState()
        {
            // Define the command
            string error = string.Empty;

 
            int ret = m_ConexInterface.MM_Set(m_controllerAddress, 1, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
 
        }

        /// <summary>
        /// Set the SMC in tracking mode
        /// </summary>
        public void ActivateTrackingMode()
        {
            // Define the command
            string error = string.Empty;

            // TK with 1 enters tracking and TK with 0 leaves it. IsTrackingVersion is the check on
            // whether the firmware supports this.
            int ret = m_ConexInterface.TK_Set(m_controllerAddress, 1, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
        }

        /// <summary>
        /// Exit from tracking mode of the SMC
        /// </summary>
        public void DesactivateTrackingMode()
        {
            // Define the command
            string error = string.Empty;

            int ret = m_ConexInterface.TK_Set(m_controllerAddress, 0, out error);
            if (!IsQuerySuccess(ret))
                UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
        }

        /// <summary>
        /// Get the version of the smc
        /// <returns>the version of instrument</returns>
        /// </summary>
        public string GetControllerVersion()
        {
            string instrumentVersion = string.Empty;
            try
            {
                if (m_ConexInterface != null)
                {
                    // Define the command
                    string error = string.Empty;

                    // The version is queried even while m_NoCommunication is true. Connect calls
                    // this before it sets the flag. For the same reason, a failure here only logs
                    // and does not call Disconnect.
                    int retCode = m_ConexInterface.VE(m_controllerAddress, out instrumentVersion, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else if (!string.IsNullOrEmpty(instrumentVersion))
                    {
                        // Only a non-empty reply replaces the stored version. The untrimmed string
                        // is still returned.
                        m_controllerVersion = instrumentVersion.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            // An empty return value tells Connect that the initialization failed.
            return instrumentVersion;
        }

        /// <summary>
        /// Start the homing motion
        /// </summary>
        public void HomeSearch()
        {
            try
            {
                // Define the command
                string error = string.Empty;
                // Homing is sent only while connected. Success is not logged, unlike the move
                // commands.
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    int retCode = m_ConexInterface.OR(m_controllerAddress, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);

                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
        }

        /// <summary>
        /// Stop motion
        /// </summary>
        public void StopMotion()
        {
            if ((m_ConexInterface != null) && (IsOpened))
            {
                // Define the command
                string error = string.Empty;
                int retCode = m_ConexInterface.ST(m_controllerAddress, out error);
                // Unlike the other calls, a failed stop is logged through ManageResult under the
                // method name rather than the command name.
                ManageResult(retCode, error, MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.STOP_Motion, global::CONEXCC.StandAlone.Properties.Resources.Error_STOP_Motion);
                
            }
        }
 
        /// <summary>
        /// Move to a specific position referentiate to home
        /// </summary>
        /// <param name="targetPosition">position value</param>
        public void MoveAbsolute(double targetPosition)
        {
            if ((m_ConexInterface != null) && (IsOpened))
            {
                // Define the command
                string error = string.Empty;
                int retCode = m_ConexInterface.PA_Set(m_controllerAddress, targetPosition, out error);
                ManageResult(retCode, error, global::CONEXCC.StandAlone.Properties.Resources.PA, global::CONEXCC.StandAlone.Properties.Resources.Target_Move_Success, global::CONEXCC.StandAlone.Properties.Resources.Error_Target_Move);
                
            }
        }

        /// <summary>
        /// Move to a specific position referentiate to current position
        /// </summary>
        /// <param name="step">position value</param>
        public void MoveRelative(double step)
        {
            if ((m_ConexInterface != null) && (IsOpened))
            {
                // Define the command
                string error = string.Empty;
                int retCode = m_ConexInterface.PR_Set(m_controllerAddress, step, out error);
                ManageResult(retCode, error, global::CONEXCC.StandAlone.Properties.Resources.PR, global::CONEXCC.StandAlone.Properties.Resources.Incremental_Move_Success, global::CONEXCC.StandAlone.Properties.Resources.Error_Incremental_Move);
                
            }
        }

        /// <summary>
        /// Get the value of velocity
        /// </summary>
        /// <returns>Return the value of velocity. If the command failed, return 0</returns>
        public double GetVelocity()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {

                    // The reset means a failed query leaves 0, which the documentation promises.
                    // The driver's double.MinValue marker is also treated as no reading.
                    m_currentVelocity = 0;
                    string error = string.Empty;
                    double velocity = 0;
                    // Read the velocity
                    int retCode = m_ConexInterface.VA_Get(m_controllerAddress, out velocity, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else if(velocity != double.MinValue)
                        m_currentVelocity = velocity;
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return m_currentVelocity;
        }

        /// <summary>
        /// Set value of the velocity
        /// </summary>
        /// <param name="vel">Value to set</param>
        public void SetVelocity(double vel)
        {
            try
            {
                string error = string.Empty;
                // There is no IsOpened guard. A null interface throws here and is logged by the
                // catch.
                int retCode = m_ConexInterface.VA_Set(m_controllerAddress, vel, out error);
                if (!IsQuerySuccess(retCode))
                    UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
        }

        /// <summary>
        /// Get the value of left end of run
        /// </summary>
        /// <returns>value of left end of run. If the command failed, return 0</returns>
        public double GetLeftEndOfRun()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    m_leftEndOfRun = 0;
                    string error = string.Empty;
                    double min = 0;
                    int retCode = m_ConexInterface.SL_Get(m_controllerAddress, out min, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else if(min != double.MinValue)
                        m_leftEndOfRun = min - m_referencePosition;
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return m_leftEndOfRun;
        }

        /// <summary>
        /// Set the left end of run
        /// </summary>
        /// <param name="min">Value of left end of run to set</param>
        public void SetLeftEndOfRun( double min)
        {
            try
            {
                string error = string.Empty;
                // The value is written as given, without subtracting ReferencePosition, although
                // GetLeftEndOfRun reports it shifted. This is not symmetric with the read.
                int retCode = m_ConexInterface.SL_Set(m_controllerAddress, min, out error);
                if (!IsQuerySuccess(retCode))
                    UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
        }

        /// <summary>
        /// Retrieve the value of right end of run
        /// </summary>
        /// <returns>value of right end of run. If the command failed, return 0</returns>
        public double GetRightEndOfRun()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    m_rightEndOfRun = 0;
                    string error = string.Empty;
                    double max = 0;
                    int retCode = m_ConexInterface.SR_Get(m_controllerAddress, out max, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else if(max != double.MinValue)
                        m_rightEndOfRun = max - m_referencePosition;
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return m_rightEndOfRun;
        }

        /// <summary>
        /// Set the value of right end of run
        /// </summary>
        /// <param name="max">Value to set</param>
        public void SetRightEndOfRun(double max)
        {
            try
            {
                string error = string.Empty;
                // As with SetLeftEndOfRun, the raw value is sent without the reference offset.
                int retCode = m_ConexInterface.SR_Set(m_controllerAddress, max, out error);
                if (!IsQuerySuccess(retCode))
                    UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
        }

        /// <summary>
        /// Retrieve the controller status
        /// </summary>
        /// <returns>the value of controller state. If the command failed, return 0</returns>
        public int GetControllerStatus()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    string error = string.Empty;
                    string controllerError = string.Empty;
                    string strControllerState = string.Empty;

                    // Resets the state before the query so a failure leaves state 0 and an empty
                    // error. UpdateControllerState relies on this to notice the failure.
                    m_controllerState = 0;
                    m_currentControllerError = string.Empty;

                    int retCode = m_ConexInterface.TS(m_controllerAddress, out controllerError, out strControllerState, out error);

                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else
                    {
                        // Save current error
                        m_currentControllerError = controllerError;
                        // Convert string to int
                        if (!string.IsNullOrEmpty(strControllerState))
                        {
                            // TS returns the state as hex text. For example, "33" parses to 0x33 =
                            // 51, which is ready from moving. A non-hex string throws here, and
                            // the catch logs it.
                            m_controllerState = Convert.ToInt32(strControllerState, 16);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return m_controllerState;
        }

        /// <summary>
        /// Get the current Position
        /// </summary>
        /// <returns>the value of postion of device. If the command failed, return 0</returns>
        public double GetCurrentPosition()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    // Define the command
                    string error = string.Empty;
                    double currentPosition;

                    int retCode = m_ConexInterface.TP(m_controllerAddress, out currentPosition, out error);
                    if (!IsQuerySuccess(retCode))
                        UpdateErrorMessage(MethodBase.GetCurrentMethod().Name, global::CONEXCC.StandAlone.Properties.Resources.Error_InCommandExecution, error);
                    else if (currentPosition != double.MinValue)
                        m_currentPosition = currentPosition - m_referencePosition;
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }
            return m_currentPosition;
        }

        /// <summary>
        /// Get the string of error from Conex
        /// </summary>
        /// <returns></returns>
        public string ExecuteGetErrorCommand()
        {
            try
            {
                if ((m_ConexInterface != null) && (IsOpened))
                {
                    // Define the command
                    string error = string.Empty;
                    string res = string.Empty;

                    // Read the last error of the command
                    int retCode = m_ConexInterface.TE(m_controllerAddress, out res, out error);
                    if (IsQuerySuccess(retCode))
                    {
                        string errorCode = string.Empty;
                        // If no error, the answer is "@";
                        if (!res.Contains("@"))
                        {
                            errorCode = res;
                        }
                        return errorCode;
                    }
                }
            }
            catch (Exception ex)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, MethodBase.GetCurrentMethod().Name + " " + ex.Message);
            }

            // A failure of the query, or an exception, also returns empty, which callers read as
            // no error.
            return string.Empty;
        }

        /// <summary>
        /// Check State of the Smc answered.
        /// </summary>
        /// <returns>0 if NOT REF, DISABLE or error are noted, 1 if READY from MOVING and 2 for the other states of the Smc</returns>
        public int checkState()
        {
            // Any controller error wins over the state code. 0 means not referenced, disabled or
            // faulted, 1 means a move has just completed, and 2 means anything else.
            if (m_currentControllerError != string.Empty)
            {
                return 0;
            }
            else if (m_controllerState == ControllerState33)  //READY from MOVING
            {
                return 1;
            }
            else if (IsNotReferenced() || IsDisabled() || IsDisabledT())  //NOT REF or DISABLE
            {
                return 0;
            }
            return 2;
        }


        /// <summary>
        /// Check all NotRef state of the Smc answered.
        /// </summary>
        /// <returns>true if NOT REF state, false for the other states of the Smc</returns>
        public bool IsNotReferenced()
        {
            // These are all the not-referenced codes, 0x0A to 0x10, meaning homing is needed
            // before any move.
            if (m_controllerState == ControllerState0A
                || m_controllerState == ControllerState0B
                || m_controllerState == ControllerState0C
                || m_controllerState == ControllerState0D
                || m_controllerState == ControllerState0E
                || m_controllerState == ControllerState0F
                || m_controllerState == ControllerState10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check config state
        /// </summary>
        /// <returns>true if CONFIGURATION state</returns>
        public bool IsInConfiguration()
        {
            if (m_controllerState == ControllerState14)
                return true;
            return false;
        }

        /// <summary>
        /// Check homing state
        /// </summary>
        /// <returns>true if HOMING state</returns>
        public bool IsHoming()
        {
            if (m_controllerState == ControllerState1E)
                return true;
            return false;
        }

        /// <summary>
        /// Check moving state
        /// </summary>
        /// <returns>true if MOVING state</returns>
        public bool IsMoving()
        {
            if (m_controllerState == ControllerState28)
                return true;
            return false;
        }

        /// <summary>
        /// Check tracking state
        /// </summary>
        /// <returns>true if TRACKING state</returns>
        public bool IsTracking()
        {
            // Both tracking codes count, 0x46 and 0x47.
            if(m_controllerState == ControllerState46 || m_controllerState == ControllerState47)
                return true;
            return false;
        }

        /// <summary>
        /// Check ready state
        /// </summary>
        /// <returns>true if READY state</returns>
        public bool IsReady()
        {
            // Ready states 0x32 to 0x35. The tracking-ready variants are checked separately by
            // IsReadyT.
            if (m_controllerState == ControllerState32
                || m_controllerState == ControllerState33
                || m_controllerState == ControllerState34
                || m_controllerState == ControllerState35)
                return true;
            return false;
        }

        /// <summary>
        /// Check readyT state
        /// </summary>
        /// <returns>true if READY T state</returns>
        public bool IsReadyT()
        {
            if (m_controllerState == ControllerState36
                || m_controllerState == ControllerState37
                || m_controllerState == ControllerState38)
                return true;
            return false;
        }

        /// <summary>
        /// Check disable state
        /// </summary>
        /// <returns>true if DISABLE state</returns>
        public bool IsDisabled()
        {
            // Only the disable states that come from ready or moving. The tracking variants are
            // handled by IsDisabledT.
            if (m_controllerState == ControllerState3C || m_controllerState == ControllerState3D)
                return true;
            return false;
        }

        /// <summary>
        /// Check disable state
        /// </summary>
        /// <returns>true if DISABLE state</returns>
        public bool IsDisabledT()
        {
            if (m_controllerState == ControllerState3E || m_controllerState == ControllerState3F)
                return true;
            return false;
        }

        /// <summary>
        /// Automatically log errors detected in command failure
        /// Stop instrument communication in case of communication failure
        /// </summary>
        /// <param name="errMsg">error message without command</param>
        /// <param name="successMsg">success message without command</param>
        /// <param name="command">command</param>
        /// <returns>true when command success, false when command fail</returns>
        public bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command)
        {
            // Get error reported in TE command
            string error = ExecuteGetErrorCommand();
            // A non-empty TE reply means the last command failed. The failure is logged without
            // being shown, and the success and status messages are skipped.
            if (error != string.Empty)
            {
                string errorMsg = string.Format(@"{0} {1}: {2}", global::CONEXCC.StandAlone.Properties.Resources.Error_In_Command, command, error);
                SaveErrorMessage(errorMsg, false);
                return false;
            }
            // Log success message
            if (successMsg != string.Empty)
                SaveInfoMessage(successMsg);

            // Writes to the form's status bar. This requires m_formInterface to be set, because
            // there is no null check here.
            if (statusMsg != string.Empty)
                m_formInterface.StatusBarText = statusMsg;
            return true;
        }


        private void ManageResult(int queryResult, string errString, string command, string successMessage, string errorMessage)
        {
            if (!IsQuerySuccess(queryResult))
            {
                UpdateErrorMessage(command, errorMessage, errString);
            }
            else
            {
                SaveInfoMessage(string.Format(@"{0}: {1}", command, successMessage));
            }
        }
        #endregion Public methods implementation

        #region Private methods implementation

        /// <summary>
        /// Check result of instrument query and stop communication in case of failure
        /// </summary>
        /// <param name="queryResult">result value of the instrument query</param>
        /// <returns>True for no error, false for error</returns>
        private bool IsQuerySuccess(int queryResult)
        {
            // Any nonzero code closes the connection, but only once. While m_NoCommunication is
            // already true, Disconnect is not called again.
            if ((queryResult != 0) && (!m_NoCommunication) && (!m_disconnecting))
            {
                // Disconnect itself queries state and position, and those queries call back into
                // this method. m_disconnecting keeps their failures from calling it again.
                Disconnect();
            }
            return (queryResult == 0);
        }

        /// <summary>
        /// Manage error message
        /// </summary>
        /// <param name="strCurrentMethodName">current method name</param>
        /// <param name="strErrorMessage">error message</param>
        /// <param name="strErrorStringReturnedByCommand">string returned by command</param>
        private void UpdateErrorMessage(string strCurrentMethodName, string strErrorMessage, string strErrorStringReturnedByCommand)
        {
            // Message format "method: message (driver text)". For example, "TP: Error (timeout)".
            string errorMsg = string.Format(@"{0}: {1} ({2})", strCurrentMethodName, strErrorMessage, strErrorStringReturnedByCommand);
            SaveErrorMessage(errorMsg, false);
        }

        /// <summary>
        /// Save an error message in Log files or/and display in status box for users
        /// </summary>
        /// <param name="strMessage">string of error message</param>
        /// <param name="bDisplayMessage">true to display in user status listbox, false as opposite</param>
        private void SaveErrorMessage(string strMessage, bool bDisplayMessage)
        {
            if (m_formInterface != null)
            {
                if (m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Error(m_formInterface.LogSource, strMessage);
                if (bDisplayMessage)
                    m_formInterface.InsertTextInStatusListBox(strMessage);
            }
        }

        /// <summary>
        /// Save an information for debug
        /// </summary>
        /// <param name="strMessage">string of info message</param>
        private void SaveInfoMessage(string strMessage)
        {
            // Unlike SaveErrorMessage, this does not check m_formInterface for null.
            if(m_formInterface.ConexLog != null)
                    m_formInterface.ConexLog.Info(m_formInterface.LogSource, strMessage);
        }


        /// <summary>
        /// Start communication with instrument
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            bool success = false;
            // Kept true during the handshake, so the Update calls inside GetControllerVersion and
            // elsewhere do not treat the device as open yet.
            m_NoCommunication = true;
            if ((m_ConexInterface != null) && (!string.IsNullOrEmpty(InstrumentKey)))
            {
                int retVal = m_ConexInterface.OpenInstrument(InstrumentKey);
                if (retVal == 0)
                {
                    string deviceVersion = string.Empty;

                    // Get controller version
                    deviceVersion = GetControllerVersion();

                    // Display information
                    if (string.IsNullOrEmpty(deviceVersion))
                    {
                        m_formInterface.InsertTextInStatusListBox(string.Format(@"({0}: {1}) {2}", ShortName, InstrumentKey, global::CONEXCC.StandAlone.Properties.Resources.Communication_Initialization_Fail));
                        // Disconnect skips the close while m_NoCommunication is still true.
                        m_ConexInterface.CloseInstrument();
                        Disconnect();
                    }
                    else
                    {
                        m_controllerVersion = deviceVersion;
                        // The version string must contain the expected instrument type. Any other
                        // device is closed without calling Disconnect, so the "communication
                        // stopped" message is not posted for it.
                        if (deviceVersion.Contains(global::CONEXCC.StandAlone.Properties.Resources.InstrumentType))
                        {
                            success = true;
                        }
                        else
                        {
                            // Disconnect is not used here because m_NoCommunication is still true,
                            // so it would skip the close.
                            m_ConexInterface.CloseInstrument();
                            success = false;
                            m_formInterface.InsertTextInStatusListBox(string.Format(@"({0}: {1}) {2}", ShortName, deviceVersion, global::CONEXCC.StandAlone.Properties.Resources.Error_Invalid_Device));
                        }
                    }
                }
            }
            // Communication is marked open only after the type check passes. The state and
            // position reads below therefore run only for a valid device.
            m_NoCommunication = !success;
            UpdateConnectionStatus();
            UpdateControllerState();
            UpdateCurrentPosition();
            return success;
        }

        /// <summary>
        /// Stop communication to the instrument.
        /// </summary>
        public void Disconnect()
        {
            // State and position are read one last time before the port is closed, so the form
            // shows the final values.
            if ((m_ConexInterface != null) && (!m_NoCommunication))
            {
                m_disconnecting = true;
                UpdateControllerState();
                UpdateCurrentPosition();
                m_disconnecting = false;
                // Close port
                m_ConexInterface.CloseInstrument();
            }
            // Disable communication
            m_NoCommunication = true;

            // Requires m_formInterface. The message is posted on every call, including a call when
            // the device was already disconnected.
            m_formInterface.InsertTextInStatusListBox(global::CONEXCC.StandAlone.Properties.Resources.CommunicationIsStopped);
            // Update status bar
            UpdateConnectionStatus();

        }

        #endregion Private method implementation
    }
}

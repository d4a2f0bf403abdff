/*
 * Drives up to two motion controllers, one per axis, through two DeviceInterface objects, and
 * shows them on main, tracking, diagnostics, setup and about tabs. The constructor builds the
 * paths to the default XML configuration, loads it, and wires the axis controls, tracking buttons,
 * LEDs, position boxes and one shared memorized-position manager together. StartApplet then
 * switches to a configuration file named after the caption, collects the instrument keys from its
 * parameters and calls SetInstruments, which gives each axis a key, opens its device and hands the
 * device, or null, to the controls. Polling starts once the form has loaded, stops while the
 * diagnostics tab is shown and stops when the form closes. Saving the setup grid reloads the
 * configuration and applies it again to the devices and controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using CONEXCC.StandAlone.Properties;
using Diagnostics.Logging;
using Pelrevan.CONEXCC.AppletToolBox;
using XmlViewer;

namespace Pelrevan.CONEXCC
{
    /// <summary>
    /// Class defining the CONEX-CC Applet operation application
    /// </summary>
    public partial class CONEXCCApplet : AppletTwoAxesForm
    {
        /// <summary>
        /// Number of digits
        /// </summary>
        private const int NB_DIGITS_DEFAULT = 6;
        /// <summary>
        /// Exclusive upper bound for the configured digit count: only values from 0 to 15 are
        /// accepted. When the file is read, an out-of-range value falls back to NB_DIGITS_DEFAULT
        /// (6); when the grid is saved, an out-of-range value leaves the current count unchanged.
        /// </summary>
        private const int NB_DIGITS_MAX = 16;

        /// <summary>
        /// the Maximum number of assemblies used
        /// </summary>
        private const int MAX_NB_ASSEMBLIES = 30;

        /// <summary>
        /// Enable multiple applet configuration selector
        /// </summary>
        private const bool ENABLE_MULTIPLE_APPLET_CONFIGURATION = true;

        /// <summary>
        /// The list of all names
        /// </summary>
        private List<string> instrumentKeys;

        /// <summary>
        /// The list of all assemblies names used by the applet
        /// </summary>
        private string[] m_strAssName;

        /// <summary>
        /// The list of all assemblies version number used by the applet
        /// </summary>
        private string[] m_strAssVers;

        /// <summary>
        /// The number of assemblies contains in Bin Folder
        /// </summary>
        private int m_nbAssemblies;

        /// <summary>
        /// The device interface reference
        /// </summary>
        private DeviceInterface m_ConexDeviceX = new DeviceInterface("X");

        /// <summary>
        /// The device interface refernce
        /// </summary>
        private DeviceInterface m_ConexDeviceY = new DeviceInterface("Y");

        /// <summary>
        /// Status to determine if the log is enabled
        /// </summary>
        private bool m_bLogEnabled = false;

        /// <summary>
        /// Name of log file
        /// </summary>
        private string m_LogFileName = Resources.ConexCC;

        /// <summary>
        /// Name of Applet
        /// </summary>
        private string m_strAppletName = "Pelrevan CONEX-CC";

        /// <summary>
        /// path name of the assembly
        /// </summary>
        private String m_assemblyPath = String.Empty;

        /// <summary>
        /// Manager of the memorized positions of both axes
        /// </summary>
        private MemorizedPositionManager m_memorizedPositionManager = new MemorizedPositionManager(2);

        /// <summary>
        /// configuration manager to handle Xml configuration file
        /// </summary>
        private ConfigurationManager m_configManager;

        /// <summary>
        /// The default configuration xml file
        /// </summary>
        private string m_configurationXMLDefaultPath;

        /// <summary>
        /// The default configuration full path: assembly path + default configuration xml file
        /// </summary>
        private string m_configurationXMLDefaultFullPath;

        /// <summary>
        /// Constructor of the CONEXCCApplet class
        /// </summary>
        public CONEXCCApplet()
        {
            // Set first, so that every log call made later from this form, including those made
            // during construction, carries this source.
            LogSource = Resources.LogSource; //Set LogSource

            // Both arrays hold 30 entries. GetAssembliesFromBinFolder fills at most that many and
            // FillAboutDataGrid reads at most that many, even when m_nbAssemblies holds a larger
            // count of DLL files.
            m_strAssName = new string[MAX_NB_ASSEMBLIES];
            m_strAssVers = new string[MAX_NB_ASSEMBLIES];

            // Get Binary file path
            m_assemblyPath = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;

            // Path Example: \Config\Pelrevan.CONEXCC.Configuration.xml
            m_configurationPath = "\\Config\\";
            // ConfigureApplet later adds a caption suffix to this file name. The default path is
            // therefore also copied into its own fields at 415 and 417 before that change, so the
            // default file can still be found when the per-caption copy is made.
            m_configurationXMLFileName = "Pelrevan.CONEXCC.Configuration.xml";
            m_configurationXMLPath = m_configurationPath + m_configurationXMLFileName;
            m_configurationXMLDefaultPath = m_configurationXMLPath;
            // The root is the parent of the executable's folder. With the executable in
            // <root>\Bin, this path becomes <root>\Config\Pelrevan.CONEXCC.Configuration.xml.
            m_configurationXMLFullPath = m_assemblyPath + m_configurationXMLPath;
            m_configurationXMLDefaultFullPath = m_assemblyPath + m_configurationXMLDefaultPath;

            // Must run before ReadXMLConfigurationFile, which pushes mouse and tracking parameters
            // into m_trackingControl, and before the wiring below, which uses the designer-created
            // controls.
            InitializeComponent();

            ReadXMLConfigurationFile();

            // Every device and control gets a reference back to this form before any event is
            // wired.
            m_ConexDeviceX.FormInterface = this;
            m_ConexDeviceY.FormInterface = this;
            m_mainX.FormInterface = this;
            m_mainY.FormInterface = this;
            m_trackingControl.FormInterface = this;

            // The tracking tab's action buttons mirror the main tabs. A button-state change on a
            // main control updates the matching tracking button, and a click on a tracking button
            // runs the same delegate as that main control's initialize button.
            m_mainX.ButtonStateChanged += buttonActionX_Tracking.SetState;
            buttonActionX_Tracking.Click += m_mainX.ButtonInitializeClick.Invoke;
            m_mainY.ButtonStateChanged += buttonActionY_Tracking.SetState;
            buttonActionY_Tracking.Click += m_mainY.ButtonInitializeClick.Invoke;

            // The tracking tab's LEDs follow the LED state reported by each main control.
            m_mainX.LedStateChanged += ledAppletStatusTrackingX.SetLedState;
            m_mainY.LedStateChanged += ledAppletStatusTrackingY.SetLedState;

            // The tracking tab's position boxes subscribe straight to each device's
            // PositionChanged event, not to the main controls.
            m_ConexDeviceX.PositionChanged += textBoxPositionX.Device_PositionChanged;
            m_ConexDeviceY.PositionChanged += textBoxPositionY.Device_PositionChanged;

            // The three list boxes on the X, tracking and Y tabs get the same manager instance.
            // That manager was built for two axes, whose indices 0 and 1 are used throughout this
            // class.
            memorizePositionListBox1.MemorizedPositionManager = m_memorizedPositionManager;
            memorizePositionListBox2.MemorizedPositionManager = m_memorizedPositionManager;
            memorizePositionListBox3.MemorizedPositionManager = m_memorizedPositionManager;
            // memorizedPositionManager_Changed copies the manager's configuration string back into
            // the setup grid's document.
            m_memorizedPositionManager.Changed += memorizedPositionManager_Changed;
            // Restores the stored positions from the configuration that was just read.
            // ReadXMLConfigurationFile sets this value as well, together with the buffer depth.
            m_memorizedPositionManager.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer.Positions;
        }

        /// <summary>
        /// Methode to determine if the log is enabled
        /// </summary>
        /// <param name="bEnabled"></param>
        public void EnableLog(bool bEnabled)
        {
            // The flag is kept so that ConfigureApplet can create the log later, under the log
            // file name carrying the caption suffix, when logging was enabled before StartApplet.
            // Passing false only clears the flag; a log that already exists stays in place.
            m_bLogEnabled = bEnabled;
            // The null check stops the log from being created twice.
            if(bEnabled && ConexLog == null)
            {
                InitializeLog();
                // Get log manager
                ConexLog = Diagnostics.Logging.Applet.LogManager.Instance.GetLog(m_LogFileName);
                // GetLog can return null, which is why the calls in this class guard each use of
                // ConexLog.
                if(ConexLog != null)
                {
                    ConexLog.Info(LogSource, Resources.Load_Config);
                    ConexLog.Info(LogSource, Resources.Log_Initialze);
                }
            }
        }

        /// <summary>
        /// Initilalize the applet
        /// </summary>
        /// <param name="deviceKey"></param>
        /// <param name="dev"></param>
        /// <returns></returns>
        bool InitApplet(string deviceKey, DeviceInterface dev)
        {
            // Init Applet
            string response;
            // Opens the device for the given key. The response text is not used here; the result
            // and IsCommunicationStopped decide what follows.
            bool bres = dev.InitializeApplet(deviceKey, out response);
            // Handle error
            if(dev.IsCommunicationStopped)
            {
                // Write log
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Registration_Failure);

                // A stopped communication takes precedence over bres. The status bar shows the
                // registration failure whatever bres is, and bres is still returned unchanged.
                labelStatusBar.Text = Resources.Error_Registration_Failure;
            }
            else
            {
                // Communication with controller
                if(bres)
                {
                    // Write log
                    if(ConexLog != null)
                        ConexLog.Info(LogSource, Resources.Communication_Initialized);

                    labelStatusBar.Text = Resources.Initialized;
                }
                else
                {
                    // Can't open controller
                    dev.StopApplet();
                    // Write log
                    if(ConexLog != null)
                        ConexLog.Error(LogSource, Resources.Communication_Initialization_Fail);

                    // This path is reached when communication is running but initialization
                    // returned false. The device has already been stopped at this point.
                    labelStatusBar.Text = Resources.InitializeFailed;
                }
            }

            // Callers treat true as success and only then hand this device to the main control,
            // the tracking control and the position manager.
            return bres;
        }

        /// <summary>
        /// Set the instruments
        /// </summary>
        void SetInstruments()
        {
            // Both flags start false. Any axis that is skipped (set to None, sharing X's
            // instrument, or lacking a key) therefore reaches the detach steps below.
            bool bInstrumentX_Success = false;
            bool bInstrumentY_Success = false;

            // Conex controller index
            int ncX = -1;
            // -1 marks an axis with no instrument.
            int ncY = -1;

            try
            {
                /// X axis initialization.

                switch(m_configManager.Config.Models.InstrumentInfo.XAxis)
                {
                // Instrument1 maps to the first InstrumentKey taken from the StartApplet
                // parameters, and Instrument2 to the second. None and any other value map to -1,
                // which leaves the axis without a device.
                case XSD.Instrument.Instrument1:
                    ncX = 0;
                    break;
                case XSD.Instrument.Instrument2:
                    ncX = 1;
                    break;
                case XSD.Instrument.None:
                    ncX = -1;
                    break;
                default:
                    ncX = -1;
                    break;
                }

                // StopApplet runs before initialization, so a call made again after a setup save
                // ends the previous session before the device opens with a key that may have
                // changed.
                if(ncX != -1 && m_ConexDeviceX != null)
                {
                    m_ConexDeviceX.StopApplet();
                    // The key index must exist. For example, XAxis set to Instrument2 with only
                    // one key gives 1 > 1, which is false, so X stays unopened and is detached
                    // below.
                    if(instrumentKeys.Count > ncX)
                    {
                        bInstrumentX_Success = InitApplet(instrumentKeys[ncX], m_ConexDeviceX);
                        if(bInstrumentX_Success)
                        {
                            // X uses axis index 0 in the tracking control and in the position
                            // manager, matching key 0 in OnMemorizeCurrentPosition.
                            m_mainX.initializeInterface(m_ConexDeviceX, bInstrumentX_Success);
                            m_trackingControl.initializeInterface(0, m_ConexDeviceX);
                            m_memorizedPositionManager.initializeInterface(0, m_ConexDeviceX);
                        }
                    }
                    // The position box follows the communication state even when initialization
                    // failed.
                    textBoxPositionX.Enabled = !m_ConexDeviceX.IsCommunicationStopped;
                }

                /// Y axis initialization.

                switch(m_configManager.Config.Models.InstrumentInfo.YAxis)
                {
                case XSD.Instrument.Instrument1:
                    ncY = 0;
                    break;
                case XSD.Instrument.Instrument2:
                    ncY = 1;
                    break;
                case XSD.Instrument.None:
                    ncY = -1;
                    break;
                default:
                    ncY = -1;
                    break;
                }

                // Check if the applet is of double applet version
                if(ncY != -1 && ncY != ncX && m_ConexDeviceY != null)
                {
                    // Reached only when Y names a different instrument than X. For example, with
                    // both axes set to Instrument1, ncY equals ncX, so Y is left detached and only
                    // X drives the first controller.
                    m_ConexDeviceY.StopApplet();
                    if(instrumentKeys.Count > ncY)
                    {
                        bInstrumentY_Success = InitApplet(instrumentKeys[ncY], m_ConexDeviceY);
                        if(bInstrumentY_Success)
                        {
                            // Y uses axis index 1, matching key 1 in OnMemorizeCurrentPosition.
                            m_mainY.initializeInterface(m_ConexDeviceY, bInstrumentY_Success);
                            m_trackingControl.initializeInterface(1, m_ConexDeviceY);
                            m_memorizedPositionManager.initializeInterface(1, m_ConexDeviceY);
                        }
                    }
                    textBoxPositionY.Enabled = !m_ConexDeviceY.IsCommunicationStopped;
                }

                // If intialize failed, set the interfaces to Null
                if(!bInstrumentX_Success)
                {
                    // A failed or skipped axis is detached by passing null and false, so the
                    // controls and the manager are not left holding an earlier device. The
                    // tab-visibility test below reads m_mainX.Device and m_mainY.Device.
                    m_mainX.initializeInterface(null, false);
                    m_trackingControl.initializeInterface(0, null);
                    m_memorizedPositionManager.initializeInterface(0, null);
                }

                if(!bInstrumentY_Success)
                {
                    m_mainY.initializeInterface(null, false);
                    m_trackingControl.initializeInterface(1, null);
                    m_memorizedPositionManager.initializeInterface(1, null);
                }

                // Start memorize posiiton thread if applet is loaded
                if(m_isLoaded)
                {
                    // m_isLoaded is set at the end of ConexCCApplet_Load, which starts polling by
                    // itself. This branch covers later reinitializations, such as the one after a
                    // setup save.
                    if(bInstrumentX_Success)
                        m_ConexDeviceX.StartPolling();

                    if(bInstrumentY_Success)
                        m_ConexDeviceY.StartPolling();
                }

                // Manage the diagnostic tab
                if(!bInstrumentX_Success && !bInstrumentY_Success)
                    DisableAllWhenNotCommunicating();
                else
                    EnableBtnFrmDiagnosticTab();

                // Update tab visibility
                UpdateTabVisible(m_mainX.Device != null, m_mainY.Device != null,
                    ((m_mainX.Device != null && m_ConexDeviceX.IsTrackingVersion) || (m_mainY.Device != null && m_ConexDeviceY.IsTrackingVersion)));
            }
            catch(Exception e)
            {
                // Any exception shows a message box and skips whatever steps had not run yet,
                // including detaching, polling and the tab update.
                MessageBox.Show(String.Format("Conex-CC Applet SetInstruments: {0}", e.Message));
            }
        }

        /// <summary>
        /// Disable some buttons when instrument isn't connected
        /// </summary>
        void DisableAllWhenNotCommunicating()
        {
            // Selecting the setup tab raises tabControl_Selected, which updates the open devices
            // and calls StartPolling on both devices, as that handler describes.
            DisableBtnFrmDiagnosticTab();
            tabControl.SelectedTab = tabPageSetUp;
        }

        /// <summary>
        /// Start Applet
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="parameterValue"></param>
        public override void StartApplet(string[] parameterName, string[] parameterValue)
        {
            // parameterName and parameterValue are parallel arrays: the value at index i belongs
            // to the name at index i.
            try
            {
                List<string> nameList = parameterName.ToList();
                List<string> valueList = parameterValue.ToList();

                // Set the Applet name
                if(nameList.Contains("Caption"))
                    m_strAppletName = valueList[nameList.IndexOf("Caption")];
                // Only the first "Caption" entry counts. With no caption, the field's initial name
                // is kept.
                this.Text = m_strAppletName;

                // Must follow the caption step, because the configuration and log file names are
                // built from the caption.
                ConfigureApplet();

                // Instantiate the device interface
                instrumentKeys = new List<string>();
                // Any name containing "InstrumentKey", such as "InstrumentKey1", adds its value in
                // the order the parameters arrive. That order decides which key Instrument1 and
                // Instrument2 mean in SetInstruments.
                for(int i = 0; i < nameList.Count; i++)
                {
                    if(nameList[i].Contains("InstrumentKey"))
                    {
                        instrumentKeys.Add(valueList[i]);
                    }
                }

                SetInstruments();

                // Select the Main magel.x tab.
                if(m_ConexDeviceX.IsOpened)
                    tabControl.SelectedTab = tabPageMainX;
                else if(m_ConexDeviceY.IsOpened)
                    tabControl.SelectedTab = tabPageMainY;

                // The title ends with the X device's controller version string, whatever the state
                // of Y.
                this.Text = String.Format("{0} {1}", m_strAppletName, m_ConexDeviceX.ControllerVersion);
            }
            catch(Exception ex)
            {
                // The failure is shown to the user and logged only if a log already exists.
                MessageBox.Show("StartApplet exception:" + ex.Message);
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "StartApplet exception:" + ex.Message);
            }
        }

        /// <summary>
        /// Configure the applet
        /// </summary>
        void ConfigureApplet()
        {
            try
            {
                // Works on a copy, so the caption shown in the title keeps its original
                // characters.
                string appletName = m_strAppletName;

                // These characters are not allowed in Windows file names. Each one becomes '_', so
                // a caption such as "A/B" yields the suffix "A_B".
                char[] invalidPathCars = { '\\', '/', ':', '*', '?', '<', '>', '|' };
                foreach(char invalidPathCar in invalidPathCars)
                {
                    appletName = appletName.Replace(invalidPathCar, '_');
                }
                // The caption becomes part of the per-applet configuration file name. With the
                // caption "Stage 1", "Pelrevan.CONEXCC.Configuration.xml" becomes
                // "Pelrevan.CONEXCC.Configuration_Stage 1.xml". Each applet caption therefore keeps
                // its own settings file next to the default one.
                m_configurationXMLFileName = m_configurationXMLFileName.Replace(".xml", String.Format("_{0}.xml", appletName));
                m_configurationXMLPath = m_configurationPath + m_configurationXMLFileName;
                m_configurationXMLFullPath = m_assemblyPath + m_configurationXMLPath;

                // A suffix is inserted before every dot. With caption S, a name such as "name.log"
                // becomes "name_S.log".
                m_LogFileName = m_LogFileName.Replace(".", String.Format("_{0}.", appletName));

                // The per-caption file must exist before the XmlGrid below opens it, so it is
                // first created as a copy of the default.
                if(!File.Exists(m_configurationXMLFullPath))
                {// If the applet XML config file doesn't exist, copy the default file
                    File.Copy(m_configurationXMLDefaultFullPath, m_configurationXMLFullPath);
                }

                // Load Xml Grid setup
                m_xmlGridsetup = new XmlGrid(m_configurationXMLFullPath);

                // Reads again from the per-caption file, replacing the values that the constructor
                // loaded from the default file.
                ReadXMLConfigurationFile();

                //Should be called after reading configuration file to have m_LogFileName value from xml file
                if(m_bLogEnabled && ConexLog == null)
                {
                    InitializeLog();
                    // Get log manager
                    ConexLog = Diagnostics.Logging.Applet.LogManager.Instance.GetLog(m_LogFileName);
                    if(ConexLog != null)
                    {
                        ConexLog.Info(LogSource, Resources.Load_Config);
                        ConexLog.Info(LogSource, Resources.Log_Initialze);
                    }
                }
            }
            catch(DirectoryNotFoundException e)
            {
                // None of the three handlers rethrows. The error goes to the status list and, when
                // a log exists, to the log, and StartApplet continues with whatever configuration
                // was loaded.
                InsertTextInStatusListBox("ConfigureApplet : " + Resources.Error_Path + e.Message);
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Path + e.Message);
            }
            catch(IOException e)
            {
                InsertTextInStatusListBox("ConfigureApplet : " + Resources.Error_Path + e.Message);
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Path + e.Message);
            }
            catch(Exception e)
            {
                InsertTextInStatusListBox("ConfigureApplet : " + Resources.Error_Path + e.Message);
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Path + e.Message);
            }
        }

        /// <summary>
        /// Load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexCCApplet_Load(object sender, EventArgs e)
        {
            // Any exception ends the load silently apart from the log, which leaves m_isLoaded
            // false.
            try
            {
                // The grid is added only if ConfigureApplet created it.
                FillSetupController();
                FillAboutDataGrid();

                // Set the "About" description text box
                var assm = GetType().Assembly;
                // Takes element [0], so the assembly must carry an AssemblyDescriptionAttribute.
                // Without one the index throws, and the rest of Load is skipped through the catch
                // below.
                textBoxAboutHeader.Text = ((AssemblyDescriptionAttribute)assm.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;

                // Select the setup tab as default.
                tabControl.SelectedTab = tabPageSetUp;

                // Select the Main x tab as default.
                if(m_ConexDeviceX != null && m_ConexDeviceX.IsOpened)
                    tabControl.SelectedTab = tabPageMainX;
                else if(m_ConexDeviceY != null && m_ConexDeviceY.IsOpened)
                    tabControl.SelectedTab = tabPageMainY;

                // Start memorize posiiton thread
                if(m_ConexDeviceX != null && m_ConexDeviceX.IsOpened)
                    m_ConexDeviceX.StartPolling();

                // Polling starts only for devices that are actually open.
                if(m_ConexDeviceY != null && m_ConexDeviceY.IsOpened)
                    m_ConexDeviceY.StartPolling();

                // From now on, SetInstruments starts polling by itself after each
                // reinitialization.
                m_isLoaded = true;
                // Update tab visibility
                UpdateTabVisible(m_mainX.Device != null, m_mainY.Device != null,
                    ((m_mainX.Device != null && m_ConexDeviceX.IsTrackingVersion) || (m_mainY.Device != null && m_ConexDeviceY.IsTrackingVersion)));
            }
            catch(Exception exp)
            {
                // Load errors are only logged; nothing is shown to the user.
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "ConexCCApplet_Load exception: " + exp.Message);
            }
        }

        /// <summary>
        /// Executed when the CONEXCC Applet Form is closing 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexCCApplet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops polling on both devices and then saves the setup grid. Any failure is
            // swallowed so the form still closes.
            try
            {
                // Stop memorize posiiton thread
                if(m_ConexDeviceX != null)
                    m_ConexDeviceX.StopPolling();

                if(m_ConexDeviceY != null)
                    m_ConexDeviceY.StopPolling();

                // Because this runs on close, grid edits are saved even when Save was never
                // clicked.
                SaveXMLConfiguration();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Executed when the CONEXCC Applet Form is closed 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConexCCApplet_FormClosed(object sender, FormClosedEventArgs e)
        {
            // WinForms raises FormClosed after FormClosing, so the devices are stopped here only
            // after polling was stopped and the configuration saved.
            try
            {
                // Terminate Com initialization
                if(m_ConexDeviceX != null)
                    m_ConexDeviceX.StopApplet();

                if(m_ConexDeviceY != null)
                    m_ConexDeviceY.StopApplet();
            }
            catch(Exception ex)
            {
                // Logs the failure under the name of this handler.
                ConexLog.Error(LogSource, MethodBase.GetCurrentMethod().Name + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Fill Controller Setup Grid
        /// </summary>
        void FillSetupController()
        {
            try
            {
                // m_xmlGridsetup exists only once ConfigureApplet has run successfully.
                if(m_xmlGridsetup != null)
                {
                    // Load the XML grid
                    m_xmlGridsetup.Dock = DockStyle.Fill;
                    // The grid fills panelSetUp, which sits above the save button on the setup
                    // tab.
                    panelSetUp.Controls.Add(m_xmlGridsetup);
                }
            }
            catch(ArgumentException e)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "FillSetupController exception: " + e.Message);
            }
        }

        /// <summary>
        /// Save modification of XML configuration when button save is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetupSave_Click(object sender, EventArgs e)
        {
            // Order matters. The save writes the grid and reloads the configuration,
            // SetInstruments then reopens the devices with the new instrument mapping, and the
            // About list is rebuilt to show the devices that are now open.
            SaveXMLConfiguration();
            SetInstruments();
            FillAboutDataGrid();
        }

        /// <summary>
        /// Load the XML configuration file
        /// </summary>
        void ReadXMLConfigurationFile()
        {
            // Only DirectoryNotFoundException and IOException are caught here. Other exceptions
            // pass to the caller, either the constructor or ConfigureApplet.
            try
            {
                // Singleton
                m_configManager = ConfigurationManager.GetInstance();

                // The configuration manager is a shared instance, so each load replaces the
                // configuration that every holder sees.
                if(m_configManager != null)
                {
                    // If the applet XML config file doesn't exist, copy the default file
                    if(!File.Exists(m_configurationXMLFullPath))
                        File.Copy(m_configurationXMLDefaultFullPath, m_configurationXMLFullPath);

                    // Load the configuration
                    m_configManager.loadConfiguration(m_configurationXMLFullPath);

                    // Polling interval
                    m_ConexDeviceX.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
                    // Both axes share one polling interval taken from the file.
                    m_ConexDeviceY.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;

                    // Nb digits
                    if(m_configManager.Config.InstrumentInformation.NbDigits >= 0 && m_configManager.Config.InstrumentInformation.NbDigits < NB_DIGITS_MAX)
                    {
                        // For example, NbDigits 8 is applied to both devices, while 20 or -1 fails
                        // the range test and both devices fall back to 6.
                        m_ConexDeviceX.NbDigits = m_configManager.Config.InstrumentInformation.NbDigits;
                        m_ConexDeviceY.NbDigits = m_configManager.Config.InstrumentInformation.NbDigits;
                    }
                    else
                    {
                        m_ConexDeviceX.NbDigits = NB_DIGITS_DEFAULT;
                        m_ConexDeviceY.NbDigits = NB_DIGITS_DEFAULT;
                    }

                    // Tracking control params
                    m_trackingControl.LoadMouseConfiguration(m_configManager.ConvertMouseConfiguration(m_configManager.Config.MouseConfiguration));
                    // The two direction settings are passed as booleans: true means the axis is
                    // set to Inverse.
                    m_trackingControl.SetParameters(
                        m_configManager.Config.TrackingConfiguration.StartedSensibility,
                        m_configManager.Config.TrackingConfiguration.MinimumAmplitudeX,
                        m_configManager.Config.TrackingConfiguration.MinimumAmplitudeY,
                        m_configManager.Config.TrackingConfiguration.MaximumAmplitudeX,
                        m_configManager.Config.TrackingConfiguration.MaximumAmplitudeY,
                        m_configManager.Config.TrackingConfiguration.IncrementalStep,
                        m_configManager.Config.TrackingConfiguration.XDirection == XSD.Direction.Inverse,
                        m_configManager.Config.TrackingConfiguration.YDirection == XSD.Direction.Inverse);

                    // The depth is set before the positions string, the same order that
                    // SaveXMLConfiguration uses.
                    m_memorizedPositionManager.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer.BufferDepth;
                    m_memorizedPositionManager.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer.Positions;
                }
            }
            catch(DirectoryNotFoundException e)
            {
                // Write log
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Path + e.Message);
            }
            catch(IOException e)
            {
                // Write log
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_Path + e.Message);
            }
        }

        /// <summary>
        /// Save Modification in XML configuration file
        /// </summary>
        void SaveXMLConfiguration()
        {
            // Any exception is only logged, so the buttons that call this, and the close path,
            // carry on.
            try
            {
                // Saving needs both the manager and the grid. Before ConfigureApplet has run,
                // nothing is saved.
                if(m_configManager != null && m_xmlGridsetup != null)
                {
                    // Save Xml Grid modif
                    m_xmlGridsetup.BtnSave_Click();
                    // Reloads right after the grid has written the file, so the values applied
                    // below are the ones just saved.
                    m_configManager.loadConfiguration(m_configurationXMLFullPath);
                    InsertTextInStatusListBox(Resources.Config_Save);

                    labelStatusBar.Text = Resources.Config_Save;

                    // Write log
                    if(ConexLog != null)
                        ConexLog.Info(LogSource, Resources.Config_Save + Resources.Load_Config);

                    // Polling interval
                    if(m_ConexDeviceX.PollingInterval != m_configManager.Config.InstrumentInformation.PollingInterval)
                        m_ConexDeviceX.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;
                    // Each device is compared separately and set only when its interval differs.
                    if(m_ConexDeviceY.PollingInterval != m_configManager.Config.InstrumentInformation.PollingInterval)
                        m_ConexDeviceY.PollingInterval = m_configManager.Config.InstrumentInformation.PollingInterval;

                    // Nb digits
                    if(m_ConexDeviceX.NbDigits != m_configManager.Config.InstrumentInformation.NbDigits &&
                        m_configManager.Config.InstrumentInformation.NbDigits >= 0 &&
                        m_configManager.Config.InstrumentInformation.NbDigits < NB_DIGITS_MAX)
                    {
                        // Unlike the read path, an out-of-range NbDigits here leaves the current
                        // count as it is instead of resetting it to 6.
                        m_ConexDeviceX.NbDigits = m_configManager.Config.InstrumentInformation.NbDigits;
                    }
                    if(m_ConexDeviceY.NbDigits != m_configManager.Config.InstrumentInformation.NbDigits &&
                        m_configManager.Config.InstrumentInformation.NbDigits >= 0 &&
                        m_configManager.Config.InstrumentInformation.NbDigits < NB_DIGITS_MAX)
                    {
                        m_ConexDeviceY.NbDigits = m_configManager.Config.InstrumentInformation.NbDigits;
                    }

                    // Tracking control params
                    m_memorizedPositionManager.MaxMemorizePosition = m_configManager.Config.MemorizedPositionRollingBuffer.BufferDepth;
                    // Restores the stored positions from the string that was saved, after the
                    // depth has been set.
                    m_memorizedPositionManager.ConfigurationString = m_configManager.Config.MemorizedPositionRollingBuffer.Positions;
                    m_trackingControl.LoadMouseConfiguration(m_configManager.ConvertMouseConfiguration(m_configManager.Config.MouseConfiguration));
                    // The same tracking parameters as in ReadXMLConfigurationFile are passed
                    // again, so tracking edits take effect without a restart.
                    m_trackingControl.SetParameters(
                        m_configManager.Config.TrackingConfiguration.StartedSensibility,
                        m_configManager.Config.TrackingConfiguration.MinimumAmplitudeX,
                        m_configManager.Config.TrackingConfiguration.MinimumAmplitudeY,
                        m_configManager.Config.TrackingConfiguration.MaximumAmplitudeX,
                        m_configManager.Config.TrackingConfiguration.MaximumAmplitudeY,
                        m_configManager.Config.TrackingConfiguration.IncrementalStep,
                        m_configManager.Config.TrackingConfiguration.XDirection == XSD.Direction.Inverse,
                        m_configManager.Config.TrackingConfiguration.YDirection == XSD.Direction.Inverse);

                }
            }
            catch(Exception ex)
            {
                // Errors are logged only; the status bar and status list are not updated in that
                // case.
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "SaveXMLConfiguration exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Filters some key pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. This handler is wired to both the tab control and the command
            // box, and acts only while the diagnostics tab is selected.
            if(e.KeyChar == 13 && tabControl.SelectedTab == tabPageDiagnostics)
            {
                // Enter sends the command text through Send to the X device when that reference
                // exists.
                if(m_ConexDeviceX != null)
                    Send(m_ConexDeviceX);
                else if(m_ConexDeviceY != null)
                    Send(m_ConexDeviceY);
            }
        }

        /// <summary>
        /// Select a tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            try
            {
                // Polling stops while the diagnostics tab is shown, where commands are typed by
                // hand.
                if(e.TabPage == tabPageDiagnostics)
                {
                    if(m_ConexDeviceX != null)
                        m_ConexDeviceX.StopPolling();

                    if(m_ConexDeviceY != null)
                        m_ConexDeviceY.StopPolling();
                }
                else
                {
                    if(m_ConexDeviceX != null && m_ConexDeviceX.IsOpened)
                    {
                        // Before polling resumes, each open device refreshes its limits and
                        // velocity.
                        m_ConexDeviceX.UpdateLimits();
                        m_ConexDeviceX.UpdateVelocity();
                    }

                    if(m_ConexDeviceY != null && m_ConexDeviceY.IsOpened)
                    {
                        m_ConexDeviceY.UpdateLimits();
                        m_ConexDeviceY.UpdateVelocity();
                    }

                    // StartPolling is called on both devices whether or not they are open.
                    if(m_ConexDeviceX != null)
                        m_ConexDeviceX.StartPolling();

                    if(m_ConexDeviceY != null)
                        m_ConexDeviceY.StartPolling();
                }
            }
            catch(Exception ex)
            {
                // Errors from tab switching are logged only.
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "Exception occured in tabControl_Selected. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Change command modification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxCommand_TextChanged(object sender, EventArgs e)
        {
            // Text made only of whitespace counts as empty and disables both send buttons.
            if(textBoxCommand.Text.Trim() == string.Empty)
            {
                buttonSendX.Enabled = false;
                buttonSendY.Enabled = false;
            }
            else
            {
                // A button is enabled only while its device's communication is running. A stopped
                // device's button keeps whatever state it had before.
                if(!m_ConexDeviceX.IsCommunicationStopped)
                    buttonSendX.Enabled = true;
                if(!m_ConexDeviceY.IsCommunicationStopped)
                    buttonSendY.Enabled = true;
            }
        }

        /// <summary>
        /// Clear the command text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Clears the history, the pending command and the response pane. The status list box
            // is left as it is.
            listBoxCommandHistory.Items.Clear();
            textBoxCommand.Text = string.Empty;
            richTextBoxResponse.Text = string.Empty;
        }

        /// <summary>
        /// Send a command for X
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendX_Click(object sender, EventArgs e)
        {
            Send(m_ConexDeviceX);
        }

        /// <summary>
        /// Send a command for Y
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendY_Click(object sender, EventArgs e)
        {
            Send(m_ConexDeviceY);
        }

        /// <summary>
        /// Send a command
        /// </summary>
        /// <param name="dev"></param>
        void Send(DeviceInterface dev)
        {
            // Exceptions are logged only, and in that case the command text may stay in the box.
            try
            {
                string response = string.Empty;
                // The command text is cleared below even when communication is stopped, so the
                // command is dropped without any echo.
                if(!dev.IsCommunicationStopped)
                {
                    // WriteCommand fills the response and returns a status code, which
                    // DisplayResponse compares with ApiSuccess.
                    int sucessResp = dev.WriteCommand(textBoxCommand.Text, ref response);
                    DisplayResponse(dev.ShortName, textBoxCommand.Text, response, sucessResp);
                    // History entries read "ShortName:command". listBoxCommandHistory_Click strips
                    // the part up to the first colon to get the command back.
                    InsertTextInCommandHistoryListBox(dev.ShortName + ":" + textBoxCommand.Text);
                }
                textBoxCommand.Text = string.Empty;
            }
            catch(Exception ex)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "Exception occured when sending command to instrument. Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Send several commands to instrument from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendFileCmdsX_Click(object sender, EventArgs e)
        {
            // The device is taken from the X main control, so the script goes to whatever device
            // SetInstruments attached to that axis.
            buttonSendFileCmds(m_mainX);
        }

        /// <summary>
        /// Send several commands to instrument from file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSendFileCmdsY_Click(object sender, EventArgs e)
        {
            buttonSendFileCmds(m_mainY);
        }

        /// <summary>
        /// Send several commands to instrument from file
        /// </summary>
        void buttonSendFileCmds(MainControl mainControl)
        {
            // Blocks further sends while the file dialog is open and the script runs.
            // EnableBtnFrmDiagnosticTab at the end works the states out again from the devices.
            DisableBtnFrmDiagnosticTab();
            // Get directory
            string dir = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName;
            // Scripts are looked for under <root>\Scripts1\, where <root> is the same parent
            // folder used for the configuration.
            dir += "\\Scripts1\\";
            // Open file dialog
            openFileDialogSendFileCmd.InitialDirectory = dir;
            openFileDialogSendFileCmd.Filter = "txt files (*.txt)|*.txt";
            // Get result
            DialogResult res = openFileDialogSendFileCmd.ShowDialog();
            // Apply
            if(res == DialogResult.OK)
            {
                // The command box is cleared only when a file was chosen.
                ReadCommandFile(openFileDialogSendFileCmd.FileName, mainControl.Device);
                textBoxCommand.Text = string.Empty;
            }

            // The main control's status is set whether or not a file was run.
            mainControl.StatusVal = Resources.Communicating;

            EnableBtnFrmDiagnosticTab();
        }

        /// <summary>
        /// Read command file
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dev"></param>
        private void ReadCommandFile(string file, DeviceInterface dev)
        {
            // Holds the line being sent.
            string fileLine = "";

            // Kept outside the try so that finally can close it.
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(file);
                InsertTextInStatusListBox(Resources.Reading_Command_File);

                // Every line is sent as one command, including empty lines.
                while(!streamReader.EndOfStream)
                {
                    fileLine = streamReader.ReadLine();

                    string response = "";
                    int sucessResp = dev.WriteCommand(fileLine, ref response);
                    DisplayResponse(dev.ShortName, fileLine, response, sucessResp);

                    // The delay applies only between lines. Three lines with a delay of 100 ms
                    // give two waits, adding 200 ms on top of the command time. DoEvents lets the
                    // form paint the responses before the UI thread sleeps.
                    if(!streamReader.EndOfStream)
                    {
                        Application.DoEvents();
                        Thread.Sleep(m_configManager.Config.Diagnostics.Delay);
                    }
                }
                // finally closes the reader again on every path; closing a StreamReader a second
                // time is harmless.
                streamReader.Close();
            }
            catch(FileNotFoundException e)
            {
                // Open and read errors are logged only. Other exceptions, such as those from
                // WriteCommand, pass to the caller once finally has closed the reader.
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_FileOpen + e.Message);
            }
            catch(IOException e)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, Resources.Error_FileOpen + e.Message);
            }
            finally
            {
                if(streamReader != null)
                    streamReader.Close();
            }
        }

        /// <summary>
        /// Disable buttons from Diagnostic tab
        /// </summary>
        void DisableBtnFrmDiagnosticTab()
        {
            // The command text and the history are left as they are, so EnableBtnFrmDiagnosticTab
            // can restore the buttons from the current state.
            buttonSendX.Enabled = false;
            buttonSendY.Enabled = false;
            buttonSendFileCmdsX.Enabled = false;
            buttonSendFileCmdsY.Enabled = false;
        }

        /// <summary>
        /// Enable buttons from Diagnostic tab
        /// </summary>
        void EnableBtnFrmDiagnosticTab()
        {
            // A send button needs both running communication and a command that is not blank. A
            // file button needs only running communication.
            buttonSendX.Enabled = !m_ConexDeviceX.IsCommunicationStopped && (textBoxCommand.Text.Trim() != string.Empty);
            buttonSendY.Enabled = !m_ConexDeviceY.IsCommunicationStopped && (textBoxCommand.Text.Trim() != string.Empty);
            buttonSendFileCmdsX.Enabled = !m_ConexDeviceX.IsCommunicationStopped;
            buttonSendFileCmdsY.Enabled = !m_ConexDeviceY.IsCommunicationStopped;
        }

        /// <summary>
        /// Display the response
        /// </summary>
        /// <param name="devShortName"></param>
        /// <param name="command"></param>
        /// <param name="response"></param>
        /// <param name="successResp"></param>
        void DisplayResponse(String devShortName, string command, string response, int successResp)
        {
            //Display response as red if error or green otherwise
            richTextBoxResponse.SelectionColor = Color.Blue;
            // The command is echoed in blue with ">>" for outgoing text. Responses below use "<<".
            richTextBoxResponse.AppendText(String.Format("{0}>>{1}\r\n", devShortName, command));

            // On success with an empty response, the command is echoed again with the Send_Command
            // text and followed by a blank line.
            if(successResp == (int)ApiCCCStatus.ApiSuccess)
            {
                if(response != "")
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText(String.Format("{0}<<{1}\r\n", devShortName, response));

                    // Write log
                    if(ConexLog != null)
                        ConexLog.Info(LogSource, Resources.Command_Response + response);

                    labelStatusBar.Text = Resources.Command_Execution_Sucessful;
                }
                else
                {
                    richTextBoxResponse.SelectionColor = Color.Green;
                    richTextBoxResponse.AppendText(String.Format("{0}<<{1} {2}\r\n", devShortName, command, Resources.Send_Command));
                    richTextBoxResponse.AppendText("\r\n");

                    // Write log
                    if(ConexLog != null)
                        ConexLog.Info(LogSource, command + " " + Resources.Send_Command);

                    labelStatusBar.Text = Resources.Send_Command;
                }
            }
            else
            {
                // Any status other than ApiSuccess shows the response in red, followed by a blank
                // line.
                richTextBoxResponse.SelectionColor = Color.Red;
                richTextBoxResponse.AppendText(String.Format("{0}<<{1}\r\n", devShortName, response));
                richTextBoxResponse.AppendText("\r\n");
                // Write log
                if(ConexLog != null)
                    ConexLog.Info(LogSource, MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution + response);

                // The status bar text starts with this method's name, "DisplayResponse".
                labelStatusBar.Text = MethodBase.GetCurrentMethod().Name + " " + Resources.Error_InCommandExecution;
            }
        }

        /// <summary>
        /// Scroll with text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void richTextBoxResponse_TextChanged(object sender, EventArgs e)
        {
            //scroll it automatically
            richTextBoxResponse.SelectionStart = richTextBoxResponse.Text.Length;
            // Moving the caret to the end and scrolling keeps the newest response in view after
            // each append.
            richTextBoxResponse.ScrollToCaret();
        }

        /// <summary>
        /// Insert text in command history list  
        /// </summary>
        /// <param name="command"></param>
        void InsertTextInCommandHistoryListBox(String command)
        {
            // Empty strings are ignored. Setting TopIndex to the last item scrolls the list to the
            // newest entry.
            if(command != string.Empty)
            {
                listBoxCommandHistory.Items.Add(command);
                listBoxCommandHistory.TopIndex = listBoxCommandHistory.Items.Count - 1;
            }
        }

        /// <summary>
        /// Display a command when selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxCommandHistory_Click(object sender, EventArgs e)
        {
            if(listBoxCommandHistory.SelectedItem != null)
            {
                string item = listBoxCommandHistory.SelectedItem.ToString();
                // Keeps the text after the first colon, so "X:abc" becomes "abc". An entry without
                // a colon gives -1 + 1 = 0 and is used whole, and colons later in the command are
                // kept.
                textBoxCommand.Text = item.Substring(item.IndexOf(':') + 1);
            }
        }

        /// <summary>
        /// Fill the grid of about 
        /// </summary>
        void FillAboutDataGrid()
        {
            // Only ArgumentNullException is caught here. Other errors, such as a missing assembly
            // attribute, pass to the caller.
            try
            {
                // Clear the elements.
                listViewAbout.Items.Clear();

                // Get version number
                Assembly assembly = GetType().Assembly;
                String strVersion = assembly.GetName().Version.ToString();
                String strCopyright = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
                String strTitle = ((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
                String strFileVersion = ((AssemblyFileVersionAttribute)assembly.GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false)[0]).Version;

                // Get assemblies from bin folder
                GetAssembliesFromBinFolder();

                // Set properties
                listViewAbout.View = View.Details;
                listViewAbout.GridLines = true;

                // Set elements
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("Property");
                dataTable.Columns.Add("Value");
                dataTable.Rows.Add(Resources.Assembly, strTitle);
                dataTable.Rows.Add(Resources.AssemblyVersion, strVersion);
                dataTable.Rows.Add(Resources.FileVersion, strFileVersion);
                dataTable.Rows.Add(Resources.Copyright, strCopyright);
                // The supported-models row shows the instrument type from the configuration,
                // whether or not a device is open.
                dataTable.Rows.Add(Resources.Supported_Models, m_configManager.Config.Models.InstrumentInfo.InstrumentType);

                if(m_ConexDeviceX != null && m_ConexDeviceX.IsOpened)
                {
                    // An empty row separates each block: general information, X, Y, then the DLL
                    // list.
                    dataTable.Rows.Add("", "");

                    String versionResp = m_ConexDeviceX.ControllerVersion;
                    // The version row is left out when the controller returned an empty string.
                    if(versionResp != String.Empty)
                        dataTable.Rows.Add(string.Format("{0} {1}", Resources.Controller_Version, m_ConexDeviceX.ShortName), versionResp.Trim());

                    dataTable.Rows.Add(string.Format("{0} {1}", Resources.Instrument_Key, m_ConexDeviceX.ShortName), m_ConexDeviceX.InstrumentKey.Trim());
                }

                if(m_ConexDeviceY != null && m_ConexDeviceY.IsOpened)
                {
                    dataTable.Rows.Add("", "");

                    String versionResp = m_ConexDeviceY.ControllerVersion;
                    if(versionResp != String.Empty)
                        dataTable.Rows.Add(string.Format("{0} {1}", Resources.Controller_Version, m_ConexDeviceY.ShortName), versionResp.Trim());

                    dataTable.Rows.Add(string.Format("{0} {1}", Resources.Instrument_Key, m_ConexDeviceY.ShortName), m_ConexDeviceY.InstrumentKey.Trim());
                }

                // The loop stops at 30 even when m_nbAssemblies is larger, because the arrays hold
                // only 30 entries.
                if(m_nbAssemblies > 0)
                {
                    dataTable.Rows.Add("", "");

                    for(int i = 0; i < m_nbAssemblies && i < MAX_NB_ASSEMBLIES; i++)
                    {
                        dataTable.Rows.Add(m_strAssName[i], m_strAssVers[i]);
                    }
                }

                // Fill the list view
                foreach(DataRow row in dataTable.Rows)
                {
                    // Each DataRow becomes a list view item, with the Property text first and the
                    // Value text in the second column.
                    string[] itemStr = Array.ConvertAll(row.ItemArray, p => p.ToString());
                    listViewAbout.Items.Add(new ListViewItem(itemStr));
                }
            }
            catch(ArgumentNullException e)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "FillAboutDataGrid exception: " + e.Message);
            }
        }

        /// <summary>
        /// Investigate the assemblies used by the soft in Bin Folder
        /// </summary>
        void GetAssembliesFromBinFolder()
        {
            try
            {
                // Reset first, so a missing Bin folder leaves a count of 0 and the About list
                // shows no DLL block.
                m_nbAssemblies = 0;

                // Get assemblies in Bin Folder
                String dir = Directory.GetParent(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)).FullName + "\\Bin";
                DirectoryInfo FolderDllInstalled = new DirectoryInfo(dir);
                if(FolderDllInstalled.Exists != false)
                {
                    FileSystemInfo[] FilesInBin = FolderDllInstalled.GetFiles("*.dll", SearchOption.TopDirectoryOnly);
                    // This records the true number of DLL files, which can exceed the 30 entries
                    // that are read.
                    m_nbAssemblies = FilesInBin.Length;

                    if(m_nbAssemblies > 0)
                    {
                        for(int i = 0; i < m_nbAssemblies && i < MAX_NB_ASSEMBLIES; i++)
                        {
                            // Reflection-only loading reads the name and version without running
                            // the assembly. Any failure ends the scan at that file through the
                            // catch below.
                            Assembly newAssemblie = Assembly.ReflectionOnlyLoadFrom(dir + "\\" + FilesInBin[i].Name);
                            AssemblyName assemblyName = newAssemblie.GetName();
                            Version objverion = assemblyName.Version;
                            m_strAssName[i] = assemblyName.Name;
                            m_strAssVers[i] = objverion.ToString();
                        }
                    }
                }
            }
            catch(Exception e)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "GetAssembliesFromBinFolder exception: " + e.Message);
            }
        }

        /// <summary>
        /// Get string from resource
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public override String GetString(String text)
        {
            // Looks up the text as a resource key in the current resource culture.
            return Resources.ResourceManager.GetString(text, Resources.Culture);
        }

        /// <summary>
        /// Set the current applet tab
        /// </summary>
        /// <param name="appletTab"></param>
        public override void SetAppletActiveTab(String appletTab)
        {
            // Matching is by substring, checked in the order main X, setup, diagnostics. Any other
            // text selects About; there is no branch for the Y or tracking tabs.
            if(appletTab.Contains(Resources.MainX))
                tabControl.SelectTab(tabPageMainX);
            else if(appletTab.Contains(Resources.Setup))
                tabControl.SelectTab(tabPageSetUp);
            else if(appletTab.Contains(Resources.Diagnostics))
                tabControl.SelectTab(tabPageDiagnostics);
            else
                tabControl.SelectTab(tabPageAbout);
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components and then the base form. An exception is logged
            // instead of thrown.
            try
            {
                if(disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch(Exception e)
            {
                if(ConexLog != null)
                    ConexLog.Error(LogSource, "Dispose exception: " + e.Message);
            }
        }

        #region get memorized position

        /// <summary>
        /// Raised by either main control and by the tracking control. Both device fields are set
        /// when declared and never reassigned here, so positions for both axes are recorded under
        /// keys 0 and 1.
        /// </summary>
        private void OnMemorizeCurrentPosition()
        {
            Dictionary<int, double> pos = new Dictionary<int, double>();
            if(m_ConexDeviceX != null)
                pos.Add(0, m_ConexDeviceX.CurrentPosition);
            if(m_ConexDeviceY != null)
                pos.Add(1, m_ConexDeviceY.CurrentPosition);

            // AddPosition returns the stored entry, whose name and point text make up the status
            // message.
            MemorizedPositionManager.MemorizePosition mpm = m_memorizedPositionManager.AddPosition(pos);
            InsertTextInStatusListBox(String.Format("{0} ({1}) {2}", mpm.Name, mpm.PointStr, Resources.Position_Save));

        }
        private void memorizedPositionManager_Changed()
        {
            // Writes the manager's string into the Positions attribute of the grid's
            // MemorizedPositionRollingBuffer node, so the next grid save keeps it. This needs
            // m_xmlGridsetup, which ConfigureApplet creates.
            m_xmlGridsetup.XmlGridDocument.RootNode.XmlNode["MemorizedPositionRollingBuffer"].Attributes["Positions"].Value = m_memorizedPositionManager.ConfigurationString;
        }

        #endregion
    }
}

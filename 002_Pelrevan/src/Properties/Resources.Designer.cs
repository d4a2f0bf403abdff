//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx.
//------------------------------------------------------------------------------

namespace CONEXCC.StandAlone.Properties
{
    using System.Globalization;
    using System.Resources;

    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CONEXCC.StandAlone.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Assembly</summary>
        public static string Assembly
        {
            get { return ResourceManager.GetString("Assembly", resourceCulture); }
        }

        /// <summary>Assembly version</summary>
        public static string AssemblyVersion
        {
            get { return ResourceManager.GetString("AssemblyVersion", resourceCulture); }
        }

        /// <summary>Command executed successfully</summary>
        public static string Command_Execution_Sucessful
        {
            get { return ResourceManager.GetString("Command_Execution_Sucessful", resourceCulture); }
        }

        /// <summary>Command response: </summary>
        public static string Command_Response
        {
            get { return ResourceManager.GetString("Command_Response", resourceCulture); }
        }

        /// <summary>Communicating</summary>
        public static string Communicating
        {
            get { return ResourceManager.GetString("Communicating", resourceCulture); }
        }

        /// <summary>Communication with the controller is stopped</summary>
        public static string CommunicationIsStopped
        {
            get { return ResourceManager.GetString("CommunicationIsStopped", resourceCulture); }
        }

        /// <summary>Communication initialization failed</summary>
        public static string Communication_Initialization_Fail
        {
            get { return ResourceManager.GetString("Communication_Initialization_Fail", resourceCulture); }
        }

        /// <summary>Communication initialized</summary>
        public static string Communication_Initialized
        {
            get { return ResourceManager.GetString("Communication_Initialized", resourceCulture); }
        }

        /// <summary>ConexCC.log</summary>
        public static string ConexCC
        {
            get { return ResourceManager.GetString("ConexCC", resourceCulture); }
        }

        /// <summary>Configuration saved. </summary>
        public static string Config_Save
        {
            get { return ResourceManager.GetString("Config_Save", resourceCulture); }
        }

        /// <summary>Configuration</summary>
        public static string Configuration
        {
            get { return ResourceManager.GetString("Configuration", resourceCulture); }
        }

        /// <summary>Controller version</summary>
        public static string Controller_Version
        {
            get { return ResourceManager.GetString("Controller_Version", resourceCulture); }
        }

        /// <summary>Copyright</summary>
        public static string Copyright
        {
            get { return ResourceManager.GetString("Copyright", resourceCulture); }
        }

        /// <summary>cycle(s) complete</summary>
        public static string Cycle_Complete
        {
            get { return ResourceManager.GetString("Cycle_Complete", resourceCulture); }
        }

        /// <summary>Diagnostics</summary>
        public static string Diagnostics
        {
            get { return ResourceManager.GetString("Diagnostics", resourceCulture); }
        }

        /// <summary>Disable</summary>
        public static string Disable
        {
            get { return ResourceManager.GetString("Disable", resourceCulture); }
        }

        /// <summary>Controller enabled: disable to ready</summary>
        public static string DisableToReady
        {
            get { return ResourceManager.GetString("DisableToReady", resourceCulture); }
        }

        /// <summary>Enable</summary>
        public static string Enable
        {
            get { return ResourceManager.GetString("Enable", resourceCulture); }
        }

        /// <summary>The applet could not be launched: </summary>
        public static string Error_AppletLaunch
        {
            get { return ResourceManager.GetString("Error_AppletLaunch", resourceCulture); }
        }

        /// <summary>The file could not be opened: </summary>
        public static string Error_FileOpen
        {
            get { return ResourceManager.GetString("Error_FileOpen", resourceCulture); }
        }

        /// <summary>Error in command execution: </summary>
        public static string Error_InCommandExecution
        {
            get { return ResourceManager.GetString("Error_InCommandExecution", resourceCulture); }
        }

        /// <summary>Error in command</summary>
        public static string Error_In_Command
        {
            get { return ResourceManager.GetString("Error_In_Command", resourceCulture); }
        }

        /// <summary>Relative move failed</summary>
        public static string Error_Incremental_Move
        {
            get { return ResourceManager.GetString("Error_Incremental_Move", resourceCulture); }
        }

        /// <summary>is not a supported controller</summary>
        public static string Error_Invalid_Device
        {
            get { return ResourceManager.GetString("Error_Invalid_Device", resourceCulture); }
        }

        /// <summary>Setting the maximum end of run failed</summary>
        public static string Error_MaxRunLimit_Set
        {
            get { return ResourceManager.GetString("Error_MaxRunLimit_Set", resourceCulture); }
        }

        /// <summary>Setting the minimum end of run failed</summary>
        public static string Error_MinRunLimit_Set
        {
            get { return ResourceManager.GetString("Error_MinRunLimit_Set", resourceCulture); }
        }

        /// <summary>Select one or two instruments only.</summary>
        public static string Error_MultipleInstrumentSelected
        {
            get { return ResourceManager.GetString("Error_MultipleInstrumentSelected", resourceCulture); }
        }

        /// <summary>No instrument was found. Press Discover first.</summary>
        public static string Error_NoDevices
        {
            get { return ResourceManager.GetString("Error_NoDevices", resourceCulture); }
        }

        /// <summary>Path error: </summary>
        public static string Error_Path
        {
            get { return ResourceManager.GetString("Error_Path", resourceCulture); }
        }

        /// <summary>Positioner error: </summary>
        public static string Error_Positioner_Error
        {
            get { return ResourceManager.GetString("Error_Positioner_Error", resourceCulture); }
        }

        /// <summary>The instrument could not be registered</summary>
        public static string Error_Registration_Failure
        {
            get { return ResourceManager.GetString("Error_Registration_Failure", resourceCulture); }
        }

        /// <summary>Stop motion failed</summary>
        public static string Error_STOP_Motion
        {
            get { return ResourceManager.GetString("Error_STOP_Motion", resourceCulture); }
        }

        /// <summary>Select at least one instrument.</summary>
        public static string Error_SelectInstrument
        {
            get { return ResourceManager.GetString("Error_SelectInstrument", resourceCulture); }
        }

        /// <summary>Absolute move failed</summary>
        public static string Error_Target_Move
        {
            get { return ResourceManager.GetString("Error_Target_Move", resourceCulture); }
        }

        /// <summary>File version</summary>
        public static string FileVersion
        {
            get { return ResourceManager.GetString("FileVersion", resourceCulture); }
        }

        /// <summary>Homing</summary>
        public static string Homing
        {
            get { return ResourceManager.GetString("Homing", resourceCulture); }
        }

        /// <summary>Relative move sent</summary>
        public static string Incremental_Move_Success
        {
            get { return ResourceManager.GetString("Incremental_Move_Success", resourceCulture); }
        }

        /// <summary>Initialize</summary>
        public static string Initialize
        {
            get { return ResourceManager.GetString("Initialize", resourceCulture); }
        }

        /// <summary>Initialization failed</summary>
        public static string InitializeFailed
        {
            get { return ResourceManager.GetString("InitializeFailed", resourceCulture); }
        }

        /// <summary>Initialized</summary>
        public static string Initialized
        {
            get { return ResourceManager.GetString("Initialized", resourceCulture); }
        }

        /// <summary>CONEX-CC</summary>
        public static string InstrumentType
        {
            get { return ResourceManager.GetString("InstrumentType", resourceCulture); }
        }

        /// <summary>Instrument key</summary>
        public static string Instrument_Key
        {
            get { return ResourceManager.GetString("Instrument_Key", resourceCulture); }
        }

        /// <summary>Configuration loaded</summary>
        public static string Load_Config
        {
            get { return ResourceManager.GetString("Load_Config", resourceCulture); }
        }

        /// <summary>CONEXCC Applet</summary>
        public static string LogSource
        {
            get { return ResourceManager.GetString("LogSource", resourceCulture); }
        }

        /// <summary>Log initialized</summary>
        public static string Log_Initialze
        {
            get { return ResourceManager.GetString("Log_Initialze", resourceCulture); }
        }

        /// <summary>MM0</summary>
        public static string MM0
        {
            get { return ResourceManager.GetString("MM0", resourceCulture); }
        }

        /// <summary>MM1</summary>
        public static string MM1
        {
            get { return ResourceManager.GetString("MM1", resourceCulture); }
        }

        /// <summary>Main X</summary>
        public static string MainX
        {
            get { return ResourceManager.GetString("MainX", resourceCulture); }
        }

        /// <summary>Maximum end of run set</summary>
        public static string MaxRunLimit_Set_Success
        {
            get { return ResourceManager.GetString("MaxRunLimit_Set_Success", resourceCulture); }
        }

        /// <summary>Minimum end of run set</summary>
        public static string MinRunLimit_Set_Success
        {
            get { return ResourceManager.GetString("MinRunLimit_Set_Success", resourceCulture); }
        }

        /// <summary>Motion stopped</summary>
        public static string Motion_Stop
        {
            get { return ResourceManager.GetString("Motion_Stop", resourceCulture); }
        }

        /// <summary>Moving</summary>
        public static string Moving
        {
            get { return ResourceManager.GetString("Moving", resourceCulture); }
        }

        /// <summary>Not initialized</summary>
        public static string Not_Initialized
        {
            get { return ResourceManager.GetString("Not_Initialized", resourceCulture); }
        }

        /// <summary>Not referenced</summary>
        public static string Not_Referenced
        {
            get { return ResourceManager.GetString("Not_Referenced", resourceCulture); }
        }

        /// <summary>PA</summary>
        public static string PA
        {
            get { return ResourceManager.GetString("PA", resourceCulture); }
        }

        /// <summary>PR</summary>
        public static string PR
        {
            get { return ResourceManager.GetString("PR", resourceCulture); }
        }

        /// <summary>position saved</summary>
        public static string Position_Save
        {
            get { return ResourceManager.GetString("Position_Save", resourceCulture); }
        }

        /// <summary>Reading the command file</summary>
        public static string Reading_Command_File
        {
            get { return ResourceManager.GetString("Reading_Command_File", resourceCulture); }
        }

        /// <summary>Ready</summary>
        public static string Ready
        {
            get { return ResourceManager.GetString("Ready", resourceCulture); }
        }

        /// <summary>Controller disabled: ready to disable</summary>
        public static string ReadyToDisable
        {
            get { return ResourceManager.GetString("ReadyToDisable", resourceCulture); }
        }

        /// <summary>SL</summary>
        public static string SL
        {
            get { return ResourceManager.GetString("SL", resourceCulture); }
        }

        /// <summary>SR</summary>
        public static string SR
        {
            get { return ResourceManager.GetString("SR", resourceCulture); }
        }

        /// <summary>Motion stopped</summary>
        public static string STOP_Motion
        {
            get { return ResourceManager.GetString("STOP_Motion", resourceCulture); }
        }

        /// <summary>command sent</summary>
        public static string Send_Command
        {
            get { return ResourceManager.GetString("Send_Command", resourceCulture); }
        }

        /// <summary>Values set</summary>
        public static string SetValues
        {
            get { return ResourceManager.GetString("SetValues", resourceCulture); }
        }

        /// <summary>Configuration</summary>
        public static string Setup
        {
            get { return ResourceManager.GetString("Setup", resourceCulture); }
        }

        /// <summary>Stop Motion</summary>
        public static string StopMotion
        {
            get { return ResourceManager.GetString("StopMotion", resourceCulture); }
        }

        /// <summary>Supported models</summary>
        public static string Supported_Models
        {
            get { return ResourceManager.GetString("Supported_Models", resourceCulture); }
        }

        /// <summary>Absolute move sent</summary>
        public static string Target_Move_Success
        {
            get { return ResourceManager.GetString("Target_Move_Success", resourceCulture); }
        }

        /// <summary>CONEX-CC</summary>
        public static string Title
        {
            get { return ResourceManager.GetString("Title", resourceCulture); }
        }

        /// <summary>Tracking of {0} off</summary>
        public static string Tracking_Axis_Off
        {
            get { return ResourceManager.GetString("Tracking_Axis_Off", resourceCulture); }
        }

        /// <summary>Tracking of {0} on</summary>
        public static string Tracking_Axis_On
        {
            get { return ResourceManager.GetString("Tracking_Axis_On", resourceCulture); }
        }

        /// <summary>Tracking sensibility {0}</summary>
        public static string Tracking_Sensibility
        {
            get { return ResourceManager.GetString("Tracking_Sensibility", resourceCulture); }
        }

        /// <summary>Tracking started</summary>
        public static string Tracking_Started
        {
            get { return ResourceManager.GetString("Tracking_Started", resourceCulture); }
        }

        /// <summary>Tracking stopped</summary>
        public static string Tracking_Stopped
        {
            get { return ResourceManager.GetString("Tracking_Stopped", resourceCulture); }
        }

        /// <summary>VA</summary>
        public static string VA
        {
            get { return ResourceManager.GetString("VA", resourceCulture); }
        }

        /// <summary>Velocity set</summary>
        public static string Velocity_Set_Success
        {
            get { return ResourceManager.GetString("Velocity_Set_Success", resourceCulture); }
        }

        public static System.Drawing.Bitmap Cycle
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Cycle", resourceCulture); }
        }

        public static System.Drawing.Bitmap CycleStop
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CycleStop", resourceCulture); }
        }

        public static System.Drawing.Bitmap Switch
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Switch", resourceCulture); }
        }
    }
}

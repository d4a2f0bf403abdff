/*
 * Holds a single shared, XML-deserialized CONEXCC configuration and converts its mouse settings
 * into the AppletToolBox types the applet uses. GetInstance returns the one instance, and
 * loadConfiguration must run before Config returns anything other than null.
 * ConvertMouseConfiguration builds a new AppletToolBox.MouseConfiguration from an
 * XSD.MouseConfiguration by casting each button and event enum value. Seven of the nine actions
 * are copied from the source; the two joystick actions are created but marked unspecified.
 */
using Pelrevan.CONEXCC.AppletToolBox;
using System;
using System.IO;
using System.Xml.Serialization;
using XSD;

namespace Pelrevan.CONEXCC
{
    /// <summary>
    /// Configuration Manager Class, deals with the keyBoard and mouse configuration
    /// </summary>
    public class ConfigurationManager
    {
        #region Member
        /// <summary>
        /// Pelrevan.CONEXCC.Configuration.xml file in attribute
        /// </summary>
        private PelrevanCONEXCCConfiguration m_config;

        /// <summary>
        /// Configuration Manager Instance
        /// </summary>
        static ConfigurationManager m_configurationManager;

        /// <summary>
        /// Xml Serializer -> deserialize the xml configuration file
        /// </summary>
        private XmlSerializer m_configSerializer;
        #endregion Member

        #region Accessor
        /// <summary>
        /// Return the xml configuration file
        /// </summary>
        public PelrevanCONEXCCConfiguration Config
        {
            // Returns null until loadConfiguration has succeeded at least once.
            get { return m_config; }
        }
        #endregion Accessor

        /// <summary>
        /// ConfigurationManager Singleton
        /// </summary>
        /// <returns>Instance of this class</returns>
        public static ConfigurationManager GetInstance()
        {
            // The instance is created on the first call, and every later call returns that same
            // object.
            if (m_configurationManager == null)
            {
                m_configurationManager = new ConfigurationManager();
            }
            return m_configurationManager;
        }

        /// <summary>
        /// Load the xml configuration file 
        /// </summary>
        /// <param name="fileName">String fileName - Xml configuration filename</param>
        public void loadConfiguration(string fileName)
        {
            // The file must match the PelrevanCONEXCCConfiguration schema. Deserialize throws on
            // malformed or mismatched XML, and m_config then keeps its previous value. The file
            // is closed either way.
            m_configSerializer = new XmlSerializer(typeof(PelrevanCONEXCCConfiguration));
            // The reader is opened outside the try block, so a missing file throws here and there
            // is nothing to close.
            TextReader reader = new StreamReader(fileName);
            try
            {
                m_config = (PelrevanCONEXCCConfiguration)m_configSerializer.Deserialize(reader);
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Converter from mouseConfiguration class (XSD) to  MouseConfiguration (Applet Toolbox)
        /// in order to use Applet ToolBox class in CONEXCC applet        
        /// </summary>
        /// <param name="obj">MouseConfiguration - class mouseConfiguration of our XSD file</param>
        /// <returns>MouseConfiguration - class MouseConfiguration of our AppletToolBox (behaviour identical to XSD)</returns>
        public AppletToolBox.MouseConfiguration ConvertMouseConfiguration(XSD.MouseConfiguration obj)
        {
            // Every field of the result is a new object, so the result shares no instances with
            // obj.
            AppletToolBox.MouseConfiguration ptr_MouseConfiguration = new AppletToolBox.MouseConfiguration();

            ptr_MouseConfiguration.DecreaseSensibility = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.EnterPositionJoystick = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.EnterPositionTracking = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.ExitPositionJoystick = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.ExitPositionTracking = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.IncreaseSensibility = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.MemorizeCurrentPosition = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.SelectXaxis = new AppletToolBox.MouseParameters();
            ptr_MouseConfiguration.SelectYaxis = new AppletToolBox.MouseParameters();
            // The *Specified flags follow the XmlSerializer convention that marks whether an
            // optional value is present; only the two joystick actions are marked absent.
            ptr_MouseConfiguration.DecreaseSensibility.MouseButtonSpecified = true;
            ptr_MouseConfiguration.EnterPositionJoystick.MouseButtonSpecified = false;
            ptr_MouseConfiguration.EnterPositionTracking.MouseButtonSpecified = true;
            ptr_MouseConfiguration.ExitPositionJoystick.MouseButtonSpecified = false;
            ptr_MouseConfiguration.ExitPositionTracking.MouseButtonSpecified = true;
            ptr_MouseConfiguration.IncreaseSensibility.MouseButtonSpecified = true;
            ptr_MouseConfiguration.MemorizeCurrentPosition.MouseButtonSpecified = true;
            ptr_MouseConfiguration.SelectXaxis.MouseButtonSpecified = true;
            ptr_MouseConfiguration.SelectYaxis.MouseButtonSpecified = true;
            ptr_MouseConfiguration.DecreaseSensibility.MouseEventSpecified = true;
            ptr_MouseConfiguration.EnterPositionJoystick.MouseEventSpecified = false;
            ptr_MouseConfiguration.EnterPositionTracking.MouseEventSpecified = true;
            ptr_MouseConfiguration.ExitPositionJoystick.MouseEventSpecified = false;
            ptr_MouseConfiguration.ExitPositionTracking.MouseEventSpecified = true;
            ptr_MouseConfiguration.IncreaseSensibility.MouseEventSpecified = true;
            ptr_MouseConfiguration.MemorizeCurrentPosition.MouseEventSpecified = true;
            ptr_MouseConfiguration.SelectXaxis.MouseEventSpecified = true;
            ptr_MouseConfiguration.SelectYaxis.MouseEventSpecified = true;
            // The enum casts map values by their underlying integers, so both enum types must give
            // each member the same numeric value. obj and each of the seven source actions must be
            // non-null, or this throws a NullReferenceException.
            ptr_MouseConfiguration.DecreaseSensibility.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.DecreaseSensibility.MouseButton;
            ptr_MouseConfiguration.EnterPositionTracking.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.EnterPositionTracking.MouseButton;
            ptr_MouseConfiguration.ExitPositionTracking.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.ExitPositionTracking.MouseButton;
            ptr_MouseConfiguration.IncreaseSensibility.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.IncreaseSensibility.MouseButton;
            ptr_MouseConfiguration.MemorizeCurrentPosition.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.MemorizeCurrentPosition.MouseButton;
            ptr_MouseConfiguration.SelectXaxis.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.SelectXaxis.MouseButton;
            ptr_MouseConfiguration.SelectYaxis.MouseButton = (AppletToolBox.MouseParametersMouseButton)obj.SelectYaxis.MouseButton;
            ptr_MouseConfiguration.DecreaseSensibility.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.DecreaseSensibility.MouseEvent;
            ptr_MouseConfiguration.EnterPositionTracking.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.EnterPositionTracking.MouseEvent;
            ptr_MouseConfiguration.ExitPositionTracking.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.ExitPositionTracking.MouseEvent;
            ptr_MouseConfiguration.IncreaseSensibility.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.IncreaseSensibility.MouseEvent;
            ptr_MouseConfiguration.MemorizeCurrentPosition.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.MemorizeCurrentPosition.MouseEvent;
            ptr_MouseConfiguration.SelectXaxis.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.SelectXaxis.MouseEvent;
            ptr_MouseConfiguration.SelectYaxis.MouseEvent = (AppletToolBox.MouseParametersMouseEvent)obj.SelectYaxis.MouseEvent;
            // EnterPositionJoystick and ExitPositionJoystick are returned with default MouseButton
            // and MouseEvent values, because the source values for those two actions are never
            // read.
            return ptr_MouseConfiguration;
        }
    }
}

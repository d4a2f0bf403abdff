/*
 * Plain settable properties form the tree that XmlSerializer maps the configuration document onto.
 * The root holds instrument polling and digits, the X and Y instrument choice, tracking
 * parameters, mouse bindings, memorized positions and diagnostics. Each class has public get/set
 * properties and an implicit parameterless constructor, which XmlSerializer needs to read and
 * write it.
 */
using System.Xml.Serialization;

// The classes XmlSerializer reads Config/Pelrevan.CONEXCC.Configuration.xml into; the file's
// schema is Config/Pelrevan.CONEXCC.Configuration.xsd.
namespace XSD
{
    /// <summary>
    /// The root element name is fixed here; the other members carry no XML attribute, so each maps
    /// to a child element named after its property.
    /// </summary>
    [XmlRoot("PelrevanCONEXCCConfiguration")]
    public class PelrevanCONEXCCConfiguration
    {
        public InstrumentInformation InstrumentInformation { get; set; }
        public Models Models { get; set; }
        public TrackingConfiguration TrackingConfiguration { get; set; }
        /// <summary>
        /// Resolves to XSD.MouseConfiguration, whose MouseParameters carry no Specified flags,
        /// unlike the AppletToolBox type of the same name.
        /// </summary>
        public MouseConfiguration MouseConfiguration { get; set; }
        public MemorizedPositionRollingBuffer MemorizedPositionRollingBuffer { get; set; }
        /// <summary>
        /// The element is named Diagnostics, after the property, not after the class.
        /// </summary>
        public DiagnosticsConfiguration Diagnostics { get; set; }
    }

    public class InstrumentInformation
    {
        /// <summary>Milliseconds between two polls of the controller.</summary>
        public int PollingInterval { get; set; }
        public int NbDigits { get; set; }
    }

    public class Models
    {
        public InstrumentInfo InstrumentInfo { get; set; }
    }

    public class InstrumentInfo
    {
        public string InstrumentType { get; set; }
        public Instrument XAxis { get; set; }
        public Instrument YAxis { get; set; }
    }

    public enum Instrument
    {
        Instrument1,
        Instrument2,
        None
    }

    public class TrackingConfiguration
    {
        public double StartedSensibility { get; set; }
        public double MinimumAmplitudeX { get; set; }
        public double MinimumAmplitudeY { get; set; }
        public double MaximumAmplitudeX { get; set; }
        public double MaximumAmplitudeY { get; set; }
        public double IncrementalStep { get; set; }
        public Direction XDirection { get; set; }
        public Direction YDirection { get; set; }
    }

    public enum Direction
    {
        Normal,
        Inverse
    }

    public class MouseConfiguration
    {
        public MouseParameters DecreaseSensibility { get; set; }
        public MouseParameters EnterPositionTracking { get; set; }
        public MouseParameters ExitPositionTracking { get; set; }
        public MouseParameters IncreaseSensibility { get; set; }
        public MouseParameters MemorizeCurrentPosition { get; set; }
        public MouseParameters SelectXaxis { get; set; }
        public MouseParameters SelectYaxis { get; set; }
    }

    public class MouseParameters
    {
        public MouseButton MouseButton { get; set; }
        public MouseEvent MouseEvent { get; set; }
    }

    public enum MouseButton
    {
        Left,
        Right,
        Middle
    }

    public enum MouseEvent
    {
        Click,
        DoubleClick
    }

    /// <summary>
    /// Positions is read and written as an attribute of this element, while BufferDepth is a child
    /// element.
    /// </summary>
    public class MemorizedPositionRollingBuffer
    {
        /// <summary>The memorized positions, as MemorizedPositionManager.ConfigurationString.</summary>
        [XmlAttribute]
        public string Positions { get; set; }
        public int BufferDepth { get; set; }
    }

    public class DiagnosticsConfiguration
    {
        /// <summary>Milliseconds between two lines of a command file.</summary>
        public int Delay { get; set; }
    }
}

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// Which mouse button and event triggers each action of the tracking pad. An entry whose
    /// Specified flags are false triggers nothing.
    /// </summary>
    public class MouseConfiguration
    {
        public MouseParameters DecreaseSensibility { get; set; }
        public MouseParameters EnterPositionJoystick { get; set; }
        public MouseParameters EnterPositionTracking { get; set; }
        public MouseParameters ExitPositionJoystick { get; set; }
        public MouseParameters ExitPositionTracking { get; set; }
        public MouseParameters IncreaseSensibility { get; set; }
        public MouseParameters MemorizeCurrentPosition { get; set; }
        public MouseParameters SelectXaxis { get; set; }
        public MouseParameters SelectYaxis { get; set; }
    }

    public class MouseParameters
    {
        public MouseParametersMouseButton MouseButton { get; set; }
        public bool MouseButtonSpecified { get; set; }
        public MouseParametersMouseEvent MouseEvent { get; set; }
        public bool MouseEventSpecified { get; set; }
    }

    /// <summary>Same values as XSD.MouseButton.</summary>
    public enum MouseParametersMouseButton
    {
        Left,
        Right,
        Middle
    }

    /// <summary>Same values as XSD.MouseEvent.</summary>
    public enum MouseParametersMouseEvent
    {
        Click,
        DoubleClick
    }
}

/*
 * Delegate signatures for the events a device raises about an axis, and for the thread-marshalling
 * setters of the controls, which pass their own method back through BeginInvoke with the same
 * arguments.
 */
using System;
using System.Drawing;
using Pelrevan.CONEXCC.AppletToolBox;

namespace Pelrevan.CONEXCC.AppletFormHandler
{
    public delegate void VoidHandler();

    public delegate void ChangedStateHandler(int axis, string error, int state);

    public delegate void ChangedVelocityHandler(int axis, double velocity);

    public delegate void ChangedLimitHandler(int axis, double leftEndOfRun, double rightEndOfRun);

    /// <summary>
    /// The format is a numeric format string that PositionTextBox gives to double.ToString.
    /// </summary>
    public delegate void ChangedPositionHandler(int axis, double position, string format);

    /// <summary>The argument is true when the communication is stopped.</summary>
    public delegate void ChangedConnectionHandler(bool noCommunication);

    public delegate void ChangeButtonStateHandler(string text, bool enabled);

    public delegate void ChangeLedStateHandler(Color onColor, Color offColor, Led.LedBlinkMode blinkMode, TimeSpan blinkInterval, bool enabled, string toolTip);
}

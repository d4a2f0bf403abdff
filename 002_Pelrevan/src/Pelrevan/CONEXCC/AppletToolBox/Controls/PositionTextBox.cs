using System.Globalization;
using System.Windows.Forms;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// Shows a device's position as it changes (the event comes from the polling thread).
    /// </summary>
    public class PositionTextBox : TextBox
    {
        public void Device_PositionChanged(int axis, double position, string format)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new AppletFormHandler.ChangedPositionHandler(Device_PositionChanged), axis, position, format);
                return;
            }
            Text = position.ToString(format, CultureInfo.CurrentCulture.NumberFormat);
        }
    }
}

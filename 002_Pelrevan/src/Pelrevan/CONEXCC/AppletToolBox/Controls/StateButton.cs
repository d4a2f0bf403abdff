using System.Windows.Forms;

namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// A button whose caption and enabled flag can be mirrored from any thread.
    /// </summary>
    public class StateButton : Button
    {
        public void SetState(string text, bool enabled)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new AppletFormHandler.ChangeButtonStateHandler(SetState), text, enabled);
                return;
            }
            Text = text;
            Enabled = enabled;
        }
    }
}

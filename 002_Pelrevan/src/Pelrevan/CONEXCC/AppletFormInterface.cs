using Diagnostics.Logging.Applet;

namespace Pelrevan.CONEXCC.AppletFormInterface
{
    /// <summary>
    /// What the devices and controls of an applet use of the form that hosts them.
    /// </summary>
    public interface IAppletBaseForm
    {
        Log ConexLog { get; }

        string LogSource { get; }

        string StatusBarText { set; }

        void InsertTextInStatusListBox(string msgString);

        /// <summary>Adds a line to the status list from any thread.</summary>
        void UpdateStatusListbox(string status);

        string GetString(string text);
    }

    /// <summary>
    /// A form holding the status list and status bar.
    /// </summary>
    public interface IStatusContainer
    {
    }

    public interface IMoveableDeviceInterface
    {
        void MoveAbsolute(double targetPosition);

        void MoveRelative(double step);
    }

    public interface IErrorManagerDeviceInterface
    {
        string ExecuteGetErrorCommand();

        bool CheckErrorInCommand(string errMsg, string successMsg, string statusMsg, string command);
    }

    public interface ICyclicMotionDeviceInterface : IMoveableDeviceInterface, IErrorManagerDeviceInterface
    {
        int PollingInterval { get; set; }

        void UpdateControllerState();

        bool IsMoving();

        void UpdateCurrentPosition();

        void StopPolling();

        void StartPolling();
    }

    /// <summary>
    /// What the tracking pad and the memorized positions use of a device.
    /// </summary>
    public interface ITrackingDeviceInterface : IMoveableDeviceInterface
    {
        double CurrentPosition { get; }

        void ActivateTrackingMode();

        void DesactivateTrackingMode();
    }
}

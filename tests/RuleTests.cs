/*
 * Tests the applet against simulated controllers, chosen by key. The theory writes raw commands to
 * the X device and waits until the Initialize button caption, its enabled flag and the status bar
 * all match the expected state, then checks the LED and the mirrored tracking button. One fact
 * checks the command error check and the path taken when the instrument is lost. The last fact
 * exercises the memorized-position rolling buffer alone, with no form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pelrevan.CONEXCC;
using Pelrevan.CONEXCC.AppletToolBox;
using Xunit;

namespace Pelrevan.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Each row gives a simulated instrument key, its commands separated by semicolons, and the
        /// caption, enabled flag and status text that the commands should lead to.
        /// </summary>
        [Theory]
        [InlineData("R_NOTREF", "", "Initialize", true, "Not referenced")]
        [InlineData("R_CONFIG", "1PW1", "Initialize", false, "Configuration")]
        [InlineData("R_READY", "1OR", "Disable", true, "Ready")]
        [InlineData("R_DISABLE", "1OR;1MM0", "Enable", true, "Disable")]
        [InlineData("R_DISABLE_T", "1OR;1TK1;1MM0;1MM1;1MM0", "Enable", true, "Disable")]
        [InlineData("R_MOVING", "1OR;1PA12", "Stop Motion", true, "Moving")]
        [InlineData("R_TRACK", "1OR;1TK1", "Stop Motion", true, "Moving")]
        public void EachControllerStateSetsTheMainTabButtonAndLamp(string key, string commands, string caption, bool enabled, string state)
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open(key);
                string response = string.Empty;
                // RemoveEmptyEntries makes the empty command string of the first row write
                // nothing.
                foreach (string command in commands.Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries))
                    Ui.Device(applet, 0).WriteCommand(command, ref response);
                Button button = Ui.Find<Button>(Ui.Main(applet, 0), "buttonInitialize");
                Label status = Ui.Get<Label>(applet, "labelStatusBar");
                // The controls follow the controller asynchronously, so the test waits, up to the
                // default 15 seconds, until all three values agree.
                Ui.WaitUntil(() => button.Text == caption && button.Enabled == enabled && status.Text == state);
                StateLed led = Ui.Find<StateLed>(Ui.Main(applet, 0), "ledAppletStatus");
                // Only the "Not referenced" and "Ready" states leave the LED steady; every other
                // state in the rows makes it blink.
                Assert.Equal(state == "Not referenced" || state == "Ready" ? Led.LedBlinkMode.None : Led.LedBlinkMode.Blink, led.BlinkMode);
                // The tracking button on the other tab must carry the same caption as the
                // Initialize button.
                Assert.Equal(caption, Ui.Get<StateButton>(applet, "buttonActionX_Tracking").Text);
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void ARefusedCommandIsReportedOnceAndALostInstrumentStopsTheCommunication()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("R_ERRORS");
                DeviceInterface device = Ui.Device(applet, 0);
                // The axis is homed to Ready before the move, so the move is accepted.
                Ui.Home(applet, 0);
                device.MoveAbsolute(20);
                // With an empty second argument the check reports no error; with "ok" it reports
                // one, and its third argument replaces the status bar text.
                Assert.False(device.CheckErrorInCommand("error", "", "", "PA"));
                Assert.True(device.CheckErrorInCommand("error", "ok", "Checked", "PA"));
                Assert.Equal("Checked", Ui.Get<Label>(applet, "labelStatusBar").Text);

                bool? noCommunication = null;
                device.ConnectionChanged += stopped => noCommunication = stopped;
                // Polling stops first, so the GetCurrentPosition call below is the call that meets
                // the closed instrument.
                device.StopPolling();
                ((CommandInterfaceConexCC.ConexCC)Ui.Get<object>(device, "m_ConexInterface")).CloseInstrument();
                device.GetCurrentPosition();
                Assert.True(device.IsCommunicationStopped);
                // The ConnectionChanged handler stored the flag it was raised with, so true here
                // means it was raised with true.
                Assert.True(noCommunication);
                Assert.EndsWith("Communication with the controller is stopped", Ui.Get<ListBox>(applet, "listBoxStatus").Items.Cast<string>().Last());

                // No simulated instrument answers this key, so initialization fails and leaves the
                // device unopened.
                Assert.False(device.InitializeApplet("R_UNKNOWN", out string error));
                Assert.False(device.IsOpened);
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void TheRollingBufferKeepsTheNewestPositionsAndReadsItsTextBack()
        {
            MemorizedPositionManager manager = new MemorizedPositionManager(2);
            int changes = 0;
            manager.Changed += () => changes++;
            // With the cap at 2, adding P1, P2 and P3 drops P1, and each addition raises Changed
            // once, giving 3.
            manager.MaxMemorizePosition = 2;
            for (int i = 1; i <= 3; i++)
                manager.AddPosition(new Dictionary<int, double> { { 0, i }, { 1, -0.5 * i } });
            Assert.Equal(new[] { "P2", "P3" }, manager.Positions.Select(p => p.Name));
            Assert.Equal(3, changes);

            MemorizedPositionManager copy = new MemorizedPositionManager(2);
            copy.ConfigurationString = manager.ConfigurationString;
            Assert.Equal(new[] { "P2 (2; -1)", "P3 (3; -1.5)" }, copy.Positions.Select(p => p.ToString()));
            // Assigning the same text back does not raise Changed, so the count stays at 3.
            manager.ConfigurationString = copy.ConfigurationString;
            Assert.Equal(3, changes);
            // The copy continues numbering after its loaded names: after P3 it names the next
            // position P4.
            Assert.Equal("P4", copy.AddPosition(new Dictionary<int, double> { { 0, 0 } }).Name);

            // Lowering the cap to 1 drops the older P2 and raises Changed once more, giving 4.
            manager.MaxMemorizePosition = 1;
            Assert.Equal(4, changes);
            Assert.Equal("P3", manager.Positions.Single().Name);
        }
    }
}

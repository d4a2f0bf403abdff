/*
 * Exercises the applet end to end through its Windows Forms controls, with one xUnit fact per
 * feature and each fact's body handed to Ui.Run. The simulated controllers of the stub command
 * library answer every command. Each of their moves takes real time, with VA starting at 2.5 units
 * a second, so facts wait on captions, status lines, text boxes or device positions rather than
 * asserting right after a click. Each fact uses its own instrument keys, which must be listed in
 * PELREVAN_SIMULATED_INSTRUMENTS. Because the stub keeps one controller per key for the whole
 * process, a fresh key starts not referenced (state 0A) at position 0, with limits -12.5 to 12.5.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelrevan.CONEXCC;
using Pelrevan.CONEXCC.AppletToolBox;
using Xunit;

namespace Pelrevan.Tests
{
    public class AppletTests
    {
        [Fact]
        public void OpensTheControllerWithItsOwnSettingsFile()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_OPEN");
                Assert.True(File.Exists(Ui.SettingsFile("A_OPEN")));
                // The caption joins the instrument key and the version text the stub reports, so
                // it changes with either of them.
                Assert.Equal("A_OPEN CONEX-CC 2.0.1", applet.Text);
                TabControl tabs = Ui.Get<TabControl>(applet, "tabControl");
                Assert.Equal("tabPageMainX", tabs.SelectedTab.Name);
                Assert.Equal("Main X", applet.AppletActiveTab());
                // A fresh key has never been homed, so the stub controller is in state 0A, which
                // the status bar shows as Not referenced.
                Assert.Equal("Not referenced", Ui.Get<Label>(applet, "labelStatusBar").Text);
                string[] about = Ui.Get<ListView>(applet, "listViewAbout").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
                Assert.Contains("Controller version X=CONEX-CC 2.0.1", about);
                Assert.Contains("Instrument key X=A_OPEN", about);
                Assert.Contains("XmlViewer=1.0.0.0", about);
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void InitializeHomesThenDisablesAndEnables()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_HOME");
                Button button = Ui.Home(applet, 0);
                Assert.Equal("Ready", Ui.Get<Label>(applet, "labelStatusBar").Text);
                // While ready, each click changes the controller state: MM0 takes the stub from 32
                // to 3C, and MM1 takes 3C to 34. The caption is waited on rather than asserted, as
                // it need not change within the click.
                button.PerformClick();
                Ui.WaitUntil(() => button.Text == "Enable");
                button.PerformClick();
                Ui.WaitUntil(() => button.Text == "Disable");
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void RelativeAndAbsoluteMovesAreShownInThePositionBoxAndSlide()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_MOVE");
                MainControl main = Ui.Main(applet, 0);
                Ui.Home(applet, 0);
                Control step = Ui.Find<Control>(main, "incrementalMotionControl1");
                // A step that does not parse moves nothing.
                Ui.Find<TextBox>(step, "textBoxIMotion1").Text = "-";
                Ui.Find<Button>(step, "buttonIncrement1").PerformClick();
                Ui.Find<Button>(step, "buttonDecrement1").PerformClick();
                Assert.Equal(0, Ui.Device(applet, 0).GetCurrentPosition());
                Ui.Find<TextBox>(step, "textBoxIMotion1").Text = "2";
                Ui.Find<Button>(step, "buttonIncrement1").PerformClick();
                // A step of 2 at the default VA of 2.5 takes 0.8 s in the stub, hence the waits.
                // The expected box text is built with F4 in the current culture, so its decimal
                // separator matches the one the box shows.
                Ui.WaitForPosition(applet, 0, 2);
                Ui.WaitUntil(() => Ui.Find<TextBox>(main, "textBoxPosition").Text == 2.ToString("F4"));
                Assert.Equal(2, Ui.Find<Slide>(main, "slideCurrentPosition").Value);

                Ui.Find<Button>(step, "buttonDecrement1").PerformClick();
                Ui.WaitForPosition(applet, 0, 0);
                Control target = Ui.Find<Control>(main, "targetMotionControl1");
                // -1 lies inside the default limits of -12.5 to 12.5; a target outside them would
                // get error G in the stub and start no move.
                Ui.Find<TextBox>(target, "textBoxTMotion1").Text = "-1";
                Ui.Find<Button>(target, "buttonTIncrement").PerformClick();
                Ui.WaitForPosition(applet, 0, -1);
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void StopMotionStopsAMoveWhereItIs()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_STOP");
                MainControl main = Ui.Main(applet, 0);
                Button button = Ui.Home(applet, 0);
                // At VA 2.5 the move from 0 to 10 lasts 4 s, which leaves time to see the Stop
                // Motion caption and stop part way.
                Ui.Device(applet, 0).MoveAbsolute(10);
                Ui.WaitUntil(() => button.Text == "Stop Motion");
                button.PerformClick();
                Ui.WaitUntil(() => button.Text == "Disable");
                // ST while moving (state 28) makes the stub halt at the position reached and go to
                // 33. The reading therefore lies strictly between the two ends, and it is the same
                // 300 ms later. The range of 0.01 to 9.5 allows for however long the clicks and
                // waits take.
                double stopped = Ui.Device(applet, 0).GetCurrentPosition();
                Assert.InRange(stopped, 0.01, 9.5);
                System.Threading.Thread.Sleep(300);
                Assert.Equal(stopped, Ui.Device(applet, 0).GetCurrentPosition());
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void SetWritesLimitsAndVelocityAndShowsThem()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_SET");
                MainControl main = Ui.Main(applet, 0);
                Ui.Home(applet, 0);
                // VA 4 is above 0, SL -5 is below SR 12.5, and SR 6 is above SL -5, so the stub
                // accepts all three in whichever order they are sent. A refused value would set
                // error C and keep the old one.
                Ui.Find<TextBox>(main, "textBoxMinRun").Text = "-5";
                Ui.Find<TextBox>(main, "textBoxMaxRun").Text = "6";
                Ui.Find<TextBox>(main, "textBoxVelocity").Text = "4";
                Ui.Find<Button>(main, "buttonSetValues").PerformClick();
                // The current values show with four decimals in the current culture, the entry
                // boxes are emptied after an accepted set, and the slide's range follows the new
                // limits.
                Assert.Equal((-5.0).ToString("F4"), Ui.Find<TextBox>(main, "textBoxCurrMinLimit").Text);
                Assert.Equal(6.0.ToString("F4"), Ui.Find<TextBox>(main, "textBoxCurrMaxLimit").Text);
                Assert.Equal(4.0.ToString("F4"), Ui.Find<TextBox>(main, "textBoxCurrVelocity").Text);
                Assert.Equal(string.Empty, Ui.Find<TextBox>(main, "textBoxMinRun").Text);
                Assert.True(Range.Parse("-5; 6") == Ui.Find<Slide>(main, "slideCurrentPosition").Range);

                // A minimum above the maximum is refused by the controller and stays in its box.
                Ui.Find<TextBox>(main, "textBoxMinRun").Text = "7";
                // 7 is not below SR 6, so the stub sets error C and keeps SL at -5.
                Ui.Find<Button>(main, "buttonSetValues").PerformClick();
                Assert.Equal("7", Ui.Find<TextBox>(main, "textBoxMinRun").Text);
                Assert.Equal((-5.0).ToString("F4"), Ui.Find<TextBox>(main, "textBoxCurrMinLimit").Text);

                // A limit that does not parse is not sent, and polling goes on.
                Ui.Find<TextBox>(main, "textBoxMinRun").Text = "-";
                Ui.Find<Button>(main, "buttonSetValues").PerformClick();
                Assert.Equal("-", Ui.Find<TextBox>(main, "textBoxMinRun").Text);
                Ui.WaitUntil(() => Ui.Get<bool>(Ui.Device(applet, 0), "m_pollingFlag"));
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void CyclicMotionRunsTheCyclesBetweenTwoTargets()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_CYCLE");
                MainControl main = Ui.Main(applet, 0);
                Ui.Home(applet, 0);
                Control cyclic = Ui.Get<Control>(main, "groupBoxCMotion");
                // Targets 1 and 2 are the two ends of the cyclic run. Both target controls hold a
                // box named textBoxTMotion1, so each box is found inside its own parent.
                Ui.Find<TextBox>(Ui.Find<Control>(main, "targetMotionControl1"), "textBoxTMotion1").Text = "1";
                Ui.Find<TextBox>(Ui.Find<Control>(main, "targetMotionControl2"), "textBoxTMotion1").Text = "2";
                // A cycle count that does not parse starts no run.
                Ui.Find<TextBox>(main, "textBoxLoop").Text = "-";
                Ui.Find<Button>(main, "buttonCyclic").PerformClick();
                Ui.WaitUntil(() => !Ui.Get<bool>(cyclic, "m_startCycle"));
                Ui.Find<TextBox>(main, "textBoxLoop").Text = "2";
                Ui.Find<Button>(main, "buttonCyclic").PerformClick();
                ListBox status = Ui.Get<ListBox>(applet, "listBoxStatus");
                // Each leg between 1 and 2 is one unit long, taking 0.4 s at VA 2.5, so two cycles
                // need several seconds; that is why this wait is given a larger limit.
                Ui.WaitUntil(() => status.Items.Cast<string>().Any(s => s.EndsWith("2 cycle(s) complete")), 30000);
                Assert.Equal("2/2", Ui.Find<TextBox>(main, "textBoxCurrentLoop").Text);
                // The run is expected to finish at the first target, 1, with m_startCycle false
                // again.
                Ui.WaitForPosition(applet, 0, 1);
                Ui.WaitUntil(() => !Ui.Get<bool>(cyclic, "m_startCycle"));
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void SavePosListsThePositionEverywhereAndChoosingItMovesBack()
        {
            Ui.Run(() =>
            {
                // The two keys give the applet an X and a Y axis. Y is never homed, so it stays at
                // the stub's starting position of 0.
                CONEXCCApplet applet = Ui.Open("A_SAVE", "A_SAVE_Y");
                Ui.Home(applet, 0);
                Ui.Device(applet, 0).MoveAbsolute(1);
                Ui.WaitForPosition(applet, 0, 1);
                Ui.Find<Button>(Ui.Main(applet, 0), "buttonMemorizeCurrentPosition").PerformClick();
                // The saved point is named P1 and lists X then Y, here 1 and 0. Each of the three
                // memorize lists gets the same single entry.
                Assert.EndsWith("P1 (1; 0) position saved", Ui.Get<ListBox>(applet, "listBoxStatus").Items.Cast<string>().Last());
                foreach (string list in new[] { "memorizePositionListBox1", "memorizePositionListBox2", "memorizePositionListBox3" })
                    Assert.Single(Ui.Find<ComboBox>(Ui.Get<MemorizePositionListBox>(applet, list), "comboBoxPositions").Items);

                Ui.Device(applet, 0).MoveAbsolute(3);
                Ui.WaitForPosition(applet, 0, 3);
                // Choosing the entry in the third list moves X from 3 back to its saved 1, which
                // takes about 0.8 s at VA 2.5.
                Ui.Get<MemorizePositionListBox>(applet, "memorizePositionListBox3").SelectedIndex = 0;
                Ui.WaitForPosition(applet, 0, 1);
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void SavedPositionsAreListedWhenTheAppletOpensAgain()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_KEEP", "A_KEEP_Y");
                // Nothing is homed here, so the point saved is P1 (0; 0).
                Ui.Find<Button>(Ui.Main(applet, 0), "buttonMemorizeCurrentPosition").PerformClick();
                Ui.Select(applet, "tabPageSetUp");
                // The assertion made after closing checks that the setup Save wrote the point into
                // the settings file of both keys, with each axis index mapped to its coordinate,
                // as in 0=0,1=0.
                Ui.Find<Button>(applet, "buttonSetupSave").PerformClick();
                Ui.Shut(applet);
                Assert.Contains("Positions=\"P1:0=0,1=0\"", File.ReadAllText(Ui.SettingsFile("A_KEEP_A_KEEP_Y")));

                // Reopening with the same two keys lists the saved point again.
                CONEXCCApplet again = Ui.Reopen("A_KEEP", "A_KEEP_Y");
                Assert.Equal("P1 (0; 0)", Ui.Find<ComboBox>(Ui.Get<MemorizePositionListBox>(again, "memorizePositionListBox3"), "comboBoxPositions").Items[0].ToString());
                Ui.Shut(again);
            });
        }

        [Fact]
        public void TheTrackingPadMovesTheSelectedAxesWithTheMouse()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("T_X", "T_Y");
                TabControl tabs = Ui.Get<TabControl>(applet, "tabControl");
                Assert.Contains(Ui.Get<TabPage>(applet, "tabPageTracking"), tabs.TabPages.Cast<TabPage>());
                // Y is initialized from the tracking tab, whose button reads Initialize before
                // that and Disable once Y is ready.
                Ui.Home(applet, 0);
                Ui.Select(applet, "tabPageTracking");
                StateButton initY = Ui.Get<StateButton>(applet, "buttonActionY_Tracking");
                Assert.Equal("Initialize", initY.Text);
                initY.PerformClick();
                Ui.WaitUntil(() => initY.Text == "Disable");

                TrackingControl pad = Ui.Get<TrackingControl>(applet, "m_trackingControl");
                ListBox status = Ui.Get<ListBox>(applet, "listBoxStatus");
                Func<string> last = () => status.Items.Cast<string>().Last();
                // With the shipped settings the first click of a double-click runs nothing of its own.
                foreach (MouseButtons button in new[] { MouseButtons.Middle, MouseButtons.Left })
                {
                    Ui.Call(pad, "OnMouseClick", new MouseEventArgs(button, 1, 100, 100, 0));
                    Ui.Call(pad, "OnMouseDoubleClick", new MouseEventArgs(button, 2, 100, 100, 0));
                }
                // After both pairs, the second-to-last line reports sensibility 0.5 and the last
                // line reports X tracking off. The 0.5 is concatenated, so the expected text uses
                // the current culture's decimal separator.
                Assert.EndsWith("Tracking sensibility " + 0.5, status.Items[status.Items.Count - 2].ToString());
                Assert.EndsWith("Tracking of X off", last());
                // A single middle click then changes the sensibility to 1.
                Ui.Call(pad, "OnMouseClick", new MouseEventArgs(MouseButtons.Middle, 1, 100, 100, 0));
                Ui.WaitUntil(() => last().EndsWith("Tracking sensibility 1"));

                // A left click starts tracking on Y only, since X's tracking was turned off above.
                // In the stub, TK1 from a ready state gives 46, where each PA is a move that keeps
                // the state at 46.
                Ui.Call(pad, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                Ui.WaitUntil(() => Ui.Device(applet, 1).IsTracking());
                // Moving the mouse from (100, 100) to (200, 50) takes Y to 0.5, and a point far
                // down takes it to -5, still inside Y's limits of -12.5 to 12.5.
                Ui.Call(pad, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 50, 0));
                Ui.WaitUntil(() => Ui.Device(applet, 1).CurrentPosition == 0.5);
                Ui.Call(pad, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 5000, 0));
                Ui.WaitUntil(() => Ui.Device(applet, 1).CurrentPosition == -5);
                Assert.False(Ui.Device(applet, 0).IsTracking());

                // A second left click ends tracking, as TK0 takes the stub from 46 to the ready
                // state 35. The right click then saves P1 with X at 0 and Y at -5.
                Ui.Call(pad, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                Ui.WaitUntil(() => Ui.Device(applet, 1).IsReady());
                Ui.Call(pad, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 100, 100, 0));
                Ui.WaitUntil(() => last().EndsWith("P1 (0; -5) position saved"));
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void DiagnosticsSendsCommandsAndFilesWithPollingPaused()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_DIAG");
                TabControl tabs = Ui.Get<TabControl>(applet, "tabControl");
                tabs.SelectedTab = Ui.Get<TabPage>(applet, "tabPageDiagnostics");
                // Showing the Diagnostics tab pauses polling, so polling sends no commands between
                // the ones typed here.
                Ui.WaitUntil(() => !Ui.Get<bool>(Ui.Device(applet, 0), "m_pollingFlag"));
                TextBox command = Ui.Get<TextBox>(applet, "textBoxCommand");
                RichTextBox response = Ui.Get<RichTextBox>(applet, "richTextBoxResponse");
                ListBox history = Ui.Get<ListBox>(applet, "listBoxCommandHistory");

                command.Text = "1TP?";
                Ui.Get<Button>(applet, "buttonSendX").PerformClick();
                // The stub answers a query with its prefix and value, with trailing zeros dropped,
                // so an unhomed axis at 0 gives 1TP0; the applet shows the answer after X<<.
                Assert.Contains("X<<1TP0", response.Text);
                command.Text = "1VE";
                // Enter in the command box sends the command just as the X button does, and each
                // command sent is kept in the history as axis:command.
                Ui.Call(command, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Contains("X<<1VE CONEX-CC 2.0.1", response.Text);
                Assert.Equal(new[] { "X:1TP?", "X:1VE" }, history.Items.Cast<string>());
                history.SelectedIndex = 0;
                Ui.Call(applet, "listBoxCommandHistory_Click", history, EventArgs.Empty);
                Assert.Equal("1TP?", command.Text);

                // The file mixes a set (1VA3, which gets no answer), a query answered with 1VA3,
                // an unknown command (ZZ, error A) and TE, which reads and clears that error as
                // 1TEA. In state 0A nothing is moving, so the stub accepts VA 3. Reading the four
                // lines takes at least 300 ms in all.
                string file = Path.GetTempFileName();
                File.WriteAllText(file, "1VA3\n1VA?\n1ZZ\n1TE");
                DateTime start = DateTime.Now;
                Ui.Call(applet, "ReadCommandFile", file, Ui.Device(applet, 0));
                Assert.True(DateTime.Now - start >= TimeSpan.FromMilliseconds(300));
                Assert.Contains("X<<1VA3 command sent", response.Text);
                // Removing \r and appending \n lets the answer line to 1VA? match wherever it
                // falls in the text.
                Assert.Contains("X<<1VA3\n", response.Text.Replace("\r", "") + "\n");
                Assert.Contains("X<<1TEA", response.Text);

                tabs.SelectedTab = Ui.Get<TabPage>(applet, "tabPageMainX");
                // Going back to Main X resumes polling.
                Ui.WaitUntil(() => Ui.Get<bool>(Ui.Device(applet, 0), "m_pollingFlag"));
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void ConfigurationSaveAppliesTheEditedSettings()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_CONF");
                XmlViewer.XmlGrid grid = Ui.Get<XmlViewer.XmlGrid>(applet, "m_xmlGridsetup");
                XmlViewer.XmlGridNode root = grid.XmlGridDocument.RootNode;
                // The grid's root node exposes the settings as component properties, which are set
                // here as strings.
                object information = System.ComponentModel.TypeDescriptor.GetProperties(root)["InstrumentInformation"].GetValue(root);
                System.ComponentModel.TypeDescriptor.GetProperties(information)["PollingInterval"].SetValue(information, "250");
                System.ComponentModel.TypeDescriptor.GetProperties(information)["NbDigits"].SetValue(information, "2");
                Ui.Select(applet, "tabPageSetUp");
                Ui.Find<Button>(applet, "buttonSetupSave").PerformClick();
                // Save applies the new values to the device and writes them into the key's
                // settings file; the status line ends with a space.
                Assert.Equal(250, Ui.Device(applet, 0).PollingInterval);
                Assert.Equal(2, Ui.Device(applet, 0).NbDigits);
                Assert.Contains("<PollingInterval>250</PollingInterval>", File.ReadAllText(Ui.SettingsFile("A_CONF")));
                Assert.EndsWith("Configuration saved. ", Ui.Get<ListBox>(applet, "listBoxStatus").Items.Cast<string>().Last());
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void StatusListClearsAndItsMenuHidesAndShowsIt()
        {
            Ui.Run(() =>
            {
                CONEXCCApplet applet = Ui.Open("A_STATUS");
                ListBox status = Ui.Get<ListBox>(applet, "listBoxStatus");
                applet.InsertTextInStatusListBox("line");
                Ui.Find<Button>(applet, "buttonClearListBox").PerformClick();
                Assert.Empty(status.Items);

                int height = applet.Height;
                ToolStripMenuItem box = Ui.Get<ToolStripMenuItem>(applet, "MenuItemHideStatusBox");
                box.PerformClick();
                Assert.False(applet.StatusBoxStatus());
                // Hiding the status box shrinks the window by exactly the list's height, and
                // showing it again gives that height back.
                Assert.Equal(height - status.Height, applet.Height);
                box.PerformClick();
                Assert.True(applet.StatusBoxStatus());
                ToolStripMenuItem bar = Ui.Get<ToolStripMenuItem>(applet, "MenuItemHideStatusBar");
                bar.PerformClick();
                Assert.False(applet.StatusBarStatus());
                // The status bar is hidden and then shown, so the window ends at its starting
                // height.
                bar.PerformClick();
                Assert.Equal(height, applet.Height);
                Ui.Shut(applet);
            });
        }
    }
}

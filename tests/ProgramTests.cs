/*
 * Tests the launcher window, the INI file reader and the shipped XML settings, with each body run
 * through Ui.Run on the shared test thread. The launcher test first writes an INI file that names
 * the saved keys and deletes the settings file for the key pair. It then drives discovery, the key
 * swap and the launch, and checks the list, the axis labels, the applet caption, the keys written
 * back to the INI file and the new log file. The INI test edits a temporary file, saves it and
 * reloads it to prove the edits persisted.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LaunchAppletEXE;
using Pelrevan.CONEXCC;
using XmlViewer;
using Xunit;

namespace Pelrevan.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void DiscoverTicksTheSavedKeysSwapsAndLaunchesTheApplet()
        {
            Ui.Run(() =>
            {
                Ui.UseInstruments("L_B", "L_A", "L_C");
                string ini = Path.Combine(Ui.Root, "Config", "Pelrevan.CONEXCC.Configuration.ini");
                // Only InstrumentKey1 holds a value, so after discovery L_B is the one ticked
                // item; the empty InstrumentKey2 ticks nothing.
                File.WriteAllText(ini, "[CONEXCC Applet]\nInstrumentKey1=L_B\nInstrumentKey2=\nLog=1\n");
                File.Delete(Ui.SettingsFile("L_B_L_A"));
                LaunchApplet launcher = new LaunchApplet();
                launcher.Show();

                Ui.Find<Button>(launcher, "buttonDiscover").PerformClick();
                CheckedListBox list = Ui.Find<CheckedListBox>(launcher, "DiscoveredInstrumentList");
                Assert.Equal(new[] { "L_A", "L_B", "L_C" }, list.Items.Cast<string>());
                Assert.Equal(new[] { "L_B" }, list.CheckedItems.Cast<string>());

                list.SetItemChecked(0, true);
                list.SelectedIndex = 0;
                Label x = Ui.Find<Label>(launcher, "labelInstrumentKeyX");
                Assert.True(x.Visible);
                Assert.Equal("X = L_A", x.Text);
                // Before the swap X is L_A; after it X is L_B and Y is L_A, and that order is what
                // the caption, the INI keys and the log name below expect.
                Ui.Find<Button>(launcher, "buttonSwitchInstrumentKeys").PerformClick();
                Assert.Equal("X = L_B", x.Text);
                Assert.Equal("Y = L_A", Ui.Find<Label>(launcher, "labelInstrumentKeyY").Text);

                Ui.Find<Button>(launcher, "buttonlaunch").PerformClick();
                // The launched applet is the newest open form, so the last CONEXCCApplet in the
                // list is taken.
                CONEXCCApplet applet = Application.OpenForms.OfType<CONEXCCApplet>().Last();
                Assert.Equal("L_B_L_A CONEX-CC 2.0.1", applet.Text);
                Assert.False(launcher.Visible);
                Assert.Contains("InstrumentKey1=L_B", File.ReadAllText(ini));
                Assert.Contains("InstrumentKey2=L_A", File.ReadAllText(ini));
                Assert.Contains("Log initialized", File.ReadAllText(Path.Combine(Ui.Root, "Log", "ConexCC_L_B_L_A.log")));
                // The applet is disposed rather than closed, because closing it would end the test
                // process.
                Ui.Shut(applet);
            });
        }

        [Fact]
        public void IniFileReadsKeysAndSavesThemBack()
        {
            Ui.Run(() =>
            {
                string path = Path.GetTempFileName();
                // The comment line, the spaces around '=' and the second section check that
                // parsing skips comments, trims values and keeps sections apart.
                File.WriteAllText(path, "; comment\n[CONEXCC Applet]\nInstrumentKey1 = A\nLog=1\n[Other]\nKey=V\n");
                IniFile ini = new IniFile();
                ini.Load(path);
                Assert.Equal("A", ini.GetKeyValue("CONEXCC Applet", "InstrumentKey1"));
                // A key that is absent from its section reads as an empty string, not null.
                Assert.Equal(string.Empty, ini.GetKeyValue("CONEXCC Applet", "InstrumentKey2"));
                // AddSection, called on a section that already exists, must give back that
                // section, because the reload reads InstrumentKey2 from it.
                ini.AddSection("CONEXCC Applet").AddKey("InstrumentKey2").Value = "B";
                // SetKeyValue creates both the missing section and the missing key.
                ini.SetKeyValue("New", "K", "1");
                ini.RemoveSection("Other");
                ini.Save(path);

                IniFile again = new IniFile();
                again.Load(path);
                Assert.Equal("B", again.GetKeyValue("CONEXCC Applet", "InstrumentKey2"));
                Assert.Equal("1", again.GetKeyValue("New", "K"));
                // After RemoveSection, keys of the removed section read back as empty.
                Assert.Equal(string.Empty, again.GetKeyValue("Other", "Key"));
            });
        }

        [Fact]
        public void TheShippedSettingsPassTheirSchemaAndAreRead()
        {
            Ui.Run(() =>
            {
                string path = Path.Combine(Ui.Root, "Config", "Pelrevan.CONEXCC.Configuration.xml");
                // The XmlGridDocument constructor validates against the schema and throws on
                // failure, so reaching the root name proves the shipped file passes its schema.
                Assert.Equal("PelrevanCONEXCCConfiguration", new XmlGridDocument(path).RootNode.XmlNode.Name);
                ConfigurationManager manager = ConfigurationManager.GetInstance();
                manager.loadConfiguration(path);
                Assert.Equal(100, manager.Config.InstrumentInformation.PollingInterval);
                Assert.Equal(XSD.Instrument.Instrument2, manager.Config.Models.InstrumentInfo.YAxis);
                Assert.Equal(string.Empty, manager.Config.MemorizedPositionRollingBuffer.Positions);
                // The mouse settings are converted from the schema-generated types to the toolbox
                // types; a button that is not given in the file stays unspecified rather than
                // getting a default.
                Pelrevan.CONEXCC.AppletToolBox.MouseConfiguration mouse = manager.ConvertMouseConfiguration(manager.Config.MouseConfiguration);
                Assert.Equal(Pelrevan.CONEXCC.AppletToolBox.MouseParametersMouseButton.Right, mouse.MemorizeCurrentPosition.MouseButton);
                Assert.False(mouse.EnterPositionJoystick.MouseButtonSpecified);
            });
        }
    }
}

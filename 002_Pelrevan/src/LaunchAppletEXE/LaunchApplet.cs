/*
 * Lets the user pick up to two discovered instruments and starts a CONEXCCApplet for them. The
 * constructor loads the ini file from the Config folder under the executable's parent folder, and
 * reads the last used instrument keys and the log flag. Discover fills the checklist from VCPWrap
 * and checks those keys again. Checking items rebuilds m_selectedDevices and
 * m_selectedDevicesCounter, which the switch and launch buttons then read. Launch passes the keys
 * to the applet, writes them back to the ini file and hides this form. Closing either form ends
 * the process.
 */
#region using

using System;
using System.Windows.Forms;
using Pelrevan.Communication.VCP;
using Config = CONEXCC.StandAlone.Properties;

#endregion using

namespace LaunchAppletEXE
{
	public partial class LaunchApplet : Form
	{

        /// <summary>
        /// At most this many checked instruments can be launched together; the first is X and the
        /// second is Y.
        /// </summary>
        const int NB_DEVICES = 2;
        /// <summary>
        /// Three slots in the parallel arrays m_paramName and m_paramValue passed to StartApplet:
        /// index 0 holds the first key, index 1 the second key and index 2 the caption.
        /// </summary>
        const int NB_PARAMETERS = 3;
        string[] m_paramName;
        string[] m_paramValue;

        // Set here too, so that a missing ini file leaves two empty keys rather than no selection.
        string[] m_selectedDevices = { string.Empty, string.Empty };
        /// <summary>
        /// Number of checked items, which can exceed NB_DEVICES; buttonlaunch_Click rejects any
        /// count above two.
        /// </summary>
        int m_selectedDevicesCounter;

        // Configuration file configuration
        const string INI_FILE_NAME = "Pelrevan.CONEXCC.Configuration.ini";
      
        // Ini Variable
        const string SECTION_NAME = "CONEXCC Applet";
        /// <summary>
        /// Ini keys that keep the last launched instrument pair between runs.
        /// </summary>
        const string KEY1 = "InstrumentKey1";
        const string KEY2 = "InstrumentKey2";
        const string KEY_LOG = "Log";

        /// <summary>
        /// Raw text of the Log key; decode_Log_Key turns it into m_logEnabled.
        /// </summary>
        string m_IniLine;
        Boolean m_logEnabled;

        // ini file
        Pelrevan.CONEXCC.IniFile m_iniConfigFile;

		#region Constructor
		public LaunchApplet()
		{
			// Designer controls must exist before anything below touches them.
			InitializeComponent();

            m_paramName = new string[NB_PARAMETERS];
            m_paramValue = new string[NB_PARAMETERS];
            for (int ii = 0; ii < NB_PARAMETERS; ii++)
            {
                m_paramName[ii] = string.Empty;
                m_paramValue[ii] = string.Empty;
            }

            // Attached ini file and initalize connection and value
          
            try
            {
                // The IniFile object is created before any step that can throw, so later handlers
                // have an object to call even if loading fails.
                m_iniConfigFile = new Pelrevan.CONEXCC.IniFile();

                // The root is the parent of the executable's folder, so an exe in Root\Bin reads
                // Root\Config\Pelrevan.CONEXCC.Configuration.ini.
                m_strAssemblyPath = System.IO.Directory.GetParent(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)).FullName;
                m_configurationINIPath = @"\Config\";
                m_configurationINIFullPath = m_strAssemblyPath + m_configurationINIPath + INI_FILE_NAME;

                // The file must be loaded before the keys are read; if it throws, the catch shows
                // the message and m_selectedDevices keeps its two empty initial entries.
                ReadInitializationFile();
     
                m_selectedDevicesCounter = 0;
          
                m_selectedDevices = new string[NB_DEVICES];
                m_selectedDevices[0] = m_iniConfigFile.GetKeyValue(SECTION_NAME, KEY1);
                m_selectedDevices[1] = m_iniConfigFile.GetKeyValue(SECTION_NAME, KEY2);

                m_IniLine = m_iniConfigFile.GetKeyValue(SECTION_NAME, KEY_LOG);
                // A non-numeric Log value makes Convert.ToInt32 throw here, which ends up in the
                // same message box and leaves logging off.
                m_logEnabled = decode_Log_Key(m_IniLine);
           
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
		}
		#endregion
          
        /// <summary>
        /// Add instruments to the List
        /// </summary>
        /// <param name="instrumentList"></param>
        private void Loadlabel(string[] instrumentList)
        {
            // VCPWrap results may come from another thread; Invoke runs Updatelabel on the label's
            // UI thread and waits for it to finish.
            if (labelInstrumentsNumber.InvokeRequired)
            {
                LabelViewUpdate objDel = new LabelViewUpdate(Updatelabel);
                labelInstrumentsNumber.Invoke(objDel, new object[] { instrumentList });
            }
            else
            {
                UpdateInstruments(instrumentList);
            }
        }

		/// <summary>
        /// Update the number of instruments
        /// </summary>
        /// <param name="instrumentList"></param>
        private void UpdateInstruments(string[] instrumentList)
        {
            int instrumentCounter = 0;
            // Null or empty names are skipped and not counted, so with {"A", "", "B"} two items
            // are added and the label shows 2.
            foreach (string instrumentName in instrumentList)
            {
                if (!String.IsNullOrEmpty(instrumentName))
                {
                    DiscoveredInstrumentList.Items.Add(instrumentName);
                    instrumentCounter++;
                }
            }
            
			labelInstrumentsNumber.Text = Convert.ToString(instrumentCounter);
        }

        /// <summary>
        /// Called through Invoke on the UI thread; it fills the list and the count exactly as
        /// UpdateInstruments does.
        /// </summary>
        private void Updatelabel(string[] instrumentList)
        {
            int instrumentCounter = 0;
            foreach (string instrumentName in instrumentList)
            {
                if (!String.IsNullOrEmpty(instrumentName))
                {
                    DiscoveredInstrumentList.Items.Add(instrumentName);
                    instrumentCounter++;
                }
            }
            
			labelInstrumentsNumber.Text = Convert.ToString(instrumentCounter);
        }
        
        #region Button Event

        #region Launch
		private void buttonlaunch_Click(object sender, EventArgs e)
		{
			try
			{
				// Three outcomes follow: no checked item gives an error, one or two checked items
				// launch the applet, and more than two gives an error.
				if (DiscoveredInstrumentList.Items.Count > 0)
				{
                    if (m_selectedDevicesCounter == 0)
                    {
						MessageBox.Show(Config.Resources.Error_SelectInstrument, Config.Resources.Title);
					}
                    else if (m_selectedDevicesCounter <= NB_DEVICES)
					{
						Pelrevan.CONEXCC.CONEXCCApplet cs = new Pelrevan.CONEXCC.CONEXCCApplet();

						cs.FormClosing += new FormClosingEventHandler(cs_FormClosing);

						// Each key goes in with the same name "InstrumentKey", so the applet tells
						// the first key from the second only by array position.
						m_paramName[0] = "InstrumentKey";
						m_paramValue[0] = m_selectedDevices[0];

						//Modify the configuration to be saved
						m_iniConfigFile.AddSection(SECTION_NAME).AddKey(KEY1).Value = m_paramValue[0];

                        //Manage when 2 Keys are  selected
                        if (m_selectedDevicesCounter == NB_DEVICES)
                        {
                            m_paramName[1] = "InstrumentKey";
                            m_paramValue[1] = m_selectedDevices[1];

                            // Second parameter
                            m_iniConfigFile.AddSection(SECTION_NAME).AddKey(KEY2).Value = m_paramValue[1];
                        }

                        //Manage Caption
                        m_paramName[2] = "Caption";
                        if(m_selectedDevicesCounter == NB_DEVICES)
                        {
                            // With keys "A" and "B" the caption becomes "A_B"; with a single key
                            // it is just "A".
                            m_paramValue[2] = string.Format("{0}_{1}", m_paramValue[0], m_paramValue[1]);
                        }
						else
						{
							m_paramValue[2] = m_paramValue[0];
						}

                       // Each call saves the whole ini file, so the file is written twice; KEY2 is
                       // written with whatever m_paramValue[1] currently holds.
                       SaveNewConfiguration(SECTION_NAME, KEY1, m_paramValue[0]);
                       SaveNewConfiguration(SECTION_NAME, KEY2, m_paramValue[1]);

                        //Launch Applet instance
                        cs.StartApplet(m_paramName, m_paramValue);
                        // Logging is switched on or off only after StartApplet has received its
                        // parameters.
                        cs.EnableLog(m_logEnabled);
                        cs.Show();

                        // Hide the first form
                        this.Hide();
					}
                    else
                    {
                        MessageBox.Show(Config.Resources.Error_MultipleInstrumentSelected, Config.Resources.Title);
                    }
				}
				else
				{
					MessageBox.Show(Config.Resources.Error_NoDevices, Config.Resources.Title);
				}
			}
			catch (ArgumentOutOfRangeException ex)
			{
				// This catch comes before SystemException because ArgumentOutOfRangeException
				// derives from it; both show the same message.
				MessageBox.Show(Config.Resources.Error_AppletLaunch + ex.Message, Config.Resources.Title);
			}
			catch (SystemException ex)
			{
				MessageBox.Show(Config.Resources.Error_AppletLaunch + ex.Message, Config.Resources.Title);
			}
        }
        #endregion

        #region SwitchKeyInstrument
        private void buttonSwitchInstrumentKeys_Click(object sender, EventArgs e)
        {
           
                string key1;
                string key2;

                // Swapping needs two keys; afterwards the new order decides which instrument is X
                // and which is Y at launch.
                if (m_selectedDevicesCounter > 1)
                {

                    key1 = m_selectedDevices[0];
                    key2 = m_selectedDevices[1];

                    m_selectedDevices[0] = key2;
                    m_selectedDevices[1] = key1;

                    UpdateSwitchKeyGroup();
                }
            
        }
        #endregion

        #region UpdateInstrument
        private void UpdateSwitchKeyGroup()
        {
            // The X and Y labels and the switch button are shown only when at least two items are
            // checked.
            if (m_selectedDevicesCounter >= 2)
            {
                labelInstrumentKeyX.Visible = true;
                labelInstrumentKeyY.Visible = true;

                buttonSwitchInstrumentKeys.Visible = true;
            }
            else
            {
                labelInstrumentKeyX.Visible = false;
                labelInstrumentKeyY.Visible = false;

                buttonSwitchInstrumentKeys.Visible = false;
            }

            
            // The text is refreshed even while hidden, so the labels are already correct when they
            // become visible.
            labelInstrumentKeyX.Text = String.Format("X = {0}", m_selectedDevices[0]);
            labelInstrumentKeyY.Text = String.Format("Y = {0}", m_selectedDevices[1]);

            // Update repaints the labels at once so they don't wait for the next paint cycle.
            labelInstrumentKeyX.Update();
            labelInstrumentKeyY.Update();
          
        }
        #endregion
        #endregion

        private void DiscoveredInstrumentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int ii = 0;
            // Both keys are cleared first, so unchecking an item leaves an empty slot rather than
            // a stale key.
            m_selectedDevices[0] = string.Empty;
            m_selectedDevices[1] = string.Empty;
           
            // Keys are taken in list order, so checking again undoes any earlier swap; with three
            // items checked only the first two are kept and the counter becomes 3.
            for (int i = 0; i <= (DiscoveredInstrumentList.Items.Count - 1); i++)
            {
                if (DiscoveredInstrumentList.GetItemCheckState(i) == CheckState.Checked)
                {
                    if (ii < NB_DEVICES)
                    {
                        m_selectedDevices[ii] = DiscoveredInstrumentList.Items[i].ToString();
                        
                    }
                    ii++;
                }
            }
            m_selectedDevicesCounter = ii;

            UpdateSwitchKeyGroup();
        }

        #region close event
        /// <summary>
        /// Closing the applet also closes this hidden launcher and ends the process with exit code
        /// 0.
        /// </summary>
        void cs_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Close();
            Environment.Exit(0);
        }

        private void buttonDiscover_Click(object sender, EventArgs e)
        {
            // Discover Instruments from DLL and Display
            try
            {
                // The list is cleared first so that repeated Discover clicks don't pile up
                // duplicate entries.
                DiscoveredInstrumentList.Items.Clear();
                Loadlabel(VCPWrap.GetInstruments());
                DiscoveredInstrumentList.SelectionMode = SelectionMode.One;
                // Sorting happens after the items are added, so the indexes found below refer to
                // the sorted order.
                DiscoveredInstrumentList.Sorted = true;

                // Handle the new index for the new Instrument list
                int index = -1;

                // Initialize the current selected instrument
                string key1 = m_selectedDevices[0];
                string key2 = m_selectedDevices[1];

                // Initialize the number of selected Instrument
                m_selectedDevicesCounter = 0;

                // Check the existance of key 1in the liste
                index = DiscoveredInstrumentList.Items.IndexOf(key1);
                // SetItemChecked doesn't go through SelectedIndexChanged, so the counter is kept
                // in step by hand here.
                if (index != -1)
                {
                    DiscoveredInstrumentList.SetItemChecked(index, true);
                    m_selectedDevicesCounter++;
                }

                // Check if there is a second key
                if(!string.IsNullOrEmpty(m_selectedDevices[1]))
                {
                    index = DiscoveredInstrumentList.Items.IndexOf(key2);
                    if (index != -1)
                    {
                        DiscoveredInstrumentList.SetItemChecked(index, true);
                        m_selectedDevicesCounter++;
                    }
                }

                UpdateSwitchKeyGroup();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion close event

        #region Ini File part


        private void LaunchApplet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the whole process, including a running applet form, when this launcher is
            // closed.
            Environment.Exit(0);
        }

        /// <summary>
        /// In this function we convert Logkey from String to boolean
        /// </summary>
        /// <param name="LogKey"></param>
        /// <returns></returns>
        private Boolean decode_Log_Key(string LogKey)
        {
            // "" or null gives false, "0" gives false, and "1" or "-5" give true; non-numeric text
            // throws a FormatException to the caller.
            Boolean rc = false;
            if (!String.IsNullOrEmpty(LogKey))
            {
                int iTmp = Convert.ToInt32(LogKey);
                if (iTmp != 0)
                {
                    rc = true;
                }
            }
            return rc;
        }

        private void ReadInitializationFile()
        {
            // Loads into m_iniConfigFile and doesn't read any keys; the constructor reads them
            // afterwards.
            m_iniConfigFile.Load(m_configurationINIFullPath);
        }

        private void SaveNewConfiguration(string sectionName, string keyName, string strValue)
        {
            // Sets the value in memory and then writes the whole file back to the same path it was
            // read from.
            m_iniConfigFile.SetKeyValue(sectionName, keyName, strValue);
            m_iniConfigFile.Save(m_configurationINIFullPath);
        }

        private void DeleteSection(string sectionName)
        {
            // Removes the section in memory only; nothing is saved here.
            m_iniConfigFile.RemoveSection(sectionName);
        }
        #endregion Ini File Part

    }
}

/*
 * Fills a combo box with COM port names and records the user's choice. The caller constructs the
 * form, calls initialise with the names and a prompt, shows it, and then reads m_strCOMPortName.
 * Choosing an entry stores that entry with everything from its first colon onward removed. The OK
 * button closes the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace Pelrevan.CONEXCC.AppletToolBox
{
    /// <summary>
    /// This form is used by the communication setting dialogs to allow
    /// CONEX COM port selection
    /// </summary>
    public class CONEXSelection : System.Windows.Forms.Form
    {
        #region Local members

        /// <summary>
        /// Dynamic reservation of COMM port names
        /// </summary>
        public String[] m_strCOMPortNameArray;

        /// <summary>
        /// COM port name selected
        /// </summary>
        public String m_strCOMPortName;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CONEXSelection()
        {
            InitializeComponent();
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Initialise CONEX selection
        /// </summary>
        /// <param name="strArray">COM port names array</param>
        /// <param name="strMessage">Message at form title</param>
        public void initialise(String[] strArray, String strMessage)
        {
            m_strCOMPortNameArray = strArray;
            labelMessage.Text = strMessage;
            if (m_strCOMPortNameArray != null)
            {
                // The loop ends at the first null entry, so names after a null are never listed.
                // Empty strings are skipped but do not end the loop.
                for (int i = 0; (i < m_strCOMPortNameArray.GetLength(0)) && (m_strCOMPortNameArray[i] != null); i++)
                {
                    if (m_strCOMPortNameArray[i] != null && m_strCOMPortNameArray[i].Length > 0)
                    {
                        comboBoxDevices.Items.Add(m_strCOMPortNameArray[i]);
                    }
                }
                // With no usable names, nothing is selected, and m_strCOMPortName keeps whatever
                // value it had, null on a fresh form.
                if (comboBoxDevices.Items.Count > 0)
                {
                    // Setting SelectedIndex to 0 raises SelectedIndexChanged, so m_strCOMPortName
                    // already holds the first port before the user touches the list.
                    comboBoxDevices.SelectedIndex = 0;
                }
            }

        }
        #endregion

        #region COM port selection
        /// <summary>
        /// CONEX device selection event management
        /// </summary>
        private void comboBoxDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int item = comboBoxDevices.SelectedIndex;

            Object selecteFiletItem = comboBoxDevices.Items[item];
            m_strCOMPortName = selecteFiletItem.ToString();
            if (m_strCOMPortName.Length > 0)
            {
                // For example, "COM3: stage" gives pos 4, and Remove(4) leaves "COM3". A name
                // without a colon gives -1 and is kept whole.
                int pos = m_strCOMPortName.IndexOf(":");
                // A colon at index 0 is not treated as a separator, so the text is kept unchanged
                // rather than becoming an empty name.
                if (pos > 0)
                {
                    m_strCOMPortName = m_strCOMPortName.Remove(pos);
                }
            }

        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxDevices = new System.Windows.Forms.ComboBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxDevices
            // 
            this.comboBoxDevices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxDevices.FormattingEnabled = true;
            this.comboBoxDevices.Location = new System.Drawing.Point(28, 30);
            this.comboBoxDevices.Name = "comboBoxDevices";
            this.comboBoxDevices.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxDevices.Size = new System.Drawing.Size(376, 21);
            this.comboBoxDevices.TabIndex = 0;
            this.comboBoxDevices.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevices_SelectedIndexChanged);
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(28, 14);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(81, 13);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = "Select a device";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(324, 62);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 22);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // CONEXSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 96);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboBoxDevices);
            this.Name = "CONEXSelection";
            this.Text = "CONEXSelection";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private IContainer components;
        private ComboBox comboBoxDevices;
        private Label labelMessage;
        private Button buttonOK;
    }
}

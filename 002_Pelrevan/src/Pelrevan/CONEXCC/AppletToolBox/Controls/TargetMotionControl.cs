/*
 * A small WinForms control for typing a numeric target position and sending it to a moveable
 * device as an absolute move. Keystrokes are filtered as they are typed. Each text change enables
 * the "Go to" button only for non-blank text and raises TargetChanged. A click parses the text,
 * calls MoveAbsolute on Device if one is set, and only then raises CommandSent. Parse or device
 * exceptions are swallowed, so a failed move raises nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Pelrevan.CONEXCC.AppletFormInterface;

namespace Pelrevan.CONEXCC.AppletToolBox.Controls
{
	public class TargetMotionControl : UserControl
	{
		private System.ComponentModel.IContainer components = null;

        private EventHandler targetChanged;

        private EventHandler commandSent;

		// -------------
		// Public
		// -------------

        [DefaultValue("1")]
        public string Number
        {
            // The getter drops the first character, so a label reading "#12" yields "12"; the
            // setter puts the "#" back.
            get { return labelTarget1.Text.Substring(1); }
            set { labelTarget1.Text = "#" + value; }
        }

		public IMoveableDeviceInterface Device { get; set; }

        public string Target
        {
            get { return textBoxTMotion1.Text; }
        }

        public event EventHandler TargetChanged
        {
            add { targetChanged += value; }
            remove { targetChanged -= value; }
        }

        public event EventHandler CommandSent
        {
            add { commandSent += value; }
            remove { commandSent -= value; }
        }

        public TargetMotionControl()
        {
            InitializeComponent();
        }

		public void SetDefaultValues()
		{
            textBoxTMotion1.Text = string.Empty;
		}

		private void NumericTextbox(object sender, System.Windows.Forms.KeyPressEventArgs e, bool allowDecimal)
		{
			if (allowDecimal)
			{
				// Decimal point is a locale sensitive character
				string pointStr = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar.ToString() != pointStr) && (e.KeyChar != '-'))
				{
					e.Handled = true;
				}
				// A second separator is rejected, e.g. typing "." into "1.5" under an en-US
				// culture.
				if ((e.KeyChar.ToString() == pointStr) && ((sender as TextBox).Text.IndexOf(pointStr) > -1))
				{
					e.Handled = true;
				}
			}
			else
			{	// regular numeric textbox
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '-'))
				{
					e.Handled = true;
				}
			}
		}

		private void textBoxTMotion1_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty, so "  " keeps the button disabled.
			if (textBoxTMotion1.Text.Trim() == "")
			{
				buttonTIncrement.Enabled = false;
			}
			else
			{
				buttonTIncrement.Enabled = true;
			}

            // send value transfer
            if (targetChanged != null)
                targetChanged(sender, e);
		}

		private void textBoxTMotion1_KeyPress(object sender, KeyPressEventArgs e)
		{
			NumericTextbox(sender, e, true);
		}

		private void buttonTIncrement_Click(object sender, EventArgs e)
		{
            try
            {
                if (Device != null)
                {
                    // Parsing uses the current culture, matching the separator the key filter
                    // accepts; under de-DE "1,5" becomes 1.5.
                    Device.MoveAbsolute(Convert.ToDouble(Target, NumberFormatInfo.CurrentInfo));

                    // send value transfer
                    if (commandSent != null)
                        commandSent(sender, e);
                }
            }
            catch
            {
                ;
            }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.textBoxTMotion1 = new System.Windows.Forms.TextBox();
			this.labelTarget1 = new System.Windows.Forms.Label();
			this.buttonTIncrement = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBoxTMotion1
			// 
			this.textBoxTMotion1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTMotion1.Location = new System.Drawing.Point(23, 2);
			this.textBoxTMotion1.Name = "textBoxTMotion1";
			this.textBoxTMotion1.Size = new System.Drawing.Size(58, 22);
			this.textBoxTMotion1.TabIndex = 14;
			this.textBoxTMotion1.TextChanged += new System.EventHandler(this.textBoxTMotion1_TextChanged);
			this.textBoxTMotion1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxTMotion1_KeyPress);
			// 
			// labelTarget1
			// 
			this.labelTarget1.AutoSize = true;
			this.labelTarget1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTarget1.Location = new System.Drawing.Point(1, 5);
			this.labelTarget1.Name = "labelTarget1";
			this.labelTarget1.Size = new System.Drawing.Size(22, 16);
			this.labelTarget1.TabIndex = 13;
			this.labelTarget1.Text = "#1";
			// 
			// buttonTIncrement
			// 
			this.buttonTIncrement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonTIncrement.Enabled = false;
			this.buttonTIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonTIncrement.Location = new System.Drawing.Point(23, 28);
			this.buttonTIncrement.Name = "buttonTIncrement";
			this.buttonTIncrement.Size = new System.Drawing.Size(58, 23);
			this.buttonTIncrement.TabIndex = 15;
			this.buttonTIncrement.Text = "Go to";
			this.buttonTIncrement.UseVisualStyleBackColor = true;
			this.buttonTIncrement.Click += new System.EventHandler(this.buttonTIncrement_Click);
			// 
			// TargetMotionControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.textBoxTMotion1);
			this.Controls.Add(this.labelTarget1);
			this.Controls.Add(this.buttonTIncrement);
			this.Name = "TargetMotionControl";
			this.Size = new System.Drawing.Size(82, 53);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		/// <summary>
		/// The text box holds Target, the label shows "#" plus Number, and the button starts the
		/// move.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxTMotion1;
		private System.Windows.Forms.Label labelTarget1;
		private System.Windows.Forms.Button buttonTIncrement;
	}
}

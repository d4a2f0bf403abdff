/*
 * Moves a device by a typed step, in either direction, through relative moves. KeyPress filtering
 * limits the step box to digits, '-' and the current culture's decimal separator. TextChanged
 * enables both arrow buttons only while the box holds text. Each click parses the step and calls
 * MoveRelative on Device, which the owner sets. Number sets the "#" caption shown beside the box.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Pelrevan.CONEXCC.AppletFormInterface;

namespace Pelrevan.CONEXCC.AppletToolBox.Controls
{
	/// <summary>
	/// Summary description for IncrementalMotionControl.
	/// </summary>
	public class IncrementalMotionControl : UserControl
	{
		private System.Windows.Forms.Button buttonDecrement1;
		private System.Windows.Forms.Button buttonIncrement1;
		private System.Windows.Forms.TextBox textBoxIMotion1;
		private System.Windows.Forms.Label labelIncremental1;

		/// <summary>
		/// The default "1" matches the "#1" caption that InitializeComponent gives the label, so
		/// the designer writes Number only when it differs, as the group control does with "2".
		/// </summary>
		[System.ComponentModel.DefaultValue("1")]
		public string Number
		{
			get
			{
				// The setter always puts "#" in front, so Substring(1) gives back the bare value:
				// a label of "#2" returns "2".
				return this.labelIncremental1.Text.Substring(1);
			}
			set
			{
				labelIncremental1.Text = "#" + value;
			}
		}

		#region Device Property
		/// <summary>
		/// Stays null until the owner sets it, and both click handlers do nothing while it is null.
		/// </summary>
		public IMoveableDeviceInterface Device
		{
			get;
			set;
		}
		#endregion

		public IncrementalMotionControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void SetDefaultValues()
		{
			// Clearing a box that has text raises TextChanged, and that handler disables both
			// buttons.
			this.textBoxIMotion1.Text = "";
		}

		/// <summary>
		/// Setting e.Handled drops the key before it reaches the box. Control keys such as
		/// backspace always pass. The '-' check does not look at position or count, so text like
		/// "1-2" can be typed, and the click handlers then reject it at TryParse.
		/// </summary>
		private void NumericTextbox(object sender, System.Windows.Forms.KeyPressEventArgs e, bool allowDecimal)
		{
			if (allowDecimal)
			{
				string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
				{
					if (e.KeyChar.ToString() != decimalSeparator && e.KeyChar != '-')
						e.Handled = true;
				}
				//Allow only one decimal point
				if (e.KeyChar.ToString() == decimalSeparator && ((TextBox)sender).Text.IndexOf(decimalSeparator) > -1)
				{
					// A second separator is dropped: with "0.5" already typed and "." as the
					// separator, another "." is ignored.
					e.Handled = true;
				}
			}
			else
			{
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
					e.Handled = true;
			}
		}

		private void textBoxIMotion1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The step may have a fraction, so decimals are allowed.
			NumericTextbox(sender, e, true);
		}

		//If textbox is empty => disable button
		//if textbox is not empty => enable button
		private void textBoxIMotion1_TextChanged(object sender, System.EventArgs e)
		{	
			// Trim makes text that is only whitespace count as empty, so the buttons stay
			// disabled.
			if (this.textBoxIMotion1.Text.Trim() == "")
			{
				this.buttonIncrement1.Enabled = false;
				this.buttonDecrement1.Enabled = false;
			}
			else
			{
				this.buttonIncrement1.Enabled = true;
				this.buttonDecrement1.Enabled = true;
			}
		}

		private void buttonIncrement1_Click(object sender, System.EventArgs e)
		{
			// With no device set, or a step that does not parse (such as "-" alone), the click does
			// nothing. The step is parsed with the current culture, matching the separator the key
			// filter allows.
			double step;
			if (Device != null && double.TryParse(this.textBoxIMotion1.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out step))
			{
				Device.MoveRelative(step);
			}
		}

		private void buttonDecrement1_Click(object sender, System.EventArgs e)
		{
			// The decrement sends the negated step, so "0.5" moves by -0.5. A step that does not
			// parse sends nothing.
			double increment;

			if (Device != null && double.TryParse(this.textBoxIMotion1.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out increment))
			{
				Device.MoveRelative(increment * -1);
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonDecrement1 = new System.Windows.Forms.Button();
			this.buttonIncrement1 = new System.Windows.Forms.Button();
			this.textBoxIMotion1 = new System.Windows.Forms.TextBox();
			this.labelIncremental1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonDecrement1
			// 
			this.buttonDecrement1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonDecrement1.Enabled = false;
			this.buttonDecrement1.Font = new System.Drawing.Font("Wingdings 3", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.buttonDecrement1.Location = new System.Drawing.Point(23, 0);
			this.buttonDecrement1.Name = "buttonDecrement1";
			this.buttonDecrement1.Size = new System.Drawing.Size(27, 23);
			this.buttonDecrement1.TabIndex = 12;
			this.buttonDecrement1.Text = "\uF074";
			this.buttonDecrement1.UseVisualStyleBackColor = true;
			this.buttonDecrement1.Click += new System.EventHandler(this.buttonDecrement1_Click);
			// 
			// buttonIncrement1
			// 
			this.buttonIncrement1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonIncrement1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonIncrement1.Enabled = false;
			this.buttonIncrement1.Font = new System.Drawing.Font("Wingdings 3", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.buttonIncrement1.Location = new System.Drawing.Point(123, 1);
			this.buttonIncrement1.Name = "buttonIncrement1";
			this.buttonIncrement1.Size = new System.Drawing.Size(27, 23);
			this.buttonIncrement1.TabIndex = 11;
			this.buttonIncrement1.Text = "\uF075";
			this.buttonIncrement1.UseVisualStyleBackColor = true;
			this.buttonIncrement1.Click += new System.EventHandler(this.buttonIncrement1_Click);
			// 
			// textBoxIMotion1
			// 
			this.textBoxIMotion1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxIMotion1.Location = new System.Drawing.Point(54, 1);
			this.textBoxIMotion1.Name = "textBoxIMotion1";
			this.textBoxIMotion1.Size = new System.Drawing.Size(65, 22);
			this.textBoxIMotion1.TabIndex = 10;
			this.textBoxIMotion1.TextChanged += new System.EventHandler(this.textBoxIMotion1_TextChanged);
			this.textBoxIMotion1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxIMotion1_KeyPress);
			// 
			// labelIncremental1
			// 
			this.labelIncremental1.AutoSize = true;
			this.labelIncremental1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelIncremental1.Location = new System.Drawing.Point(1, 5);
			this.labelIncremental1.Name = "labelIncremental1";
			this.labelIncremental1.Size = new System.Drawing.Size(22, 16);
			this.labelIncremental1.TabIndex = 9;
			this.labelIncremental1.Text = "#1";
			// 
			// IncrementalMotionControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.buttonDecrement1);
			this.Controls.Add(this.buttonIncrement1);
			this.Controls.Add(this.textBoxIMotion1);
			this.Controls.Add(this.labelIncremental1);
			this.Name = "IncrementalMotionControl";
			this.Size = new System.Drawing.Size(151, 24);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

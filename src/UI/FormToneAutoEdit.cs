/*
 * A fixed-size modal dialog that collects a set of choices over a channel range and hands them
 * back to its caller. The choices are: whether RxTone and TxTone are set, a start and end channel,
 * a step of 0 to 10, a starting entry of DataDefine.toneTable, an increase or decrease direction,
 * and tone and line positions. The constructor builds the controls and hides the tone/line panel
 * for the User and UserZP program kinds. It then fills and preselects the lists from
 * ETPData.Instance.MaxCH and the tone table. Nothing is stored until OK is clicked: buttonOK_Click
 * copies each selection into private fields, and the caller reads them back through read-only
 * properties after ShowDialog returns.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace CylaTo.UI
{
	public class FormToneAutoEdit : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox cbTxToneCode;
		private System.Windows.Forms.CheckBox cbRxToneCode;
		private System.Windows.Forms.ComboBox cbStartChannel;
		private System.Windows.Forms.ComboBox cbEndChannel;
		private System.Windows.Forms.ComboBox cbToneCodeStep;
		private System.Windows.Forms.ComboBox cbStartToneCode;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton rbIncrease;
		private System.Windows.Forms.RadioButton rbDecrease;
        private System.Windows.Forms.ComboBox comboBoxLine;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelToneLine;
        private System.Windows.Forms.ComboBox comboBoxTone;
        private System.Windows.Forms.Label label6;
		#region Private Variable
		/// <summary>
		/// Written only by buttonOK_Click. Until OK is clicked they keep their defaults, false and
		/// 0.
		/// </summary>
		bool _rxTone;
		bool _txTone;
		int _startChannel;
		int _endChannel;
		int _step;
		int _startToneIndex;
        int _tone;
        int _line;
		#endregion

		#region Destructor
		/// <summary>
		/// The container is disposed only when disposing is true, that is, on an explicit Dispose
		/// call rather than from the finalizer. base.Dispose then releases the form and its child
		/// controls.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose ();
				}
			}
			base.Dispose (disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates every control, then applies localized text, sizes and positions from the form's
		/// resource file through ApplyResources, keyed by the string passed to it. Changing one of
		/// those key strings loses that control's resources. SuspendLayout here and the
		/// ResumeLayout and PerformLayout calls at the end hold back layout until all controls are
		/// added.
		/// </summary>
		private void InitializeComponent ()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormToneAutoEdit));
            this.cbTxToneCode = new System.Windows.Forms.CheckBox();
            this.cbRxToneCode = new System.Windows.Forms.CheckBox();
            this.cbStartChannel = new System.Windows.Forms.ComboBox();
            this.cbEndChannel = new System.Windows.Forms.ComboBox();
            this.cbToneCodeStep = new System.Windows.Forms.ComboBox();
            this.cbStartToneCode = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.rbIncrease = new System.Windows.Forms.RadioButton();
            this.rbDecrease = new System.Windows.Forms.RadioButton();
            this.comboBoxLine = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelToneLine = new System.Windows.Forms.Panel();
            this.comboBoxTone = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panelToneLine.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbTxToneCode
            // 
            this.cbTxToneCode.AccessibleDescription = null;
            this.cbTxToneCode.AccessibleName = null;
            resources.ApplyResources(this.cbTxToneCode, "cbTxToneCode");
            this.cbTxToneCode.BackgroundImage = null;
            // Both check boxes start checked, so TxTone and RxTone come back true if OK is clicked
            // without changes.
            this.cbTxToneCode.Checked = true;
            this.cbTxToneCode.CheckState = System.Windows.Forms.CheckState.Checked;
            // A null Font makes the control use its parent's font.
            this.cbTxToneCode.Font = null;
            this.cbTxToneCode.Name = "cbTxToneCode";
            this.cbTxToneCode.UseVisualStyleBackColor = true;
            // The form has KeyPreview on and its own KeyDown handler, so a key pressed here runs
            // FormToneAutoEdit_KeyDown twice. Return clicks OK each time, so a repeat gives the
            // same result.
            this.cbTxToneCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // cbRxToneCode
            // 
            this.cbRxToneCode.AccessibleDescription = null;
            this.cbRxToneCode.AccessibleName = null;
            resources.ApplyResources(this.cbRxToneCode, "cbRxToneCode");
            this.cbRxToneCode.BackgroundImage = null;
            this.cbRxToneCode.Checked = true;
            this.cbRxToneCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRxToneCode.Font = null;
            this.cbRxToneCode.Name = "cbRxToneCode";
            this.cbRxToneCode.UseVisualStyleBackColor = true;
            this.cbRxToneCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // cbStartChannel
            // 
            this.cbStartChannel.AccessibleDescription = null;
            this.cbStartChannel.AccessibleName = null;
            resources.ApplyResources(this.cbStartChannel, "cbStartChannel");
            this.cbStartChannel.BackgroundImage = null;
            // DropDownList lets the user pick only listed items, never typed text, so
            // SelectedIndex is all buttonOK_Click needs to read.
            this.cbStartChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartChannel.Font = null;
            this.cbStartChannel.FormattingEnabled = true;
            this.cbStartChannel.Name = "cbStartChannel";
            this.cbStartChannel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // cbEndChannel
            // 
            this.cbEndChannel.AccessibleDescription = null;
            this.cbEndChannel.AccessibleName = null;
            resources.ApplyResources(this.cbEndChannel, "cbEndChannel");
            this.cbEndChannel.BackgroundImage = null;
            this.cbEndChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndChannel.Font = null;
            this.cbEndChannel.FormattingEnabled = true;
            this.cbEndChannel.Name = "cbEndChannel";
            this.cbEndChannel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // cbToneCodeStep
            // 
            this.cbToneCodeStep.AccessibleDescription = null;
            this.cbToneCodeStep.AccessibleName = null;
            resources.ApplyResources(this.cbToneCodeStep, "cbToneCodeStep");
            this.cbToneCodeStep.BackgroundImage = null;
            this.cbToneCodeStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToneCodeStep.Font = null;
            this.cbToneCodeStep.FormattingEnabled = true;
            this.cbToneCodeStep.Name = "cbToneCodeStep";
            this.cbToneCodeStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // cbStartToneCode
            // 
            this.cbStartToneCode.AccessibleDescription = null;
            this.cbStartToneCode.AccessibleName = null;
            resources.ApplyResources(this.cbStartToneCode, "cbStartToneCode");
            this.cbStartToneCode.BackgroundImage = null;
            this.cbStartToneCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartToneCode.Font = null;
            this.cbStartToneCode.FormattingEnabled = true;
            this.cbStartToneCode.Name = "cbStartToneCode";
            this.cbStartToneCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            // DialogResult.Cancel ends a modal ShowDialog with Cancel without any handler, so no
            // field is written.
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            // The OK DialogResult closes the modal dialog only after the Click handler wired below
            // has run, so the fields are filled before ShowDialog returns OK.
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // rbIncrease
            // 
            this.rbIncrease.AccessibleDescription = null;
            this.rbIncrease.AccessibleName = null;
            resources.ApplyResources(this.rbIncrease, "rbIncrease");
            this.rbIncrease.BackgroundImage = null;
            // Increase is preselected, so OK sets Direction to Increase unless the user picks
            // Decrease.
            this.rbIncrease.Checked = true;
            this.rbIncrease.Font = null;
            this.rbIncrease.Name = "rbIncrease";
            this.rbIncrease.TabStop = true;
            this.rbIncrease.UseVisualStyleBackColor = true;
            this.rbIncrease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // rbDecrease
            // 
            this.rbDecrease.AccessibleDescription = null;
            this.rbDecrease.AccessibleName = null;
            resources.ApplyResources(this.rbDecrease, "rbDecrease");
            this.rbDecrease.BackgroundImage = null;
            this.rbDecrease.Font = null;
            this.rbDecrease.Name = "rbDecrease";
            this.rbDecrease.UseVisualStyleBackColor = true;
            this.rbDecrease.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            // 
            // comboBoxLine
            // 
            this.comboBoxLine.AccessibleDescription = null;
            this.comboBoxLine.AccessibleName = null;
            resources.ApplyResources(this.comboBoxLine, "comboBoxLine");
            this.comboBoxLine.BackgroundImage = null;
            this.comboBoxLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLine.Font = null;
            this.comboBoxLine.FormattingEnabled = true;
            // Six localized entries. buttonOK_Click returns the chosen position, 0 to 5, as Line,
            // not the text. This box and comboBoxTone wire no KeyDown of their own, so Return and
            // Escape reach the form handler once, through KeyPreview.
            this.comboBoxLine.Items.AddRange(new object[] {
            resources.GetString("comboBoxLine.Items"),
            resources.GetString("comboBoxLine.Items1"),
            resources.GetString("comboBoxLine.Items2"),
            resources.GetString("comboBoxLine.Items3"),
            resources.GetString("comboBoxLine.Items4"),
            resources.GetString("comboBoxLine.Items5")});
            this.comboBoxLine.Name = "comboBoxLine";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // panelToneLine
            // 
            this.panelToneLine.AccessibleDescription = null;
            this.panelToneLine.AccessibleName = null;
            resources.ApplyResources(this.panelToneLine, "panelToneLine");
            this.panelToneLine.BackgroundImage = null;
            // Hiding this panel hides these four controls together, but their selections are still
            // read on OK.
            this.panelToneLine.Controls.Add(this.comboBoxLine);
            this.panelToneLine.Controls.Add(this.label5);
            this.panelToneLine.Controls.Add(this.comboBoxTone);
            this.panelToneLine.Controls.Add(this.label6);
            this.panelToneLine.Font = null;
            this.panelToneLine.Name = "panelToneLine";
            // 
            // comboBoxTone
            // 
            this.comboBoxTone.AccessibleDescription = null;
            this.comboBoxTone.AccessibleName = null;
            resources.ApplyResources(this.comboBoxTone, "comboBoxTone");
            this.comboBoxTone.BackgroundImage = null;
            this.comboBoxTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTone.Font = null;
            this.comboBoxTone.FormattingEnabled = true;
            // Also six localized entries. The chosen position, 0 to 5, comes back as Tone.
            this.comboBoxTone.Items.AddRange(new object[] {
            resources.GetString("comboBoxTone.Items"),
            resources.GetString("comboBoxTone.Items1"),
            resources.GetString("comboBoxTone.Items2"),
            resources.GetString("comboBoxTone.Items3"),
            resources.GetString("comboBoxTone.Items4"),
            resources.GetString("comboBoxTone.Items5")});
            this.comboBoxTone.Name = "comboBoxTone";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // FormToneAutoEdit
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.panelToneLine);
            this.Controls.Add(this.rbDecrease);
            this.Controls.Add(this.rbIncrease);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.cbStartToneCode);
            this.Controls.Add(this.cbToneCodeStep);
            this.Controls.Add(this.cbEndChannel);
            this.Controls.Add(this.cbStartChannel);
            this.Controls.Add(this.cbRxToneCode);
            this.Controls.Add(this.cbTxToneCode);
            this.Font = null;
            // FixedDialog with no minimize or maximize box keeps the dialog at the size set by its
            // resources.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            // Routes every key to the form's KeyDown first. This is how the buttons and the
            // tone/line boxes, which have no handler of their own, still answer Return and Escape.
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormToneAutoEdit";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormToneAutoEdit_KeyDown);
            this.panelToneLine.ResumeLayout(false);
            this.panelToneLine.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region Public
		/// <summary>
		/// Read-only views of the values copied on OK. Before any OK, they return false or 0. After
		/// Cancel or Escape, they keep whatever the last OK stored.
		/// </summary>
		public bool RxTone
		{
			get
			{
				return _rxTone;
			}   
		}
		public bool TxTone
		{
			get
			{
				return _txTone;
			}   
		}
		public int StartChannel
		{
			get
			{
				return _startChannel;
			}   
		}
		public int EndChannel
		{
			get
			{
				return _endChannel;
			}   
		}
		public int Step
		{
			get
			{
				return _step;
			}   
		}
		public int StartToneIndex
		{
			get
			{
				return _startToneIndex;
			}   
		}
		public int Tone
		{
            get
            {
                return _tone;
            }
        }
        public int Line
        {
            get
            {
                return _line;
            }
		}
        /// <summary>
        /// Unlike the others, this has a public setter, and buttonOK_Click overwrites it on every
        /// OK. Before that it holds the last value set, at first the enum's default.
        /// </summary>
        public Direction Direction { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// InitializeComponent must run first, because both the panel check and Init_UI use the
		/// controls it creates.
		/// </summary>
		public FormToneAutoEdit ()
		{
			//
			// Required constructor for the Windows Form Designer support
			//
			InitializeComponent ();
            // For these two program kinds the panel is only hidden. Init_UI still fills and
            // preselects its boxes, so Tone and Line come back as 1 and 0 from those defaults.
            if (ETPData.KeyData.ProgramKind == Licenses.ProgramType.User
                || (ETPData.KeyData.ProgramKind == Licenses.ProgramType.UserZP))
            {
                panelToneLine.Visible = false;
            }
			Init_UI ();
		}
		#endregion

		#region Private Method
		/// <summary>
		/// Each combo box must have items before its SelectedIndex is set to 0 or more, or the
		/// assignment throws ArgumentOutOfRangeException. So MaxCH must be at least 1 and
		/// DataDefine.toneTable must not be empty.
		/// </summary>
		void Init_UI ()
		{
            // Tone defaults to its second entry and Line to its first. Both boxes already hold six
            // entries from InitializeComponent.
            comboBoxTone.SelectedIndex = 1;
            comboBoxLine.SelectedIndex = 0;
			// Channel items are the text 1 to MaxCH, so position i holds channel i + 1. With MaxCH
			// 16, the lists run from 1 to 16 at positions 0 to 15.
			for (int i = 1; i < (ETPData.Instance.MaxCH + 1); i++)
			{
				cbStartChannel.Items.Add (i.ToString ());
				cbEndChannel.Items.Add (i.ToString ());
			}
			// Eleven step values, 0 to 10, so a step's position equals its number.
			for (int i = 0; i <= 10; i++)
			{
				cbToneCodeStep.Items.Add (i.ToString ());
			}
			// Tone codes are added in table order, so a position here is also an index into
			// DataDefine.toneTable.
			foreach (string toneCode in DataDefine.toneTable)
			{
				cbStartToneCode.Items.Add (toneCode);
			}

			cbStartChannel.SelectedIndex = 0;
			// The end channel defaults to channel 20 (position 19) when there are at least 20
			// channels, and otherwise to the last channel. With MaxCH 16, it picks position 15,
			// which is channel 16.
			if (ETPData.Instance.MaxCH > 19)
				cbEndChannel.SelectedIndex = 19;
			else
				cbEndChannel.SelectedIndex = ETPData.Instance.MaxCH - 1;
			// Step defaults to 1 and the start tone to the first table entry.
			cbToneCodeStep.SelectedIndex = 1;
			cbStartToneCode.SelectedIndex = 0;
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Turns positions into numbers. Channel positions get 1 added: picking 20, at position 19,
		/// gives EndChannel 20. Step, StartToneIndex, Tone and Line stay raw positions, and for the
		/// step the position equals the number shown.
		/// </summary>
		void buttonOK_Click (object sender, System.EventArgs e)
		{
			_rxTone = cbRxToneCode.Checked;
			_txTone = cbTxToneCode.Checked;
			_startChannel = cbStartChannel.SelectedIndex + 1;
			_endChannel = cbEndChannel.SelectedIndex + 1;
			_step = cbToneCodeStep.SelectedIndex;
			_startToneIndex = cbStartToneCode.SelectedIndex;
            _tone = comboBoxTone.SelectedIndex;
            _line = comboBoxLine.SelectedIndex;
			// Only these two radio buttons share the form and one starts checked, so anything but
			// Increase means Decrease.
			if (rbIncrease.Checked)
			{
				Direction = CylaTo.UI.Direction.Increase;
			}
			else
			{
				Direction = CylaTo.UI.Direction.Decrease;
			}
		}
		/// <summary>
		/// Escape closes the form, and a modal form closed this way reports Cancel. Return clicks
		/// OK, so the selections are copied and a modal caller sees OK.
		/// </summary>
		void FormToneAutoEdit_KeyDown (object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				// Nothing is copied on this path, so the properties keep any values from an
				// earlier OK.
				this.Close ();
			}
			// These are separate checks, but each event carries one key, so at most one branch
			// runs.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.buttonOK.PerformClick ();
			}
		}
		#endregion
	}
}

/*
 * Modal dialog that gathers settings for an automatic edit: channel range, start frequency, step,
 * direction, band, scan switch and two list indices. The constructor seeds the controls from its
 * arguments and from the maximum channel count. OK copies the control values into fields read
 * through the getter properties and returns DialogResult.OK. The start-frequency control turns OK
 * off whenever its value leaves the range given to the constructor. On load, the band buttons are
 * switched on or off by the version string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CylaTo.UI
{
    public class FormAutoEdit : Form
    {
        private readonly AutoEditTarget target;
        /// <summary>
        /// These defaults are what the properties return if OK is never clicked (channels 1 to 255,
        /// step 12.5).
        /// </summary>
        private int startChannel = 1;
        private int endChannel = 255;
        private decimal startFreq = DataDefine.TUNE100START;
        /// <summary>
        /// The constructor replaces this initializer; the value is the upper bound checked in
        /// nudStartFreq_ValueChanged.
        /// </summary>
        private readonly decimal endFreq = DataDefine.TUNE100START;
        private decimal freqStep = Convert.ToDecimal(12.5);
        private BandType band;
        private SwitchType scan;
        /// <summary>
        /// Both hold combo-box selected indices, counted from 0, not the item texts.
        /// </summary>
        private int freq;
        private int line;

        /// <summary>
        /// Dispose Methode
        /// </summary>
        /// <param name="disposing"></param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoEdit));
            this.labelEndCh = new System.Windows.Forms.Label();
            this.labelStartCh = new System.Windows.Forms.Label();
            this.labelStartFreq = new System.Windows.Forms.Label();
            this.rbNarrow = new System.Windows.Forms.RadioButton();
            this.rbWide = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelFreqLine = new System.Windows.Forms.Panel();
            this.comboBoxLine = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFreq = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbDecrease = new System.Windows.Forms.RadioButton();
            this.rbIncrease = new System.Windows.Forms.RadioButton();
            this.nudFreqStep = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbScan = new System.Windows.Forms.CheckBox();
            this.nudStartFreq = new System.Windows.Forms.NumericUpDown();
            this.nudEndCh = new System.Windows.Forms.NumericUpDown();
            this.nudStarCh = new System.Windows.Forms.NumericUpDown();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.labelTarget = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelFreqLine.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartFreq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStarCh)).BeginInit();
            this.SuspendLayout();
            // 
            // labelEndCh
            // 
            resources.ApplyResources(this.labelEndCh, "labelEndCh");
            this.labelEndCh.Name = "labelEndCh";
            // 
            // labelStartCh
            // 
            resources.ApplyResources(this.labelStartCh, "labelStartCh");
            this.labelStartCh.Name = "labelStartCh";
            // 
            // labelStartFreq
            // 
            resources.ApplyResources(this.labelStartFreq, "labelStartFreq");
            this.labelStartFreq.Name = "labelStartFreq";
            // 
            // rbNarrow
            // 
            resources.ApplyResources(this.rbNarrow, "rbNarrow");
            this.rbNarrow.Checked = true;
            this.rbNarrow.Name = "rbNarrow";
            this.rbNarrow.TabStop = true;
            this.rbNarrow.UseVisualStyleBackColor = true;
            // 
            // rbWide
            // 
            resources.ApplyResources(this.rbWide, "rbWide");
            this.rbWide.Name = "rbWide";
            this.rbWide.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelFreqLine);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.cbScan);
            this.panel1.Controls.Add(this.nudStartFreq);
            this.panel1.Controls.Add(this.nudEndCh);
            this.panel1.Controls.Add(this.nudStarCh);
            this.panel1.Controls.Add(this.textBoxTarget);
            this.panel1.Controls.Add(this.labelTarget);
            this.panel1.Controls.Add(this.labelStartCh);
            this.panel1.Controls.Add(this.labelEndCh);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.labelStartFreq);
            this.panel1.Controls.Add(this.rbWide);
            this.panel1.Controls.Add(this.rbNarrow);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelFreqLine
            // 
            this.panelFreqLine.Controls.Add(this.comboBoxLine);
            this.panelFreqLine.Controls.Add(this.label1);
            this.panelFreqLine.Controls.Add(this.comboBoxFreq);
            this.panelFreqLine.Controls.Add(this.label2);
            resources.ApplyResources(this.panelFreqLine, "panelFreqLine");
            this.panelFreqLine.Name = "panelFreqLine";
            // 
            // comboBoxLine
            // 
            this.comboBoxLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLine.FormattingEnabled = true;
            this.comboBoxLine.Items.AddRange(new object[] {
            resources.GetString("comboBoxLine.Items"),
            resources.GetString("comboBoxLine.Items1"),
            resources.GetString("comboBoxLine.Items2"),
            resources.GetString("comboBoxLine.Items3"),
            resources.GetString("comboBoxLine.Items4"),
            resources.GetString("comboBoxLine.Items5")});
            resources.ApplyResources(this.comboBoxLine, "comboBoxLine");
            this.comboBoxLine.Name = "comboBoxLine";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxFreq
            // 
            this.comboBoxFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFreq.FormattingEnabled = true;
            this.comboBoxFreq.Items.AddRange(new object[] {
            resources.GetString("comboBoxFreq.Items"),
            resources.GetString("comboBoxFreq.Items1"),
            resources.GetString("comboBoxFreq.Items2"),
            resources.GetString("comboBoxFreq.Items3"),
            resources.GetString("comboBoxFreq.Items4"),
            resources.GetString("comboBoxFreq.Items5")});
            resources.ApplyResources(this.comboBoxFreq, "comboBoxFreq");
            this.comboBoxFreq.Name = "comboBoxFreq";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbDecrease);
            this.groupBox1.Controls.Add(this.rbIncrease);
            this.groupBox1.Controls.Add(this.nudFreqStep);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbDecrease
            // 
            resources.ApplyResources(this.rbDecrease, "rbDecrease");
            this.rbDecrease.Name = "rbDecrease";
            this.rbDecrease.UseVisualStyleBackColor = true;
            // 
            // rbIncrease
            // 
            resources.ApplyResources(this.rbIncrease, "rbIncrease");
            this.rbIncrease.Checked = true;
            this.rbIncrease.Name = "rbIncrease";
            this.rbIncrease.TabStop = true;
            this.rbIncrease.UseVisualStyleBackColor = true;
            // 
            // nudFreqStep
            // 
            this.nudFreqStep.DecimalPlaces = 3;
            this.nudFreqStep.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudFreqStep, "nudFreqStep");
            this.nudFreqStep.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFreqStep.Name = "nudFreqStep";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbScan
            // 
            resources.ApplyResources(this.cbScan, "cbScan");
            this.cbScan.Checked = true;
            this.cbScan.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScan.Name = "cbScan";
            this.cbScan.UseVisualStyleBackColor = true;
            // 
            // nudStartFreq
            // 
            this.nudStartFreq.DecimalPlaces = 6;
            this.nudStartFreq.Increment = new decimal(new int[] {
            125,
            0,
            0,
            262144});
            resources.ApplyResources(this.nudStartFreq, "nudStartFreq");
            this.nudStartFreq.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudStartFreq.Name = "nudStartFreq";
            this.nudStartFreq.ValueChanged += new System.EventHandler(this.nudStartFreq_ValueChanged);
            // 
            // nudEndCh
            // 
            resources.ApplyResources(this.nudEndCh, "nudEndCh");
            this.nudEndCh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudEndCh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEndCh.Name = "nudEndCh";
            this.nudEndCh.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // nudStarCh
            // 
            resources.ApplyResources(this.nudStarCh, "nudStarCh");
            this.nudStarCh.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudStarCh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudStarCh.Name = "nudStarCh";
            this.nudStarCh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBoxTarget
            // 
            resources.ApplyResources(this.textBoxTarget, "textBoxTarget");
            this.textBoxTarget.Name = "textBoxTarget";
            // 
            // labelTarget
            // 
            resources.ApplyResources(this.labelTarget, "labelTarget");
            this.labelTarget.Name = "labelTarget";
            // 
            // FormAutoEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAutoEdit";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormAutoEdit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAutoEdit_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelFreqLine.ResumeLayout(false);
            this.panelFreqLine.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartFreq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndCh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStarCh)).EndInit();
            this.ResumeLayout(false);

        }

        private IContainer components;
        private Label labelEndCh;
        private Label labelStartCh;
        private Label labelStartFreq;
        private RadioButton rbNarrow;
        private RadioButton rbWide;
        private Button buttonOK;
        private Button buttonCancel;
        private Label label3;
        private Panel panel1;
        private TextBox textBoxTarget;
        private Label labelTarget;
        private NumericUpDown nudEndCh;
        private NumericUpDown nudStarCh;
        private NumericUpDown nudStartFreq;
        private CheckBox cbScan;
        private GroupBox groupBox1;
        private RadioButton rbIncrease;
        private NumericUpDown nudFreqStep;
        private Label label4;
        private RadioButton rbDecrease;
        private Label label2;
        private Label label1;
        private ComboBox comboBoxLine;
        private ComboBox comboBoxFreq;
        private Panel panelFreqLine;
        /// <summary>
        /// Fixed at construction; it picks the RX or TX caption shown below.
        /// </summary>
        public AutoEditTarget Target
        {
            get { return this.target; }
        }
        public int StartChannel
        {
            get { return startChannel; }
        }
        public int EndChannel
        {
            get { return endChannel; }
        }
        public decimal StartFreq
        {
            get { return startFreq; }
        }
        public decimal EndFreq
        {
            get { return endFreq; }
        }
        public decimal FreqStep
        {
            get { return freqStep; }
        }
        public BandType Band
        {
            get { return band; }
        }
        public SwitchType Scan
        {
            get { return scan; }
        }
        public int Freq
        {
            get { return freq; }
        }
        public int Line
        {
            get { return line; }
        }
        /// <summary>
        /// Set only by OK; otherwise it keeps whatever value it already had.
        /// </summary>
        public Direction Direction { get; set; }

        public FormAutoEdit(AutoEditTarget Target, decimal StartFreq, decimal EndFreq)
        {
            this.target = Target;
            this.startFreq = StartFreq;
            this.endFreq = EndFreq;

            // This must run before any line below, because it creates the controls they touch.
            InitializeComponent();
            #region MultiLanguage
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(FormAutoEdit));
            res.ApplyResources(this, "$this", culture);
            MultiLanguage.ApplyResourceToControl(res, this, culture);
            #endregion
            // The frequency/line panel is hidden for these program kinds, but the combos still get
            // indices below, so Freq and Line still report 1 and 0 after OK.
            if ((ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.User) || (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.UserZP))
            {
                this.panelFreqLine.Visible = false;
            }

            if (Target == AutoEditTarget.RX)
            {
                // Falls back to "RX" when the resource is missing or empty.
                String rx = res.GetString("RX", culture);
                if (string.IsNullOrEmpty(rx))
                {
                    rx = "RX";
                }
                textBoxTarget.Text = rx;
            }
            else
            {
                String tx = res.GetString("TX", culture);
                if (string.IsNullOrEmpty(tx))
                {
                    tx = "TX";
                }
                textBoxTarget.Text = tx;
            }

            this.labelTarget.Text = res.GetString("labelTarget.Text", culture);
            this.textBoxTarget.ReadOnly = true;
            this.textBoxTarget.Enabled = false;

            // Value 1 is set while the designer range of 1 to 255 still applies, and the maximum
            // is changed afterwards.
            this.nudStarCh.Value = new decimal(1);
            this.nudStarCh.Minimum = new decimal(1);
            this.nudStarCh.Maximum = ETPData.Instance.MaxCH;

            this.nudEndCh.Minimum = new decimal(1);
            // The maximum is raised before Value is set, so a MaxCH above 255 does not fall
            // outside the range.
            this.nudEndCh.Maximum = ETPData.Instance.MaxCH;
            this.nudEndCh.Value = ETPData.Instance.MaxCH;

            // If this changes the value, ValueChanged runs and enables OK, provided startFreq does
            // not exceed endFreq.
            this.nudStartFreq.Value = this.startFreq;
            this.nudFreqStep.Value = this.freqStep;
            this.comboBoxFreq.SelectedIndex = 1;
            this.comboBoxLine.SelectedIndex = 0;
        }

        /// <summary>
        /// The DialogResult of OK is set on the button, so the caller gets OK after Close;
        /// Convert.ToInt32 is safe here because the channel controls have no decimal places.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.startChannel = Convert.ToInt32(this.nudStarCh.Value);
            this.endChannel = Convert.ToInt32(this.nudEndCh.Value);
            this.startFreq = this.nudStartFreq.Value;
            this.freqStep = this.nudFreqStep.Value;
            this.freq = this.comboBoxFreq.SelectedIndex;
            this.line = this.comboBoxLine.SelectedIndex;
            
            // Narrow is chosen unless Wide is checked, including when Load has disabled both
            // buttons and the designer default of Narrow stays checked.
            if (this.rbWide.Checked)
            {
                this.band = BandType.Wide;
            }
            else
            {
                this.band = BandType.Narrow;
            }
            if (this.cbScan.Checked)
            {
                this.scan = SwitchType.On;
            }
            else
            {
                this.scan = SwitchType.Off;
            }
            if (this.rbIncrease.Checked)
            {
                this.Direction = CylaTo.UI.Direction.Increase;
            }
            else
            {
                this.Direction = CylaTo.UI.Direction.Decrease;
            }
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control; closing with
        /// Escape leaves DialogResult as Cancel.
        /// </summary>
        private void FormAutoEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                // Does nothing while OK is disabled; otherwise the modal caller sees OK.
                this.buttonOK.PerformClick();
            }
        }

        /// <summary>
        /// OK is switched back on first so that returning into range enables it again; the bounds
        /// are inclusive. With StartFreq 400 and EndFreq 470, 399.9875 disables OK, while 400 and
        /// 470 keep it on.
        /// </summary>
        private void nudStartFreq_ValueChanged(object sender, EventArgs e)
        {
            this.buttonOK.Enabled = true;

            if ((sender as NumericUpDown).Value < this.StartFreq)
            {
                this.buttonOK.Enabled = false;
            }
            if ((sender as NumericUpDown).Value > this.EndFreq)
            {
                this.buttonOK.Enabled = false;
            }

        }

        /// <summary>
        /// The first three characters are dropped and the rest is parsed as a number; for example
        /// "abc21020" gives 21020, which is at least 21018, so the band buttons are disabled.
        /// "Unknown" also disables them. A parse failure is swallowed, leaving them as they were.
        /// </summary>
        private void FormAutoEdit_Load(object sender, EventArgs e)
        {
            int rVer = 0;

            try
            {
                if (DataDefine.Version != "Unknown")
                {
                    rVer = int.Parse(DataDefine.Version.Remove(0, 3));

                    if (rVer >= 21018)
                    {
                        this.rbWide.Enabled = false;
                        this.rbNarrow.Enabled = false;
                    }
                    else
                    {
                        this.rbWide.Enabled = true;
                        this.rbNarrow.Enabled = true;
                    }
                }
                else
                {
                    this.rbWide.Enabled = false;
                    this.rbNarrow.Enabled = false;
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Lets the user edit one channel of the shared ETPData store in a modal dialog. The constructor
 * picks the channel by its 1-based number, Load copies the channel into the controls through the
 * Reverse methods, and OK copies the controls back through the Compile methods once the
 * frequencies pass. The Rx frequency drives the form: its ValueChanged and KeyUp handlers run
 * FreqValueCheck and switch the other controls on or off through SetPanelEnabled, which also
 * resets them through InitUI when switching off. Tones are chosen from one full main list per
 * direction, optionally through a filtered sub-list whose index is translated into the main list.
 * The twenty custom tones on the second tab live in the shared UCtcss store and are written back
 * on OK and on every tab switch, while the base model decides name casing and length and which
 * custom tone kinds are offered.
 */
using System;
using System.Windows.Forms;
using CylaTo.Codeplugs;
using System.Collections.Generic;

namespace CylaTo.UI
{
    public class FormChannelData : Form
    {
        /// <summary>
        /// The 1-based channel number passed in; minus one it indexes the channel list, and with
        /// ChannelStartZero InitUI also shows it minus one.
        /// </summary>
        int _channelNumber;
        /// <summary>
        /// The channel being edited, fetched once in the constructor; every Compile method writes
        /// into it and every Reverse method reads from it.
        /// </summary>
        CylaTo.Data.Channel _channel;

        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelChannelNumber;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.NumericUpDown nudCustomTone20;
        private System.Windows.Forms.NumericUpDown nudCustomTone19;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown nudCustomTone18;
        private System.Windows.Forms.NumericUpDown nudCustomTone17;
        private System.Windows.Forms.NumericUpDown nudCustomTone16;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown nudCustomTone15;
        private System.Windows.Forms.NumericUpDown nudCustomTone14;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown nudCustomTone13;
        private System.Windows.Forms.NumericUpDown nudCustomTone12;
        private System.Windows.Forms.NumericUpDown nudCustomTone11;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.NumericUpDown nudCustomTone10;
        private System.Windows.Forms.NumericUpDown nudCustomTone9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudCustomTone8;
        private System.Windows.Forms.NumericUpDown nudCustomTone7;
        private System.Windows.Forms.NumericUpDown nudCustomTone6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown nudCustomTone5;
        private System.Windows.Forms.NumericUpDown nudCustomTone4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudCustomTone3;
        private System.Windows.Forms.NumericUpDown nudCustomTone2;
        private System.Windows.Forms.NumericUpDown nudCustomTone1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.RadioButton rbToneCustom;
        private System.Windows.Forms.CheckBox ckbBCLO;
        private System.Windows.Forms.RadioButton rbToneDCS;
        private System.Windows.Forms.RadioButton rbToneCTC;
        private System.Windows.Forms.Label labelChannelNameInfo2;
        private System.Windows.Forms.Label labelChannelNameInfo1;
        private System.Windows.Forms.GroupBox gbCustomDCS;
        private System.Windows.Forms.RadioButton rbDCS;
        private System.Windows.Forms.RadioButton rbCTC;
        private System.Windows.Forms.TextBox textBoxDCS;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label labelCustomToneCTCInfo;
        /// <summary>
        /// Numeric field for a custom CTC tone; the designer gives it one decimal place and a
        /// maximum of 777, and its Validating handler narrows it to 10..300 on IQ.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCustomToneData;
        /// <summary>
        /// Custom-tone switch; its CheckStateChanged handler decides which custom CTC and DCS
        /// fields are usable, and OK stores its state as CustomDSCEnabled.
        /// </summary>
        private System.Windows.Forms.CheckBox cbCustomTone;
        private System.Windows.Forms.TextBox textBoxChannelName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numericUpDownTxFrequency;
        private System.Windows.Forms.NumericUpDown numericUpDownRxFrequency;
        private System.Windows.Forms.Label labelFrequencyTxMhz;
        private System.Windows.Forms.Label labelFrequencyTx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBoxTone;
        /// <summary>
        /// Tx counterpart of comboBoxRxTone2; its choice is translated into comboBoxTxTone.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTxTone2;
        /// <summary>
        /// Filtered sub-list for Rx tones, shown only while the CTC, DCS or Custom filter is
        /// chosen; its selection is translated into comboBoxRxTone, which holds the value that is
        /// saved.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxRxTone2;
        private System.Windows.Forms.ComboBox comboBoxTxTone;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Checked by default in the designer; while it is checked, InitUI_Tone also refills both
        /// sub-lists with the full tone table.
        /// </summary>
        private System.Windows.Forms.RadioButton rbToneAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxRxTone;
        private System.Windows.Forms.Label labelChannelName;
        private System.Windows.Forms.GroupBox groupBoxInvert;
        private System.Windows.Forms.CheckBox checkBoxTxInvert;
        private System.Windows.Forms.CheckBox checkBoxRxInvert;
        private System.Windows.Forms.CheckBox ckbScramble;
        private System.Windows.Forms.GroupBox groupBoxBandwidth;
        private System.Windows.Forms.RadioButton radioButtonBandwidthWide;
        private System.Windows.Forms.RadioButton radioButtonBandwidthNarrow;
        private System.Windows.Forms.CheckBox ckbScan;
        private System.Windows.Forms.ComboBox comboBoxSelcallTable;
        private System.Windows.Forms.CheckBox ckbMonitor;
        private System.Windows.Forms.Label labelSelcallTable;
        private System.Windows.Forms.ComboBox comboBoxTxPower;
        private System.Windows.Forms.Label labelTxPower;
        private System.Windows.Forms.TabControl tabControl1;

        /// <summary>
        /// Indexes the channel list before InitializeComponent, so ChannelNumber is taken as
        /// 1-based: 1 selects element 0. TA and IQ names keep the case as typed; every other model
        /// upper-cases them while they are typed.
        /// </summary>
        public FormChannelData(int ChannelNumber)
        {
            _channelNumber = ChannelNumber;

            _channel = ETPData.Instance.Channels.Channel[_channelNumber - 1];

            InitializeComponent();

            if (ETPData.Instance.BaseModel == BaseModelType.TA ||
                ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                textBoxChannelName.CharacterCasing = CharacterCasing.Normal;
            }
            else
            {
                textBoxChannelName.CharacterCasing = CharacterCasing.Upper;
            }

            // Apply the conversion
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            // A second resource pass with the current culture follows the designer's own; the
            // settings made after it below override any resource values for the same properties.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelData));
            resources.ApplyResources(this, "$this", ci);
            MultiLanguage.ApplyResourceToControl(resources, this, ci);

            // The two info labels show only on IQ; the next block greys one of them to mark which
            // name length applies.
            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                labelChannelNameInfo1.Visible = true;
                labelChannelNameInfo2.Visible = true;
            }
            else
            {
                labelChannelNameInfo1.Visible = false;
                labelChannelNameInfo2.Visible = false;
            }

            // IQ channels 1 to 127 take names of up to 14 and all others up to 8: channel 127 on
            // IQ gets 14, channel 128 gets 8. textBoxChannelName_KeyPress counts this limit in
            // bytes.
            if (ETPData.Instance.BaseModel == BaseModelType.IQ && _channelNumber <= 127)
            {
                textBoxChannelName.MaxLength = 14;
                labelChannelNameInfo1.ForeColor = System.Drawing.Color.Black;
                labelChannelNameInfo2.ForeColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                textBoxChannelName.MaxLength = 8;
                labelChannelNameInfo1.ForeColor = System.Drawing.Color.DarkGray;
                labelChannelNameInfo2.ForeColor = System.Drawing.Color.Black;
            }

            // The sub-lists stay hidden until rbTone_CheckedChanged shows them for a CTC, DCS or
            // Custom filter.
            this.comboBoxRxTone2.Visible = false;
            this.comboBoxTxTone2.Visible = false;
        }

        /// <summary>
        /// Enables the bandwidth choice only when a version number can be read and is below 21018.
        /// The first three characters of DataDefine.Version are dropped and the rest parsed as an
        /// integer: three characters followed by 21017 gives 21017 and enables the group, while
        /// 21018 or "Unknown" disables it. A remainder that is not an integer makes int.Parse throw
        /// FormatException, which the Rx ValueChanged handler catches by disabling the panels.
        /// </summary>
        public void ModelCheck()
        {
            string sVersion = DataDefine.Version;
            int iVersion = 0;

            if (sVersion != "Unknown")
            {
                iVersion = int.Parse(sVersion.Remove(0, 3));
            }

            if (iVersion >= 21018 || DataDefine.Version == "Unknown")
            {
                groupBoxBandwidth.Enabled = false;
            }
            else
            {
                groupBoxBandwidth.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the form into _channel and closes, unless a frequency is rejected. Only Rx decides
        /// the zero shortcut: an Rx of 0 closes without writing anything to the channel.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An emptied field has empty Text, which Convert.ToDecimal cannot read, so blank text
            // is turned into 0 before the range checks.
            if (numericUpDownRxFrequency.Text == string.Empty)
            {
                numericUpDownRxFrequency.Text = "0";
            }

            if (numericUpDownTxFrequency.Text == string.Empty)
            {
                numericUpDownTxFrequency.Text = "0";
            }

            // The Tx range is checked only when Rx lies within MinFreqRange..MaxFreqRange, because
            // of the else-if below.
            if (Convert.ToDecimal(numericUpDownRxFrequency.Text) < ETPData.Instance.MinFreqRange()
                || Convert.ToDecimal(numericUpDownRxFrequency.Text) > ETPData.Instance.MaxFreqRange())
            {
                // An Rx of exactly 0 sets both tones to index 0 and Tx to 0, then closes with no
                // Compile call.
                if (Convert.ToDecimal(numericUpDownRxFrequency.Text) == 0)
                {
                    comboBoxRxTone.SelectedIndex = 0;
                    comboBoxTxTone.SelectedIndex = 0;
                    numericUpDownTxFrequency.Text = "0";

                    // InitUI puts switches, selcall and power back to their defaults before the
                    // form closes; _channel keeps what it held.
                    InitUI();
                    this.Close();
                }
                else
                {
                    // Any other out-of-range Rx is reported and reset to 0, and the dialog stays
                    // open for correction.
                    MessageBox.Show("Invalid Rx Frequency", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    numericUpDownRxFrequency.Text = "0";

                    return;
                }
            }
            else if (Convert.ToDecimal(numericUpDownTxFrequency.Text) < ETPData.Instance.MinFreqRange()
                     || Convert.ToDecimal(numericUpDownTxFrequency.Text) > ETPData.Instance.MaxFreqRange())
            {
                // An out-of-range Tx blocks saving without a message unless it is 0, which is
                // saved as a Tx of 0; the message for such a Tx comes from
                // numericUpDownTxFrequency_Validating when focus leaves that field.
                if (numericUpDownTxFrequency.Value != 0)
                {
                    return;
                }
            }

            _channel.CustomDSCEnabled = cbCustomTone.Checked;

            // An empty custom-tone field switches the custom tone off here. The block after
            // CompileCustomTone still writes the type and data while the checkbox is checked.
            if (cbCustomTone.Checked == true)
            {
                if (nudCustomToneData.Text == string.Empty)
                {
                    _channel.CustomDSCEnabled = false;
                    _channel.CustomDCSData = 0;
                }
            }

            // Rx is compiled before Tx, with selcall and name after them; each writes its controls
            // into _channel before the channel's own compile step for that direction runs.
            CompileRxMode();
            CompileTxMode();
            CompileSelCallTable();
            CompileChannelName();

            // Each checkbox maps to On or Off only; Load treats anything other than On as
            // unchecked.
            if (ckbMonitor.Checked == true)
            {
                _channel.Monitor = SwitchType.On;
            }
            else
            {
                _channel.Monitor = SwitchType.Off;
            }

            if (ckbScan.Checked == true)
            {
                _channel.Scan = SwitchType.On;
            }
            else
            {
                _channel.Scan = SwitchType.Off;
            }

            if (ckbScramble.Checked == true)
            {
                _channel.Scramble = SwitchType.On;
            }
            else
            {
                _channel.Scramble = SwitchType.Off;
            }

            if (ckbBCLO.Checked == true)
            {
                _channel.BCLO = SwitchType.On;
            }
            else
            {
                _channel.BCLO = SwitchType.Off;
            }

            // Evaluated after frequencies, tones and switches are assigned, so IsEnabled sees the
            // values just written.
            _channel.Enabled = _channel.IsEnabled();

            // Writes the twenty tones of the second tab to the shared UCtcss store, which is
            // separate from _channel.
            CompileCustomTone();

            if (cbCustomTone.Checked == true)
            {
                // Type and data are written only while the box is checked; when it is unchecked
                // the channel keeps its previous type and data, with CustomDSCEnabled false.
                if (rbCTC.Checked)
                {
                    _channel.CustomToneType  = CustomToneType.CTC;
                    // CTC data is stored as the decimal's text in the current culture, so 88.5 is
                    // stored as "88.5" or "88,5"; Load puts it back through
                    // nudCustomToneData.Text.
                    _channel.CustomCTCData = nudCustomToneData.Value.ToString();
                }
                else
                {
                    _channel.CustomToneType  = CustomToneType.DCS;
                    // The DCS text is read as a base-10 integer, so "023" is stored as 23, and
                    // Load prints it back as "023" with {0:D3}.
                    _channel.CustomDCSData = Convert.ToInt32(textBoxDCS.Text);
                }
            }

            this.Close();
        }

        /// <summary>
        /// buttonCancel has CausesValidation false, so clicking it does not first run the focused
        /// control's Validating handler.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Mono's Close validates every control and stays open while one refuses; a
            // DialogResult ends the modal dialog without that.
            this.DialogResult = DialogResult.Cancel;
        }

        #region Method Part

        /// <summary>
        /// Copies Tx frequency, tone index, power and invert into _channel, then calls the
        /// channel's CompileTxMode, which therefore sees these new values.
        /// </summary>
        private void CompileTxMode()
        {
            _channel.TxFreq = numericUpDownTxFrequency.Value;
            _channel.TxToneIndex = comboBoxTxTone.SelectedIndex;

            // Power is matched by comparing the combo text with the enum names; anything that is
            // neither High nor Mid, including empty text when nothing is selected, becomes Low.
            if (comboBoxTxPower.Text == PowerType.High.ToString())
            {
                _channel.Power = PowerType.High;
            }
            else if (comboBoxTxPower.Text == PowerType.Mid.ToString())
            {
                _channel.Power = PowerType.Mid;
            }
            else
            {
                _channel.Power = PowerType.Low;
            }

            if (checkBoxTxInvert.Checked == true)
            {
                _channel.TxInvert = SwitchType.On;
            }
            else
            {
                _channel.TxInvert = SwitchType.Off;
            }

            _channel.CompileTxMode();
        }

        /// <summary>
        /// Rx counterpart of CompileTxMode: frequency, tone index, bandwidth and invert are set
        /// before _channel.CompileRxMode runs.
        /// </summary>
        private void CompileRxMode()
        {
            _channel.RxFreq = numericUpDownRxFrequency.Value;
            // The main list's index is saved, whichever filter sub-list the user picked the tone
            // from.
            _channel.RxToneIndex = comboBoxRxTone.SelectedIndex;

            // Narrow is the designer default, and the radio's state is saved even while ModelCheck
            // has disabled its group box.
            if (radioButtonBandwidthNarrow.Checked == true)
            {
                _channel.Band = BandType.Narrow;
            }
            else
            {
                _channel.Band = BandType.Wide;
            }

            if (checkBoxRxInvert.Checked == true)
            {
                _channel.RxInvert = SwitchType.On;
            }
            else
            {
                _channel.RxInvert = SwitchType.Off;
            }

            _channel.CompileRxMode();
        }

        /// <summary>
        /// The selcall index is stored as is, or -1 if nothing is selected; Load restores it by
        /// index, so the order of DataDefine.selCallTable has to stay the same.
        /// </summary>
        private void CompileSelCallTable()
        {
            _channel.SelCall = comboBoxSelcallTable.SelectedIndex;
        }

        /// <summary>
        /// The name is stored after casing, with its length already limited in the text box by
        /// MaxLength and by the byte check in KeyPress.
        /// </summary>
        private void CompileChannelName()
        {
            _channel.ChannelName = textBoxChannelName.Text;
        }

        /// <summary>
        /// Fills the Tx controls from _channel after _channel.Reverse(). Each assignment the
        /// control would refuse falls back to a default so that Load goes on.
        /// </summary>
        private void ReverseTxMode()
        {
            _channel.Reverse();

            try
            {
                // After InitUI the box accepts only 0..1000, so a stored value outside that range
                // throws ArgumentOutOfRangeException and 0 is shown instead.
                numericUpDownTxFrequency.Value = _channel.TxFreq;
            }
            catch
            {
                numericUpDownTxFrequency.Value = 0;
            }

            try
            {
                // An index beyond the tone list throws, and the first entry is selected instead.
                comboBoxTxTone.SelectedIndex = _channel.TxToneIndex;
            }
            catch
            {
                comboBoxTxTone.SelectedIndex = 0;
            }

            // If the stored power's name is not in the list, IndexOf gives -1 and nothing is
            // selected; for example, Mid when TxPowerLowMidHigh is off. CompileTxMode then saves
            // Low.
            comboBoxTxPower.SelectedIndex = comboBoxTxPower.Items.IndexOf(_channel.Power.ToString());

            // Only OffData counts as not inverted; every other value checks the box.
            if (_channel.TxInvert == SwitchType.OffData)
            {
                checkBoxTxInvert.Checked = false;
            }
            else
            {
                checkBoxTxInvert.Checked = true;
            }
        }

        /// <summary>
        /// Rx counterpart of ReverseTxMode, which also sets whether the custom tone fields can be
        /// used. Load calls it before ReverseTxMode, and each one calls _channel.Reverse() itself.
        /// </summary>
        private void ReverseRxMode()
        {
            _channel.Reverse();

            try
            {
                // When the value changes this fires ValueChanged, which runs FreqValueCheck and
                // can reset the other controls through SetPanelEnabled(false) before the tone
                // below is set.
                numericUpDownRxFrequency.Value = _channel.RxFreq;
            }
            catch
            {
                numericUpDownRxFrequency.Value = 0;
            }

            try
            {
                comboBoxRxTone.SelectedIndex = _channel.RxToneIndex;
            }
            catch
            {
                comboBoxRxTone.SelectedIndex = 0;
            }

            // BandType.OnData selects Narrow; every other value selects Wide.
            if (_channel.Band == BandType.OnData)
            {
                radioButtonBandwidthNarrow.Checked = true;
            }
            else
            {
                radioButtonBandwidthWide.Checked = true;
            }

            if (_channel.RxInvert == SwitchType.OffData)
            {
                checkBoxRxInvert.Checked = false;
            }
            else
            {
                checkBoxRxInvert.Checked = true;
            }

            // IQ offers both custom CTC and DCS, driven by the channel's stored flag; other models
            // never enable the CTC parts here.
            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                nudCustomToneData.Enabled = _channel.CustomDSCEnabled;
                textBoxDCS.Enabled = _channel.CustomDSCEnabled;
                rbCTC.Enabled = _channel.CustomDSCEnabled;
                rbDCS.Enabled = _channel.CustomDSCEnabled;
            }
            else
            {
                rbCTC.Enabled = false;
                nudCustomToneData.Enabled = false;
                rbDCS.Enabled = _channel.CustomDSCEnabled;
                textBoxDCS.Enabled = _channel.CustomDSCEnabled;
            }
        }
        #endregion Method Part

        /// <summary>
        /// Rx invert is allowed only for tones past index 76, which are the entries the DCS filter
        /// maps to (sub-entry k goes to 76+k); "Off" and any lower index disable it.
        /// </summary>
        private void comboBoxRxTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRxTone.Text.Equals("Off"))
            {
                checkBoxRxInvert.Enabled = false;
            }
            else
            {
                if (comboBoxRxTone.SelectedIndex > 76)
                { checkBoxRxInvert.Enabled = true; }
                else
                { checkBoxRxInvert.Enabled = false; }
            }
        }

        /// <summary>
        /// Same rule for Tx: index 77 and above enables Tx invert.
        /// </summary>
        private void comboBoxTxTone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTxTone.Text.Equals("Off"))
            {
                checkBoxTxInvert.Enabled = false;
            }
            else
            {
                if (comboBoxTxTone.SelectedIndex > 76)
                { checkBoxTxInvert.Enabled = true; }
                else
                { checkBoxTxInvert.Enabled = false; }
            }
        }

        /// <summary>
        /// Translates the Rx sub-list choice into the main Rx list, which is the one saved. CTC
        /// maps one to one, Custom adds 56 and DCS adds 76: DCS entry 3 becomes index 79 and Custom
        /// entry 1 becomes 57. Entry 0 maps to 0 under every filter, and under All nothing happens.
        /// </summary>
        private void comboBoxRxTone2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rbToneCTC.Checked)
            {
                this.comboBoxRxTone.SelectedIndex = this.comboBoxRxTone2.SelectedIndex;
            }
            else if (this.rbToneCustom.Checked)
            {
                if (this.comboBoxRxTone2.SelectedIndex > 0)
                {
                    this.comboBoxRxTone.SelectedIndex = this.comboBoxRxTone2.SelectedIndex + 56;
                }
                else
                {
                    this.comboBoxRxTone.SelectedIndex = this.comboBoxRxTone2.SelectedIndex;
                }
            }
            else if (this.rbToneDCS.Checked)
            {
                if (this.comboBoxRxTone2.SelectedIndex > 0)
                {
                    this.comboBoxRxTone.SelectedIndex = this.comboBoxRxTone2.SelectedIndex + 76;
                }
                else
                {
                    this.comboBoxRxTone.SelectedIndex = this.comboBoxRxTone2.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Tx counterpart with the same offsets; setting comboBoxTxTone.SelectedIndex also runs its
        /// handler, which updates Tx invert.
        /// </summary>
        private void comboBoxTxTone2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.rbToneCTC.Checked)
            {
                this.comboBoxTxTone.SelectedIndex = this.comboBoxTxTone2.SelectedIndex;
            }
            else if (this.rbToneCustom.Checked)
            {
                if (this.comboBoxTxTone2.SelectedIndex > 0)
                {
                    this.comboBoxTxTone.SelectedIndex = this.comboBoxTxTone2.SelectedIndex + 56;
                }
                else
                {
                    this.comboBoxTxTone.SelectedIndex = this.comboBoxTxTone2.SelectedIndex;
                }
            }
            else if (this.rbToneDCS.Checked)
            {
                if (this.comboBoxTxTone2.SelectedIndex > 0)
                {
                    this.comboBoxTxTone.SelectedIndex = this.comboBoxTxTone2.SelectedIndex + 76;
                }
                else
                {
                    this.comboBoxTxTone.SelectedIndex = this.comboBoxTxTone2.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control does. Escape sets
        /// DialogResult as Cancel does, and Enter runs the OK path directly.
        /// </summary>
        private void FormChannelData_KeyDown(object sender, KeyEventArgs e)
        {
            //escape key exit
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;

            //enter key save
            if (e.KeyCode == Keys.Enter)
            {
                buttonOK_Click(sender, e);
            }
        }
        //rx
        private void numericUpDownRxFrequency_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        //tx
        private void numericUpDownTxFrequency_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Values below the minimum or above the maximum become 0; a message appears only when
            // the rejected value is not 0, so leaving a 0 in the field is silent. Cancel stays
            // false, so focus may leave.
            if ((sender as NumericUpDown).Value < ETPData.Instance.MinFreqRange())
            {
                if ((sender as NumericUpDown).Value != 0)
                {
                    MessageBox.Show("Invalid Tx Frequency", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                (sender as NumericUpDown).Value = 0;
            }
            if ((sender as NumericUpDown).Value > ETPData.Instance.MaxFreqRange())
            {
                if ((sender as NumericUpDown).Value != 0)
                {
                    MessageBox.Show("Invalid Tx Frequency", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                (sender as NumericUpDown).Value = 0;
            }

            e.Cancel = false;
        }
        //rx
        private void numericUpDownRxFrequency_Enter(object sender, EventArgs e)
        {
            (sender as NumericUpDown).Select(0, (sender as NumericUpDown).ToString().Length);
        }
        //tx
        private void numericUpDownTxFrequency_Enter(object sender, EventArgs e)
        {
            (sender as NumericUpDown).Select(0, (sender as NumericUpDown).ToString().Length);
        }

        private void FormChannelData_VisibleChanged(object sender, EventArgs e)
        {
            // Focus returns to the Rx frequency each time the form is shown. Mono would also move
            // it while the form hides, and so check a channel name that Cancel leaves behind.
            if (this.Visible)
                numericUpDownRxFrequency.Select();
        }

        /// <summary>
        /// Disables and resets everything first, then refuses numbers outside 1..255 with a
        /// message, leaving the form disabled. Otherwise it resets the controls once more and
        /// copies the channel in.
        /// </summary>
        private void FormChannelData_Load(object sender, EventArgs e)
        {
            SetPanelEnabled(false);

            if (_channelNumber <= 0 || _channelNumber > 255)
            {
                MessageBox.Show("Invalid Channel Number");
                return;
            }

            InitUI();

            // Rx is filled before Tx and before the switches below, so any reset caused by the Rx
            // frequency's ValueChanged handler happens before those values are copied in.
            ReverseRxMode();
            ReverseTxMode();

            // Set by index, so a stored SelCall has to be within the list's range or Load throws
            // ArgumentOutOfRangeException.
            comboBoxSelcallTable.SelectedIndex = _channel.SelCall;
            textBoxChannelName.Text = _channel.ChannelName;

            if (_channel.Band == BandType.OnData)
            {
                radioButtonBandwidthNarrow.Checked = true;
            }
            else
            {
                radioButtonBandwidthWide.Checked = true;
            }

            if (_channel.Monitor == SwitchType.On)
            {
                ckbMonitor.Checked = true;
            }
            else
            {
                ckbMonitor.Checked = false;
            }

            if (_channel.Scan == SwitchType.On)
            {
                ckbScan.Checked = true;
            }
            else
            {
                ckbScan.Checked = false;
            }

            if (_channel.Scramble == SwitchType.On)
            {
                ckbScramble.Checked = true;
            }
            else
            {
                ckbScramble.Checked = false;
            }

            if (_channel.BCLO == SwitchType.On)
            {
                ckbBCLO.Checked = true;
            }
            else
            {
                ckbBCLO.Checked = false;
            }
            // 'User TCTCSS
            ReverseCustomTone();
            // 'CustomDCS
            cbCustomTone.Checked = _channel.CustomDSCEnabled;

            // 'Users DCS
            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                // IQ restores the last custom kind: CTC shows the stored text in the numeric box
                // with 001 as the DCS text, and DCS zeroes the numeric box.
                if (_channel.CustomToneType == CustomToneType.CTC)
                {
                    rbCTC.Checked = true;
                    try
                    {
                        nudCustomToneData.Text = _channel.CustomCTCData;
                        textBoxDCS.Text = "001";
                    }
                    catch
                    {
                        nudCustomToneData.Text = "0";
                    }
                }
                else
                {
                    rbDCS.Checked = true;
                    try
                    {
                        nudCustomToneData.Value = 0;

                        // A stored DCS of 0 is shown as 001, the lowest value
                        // textBoxDCS_Validating accepts; 23 is shown as 023.
                        if (_channel.CustomDCSData == 0)
                            textBoxDCS.Text = "001";
                        else
                            textBoxDCS.Text = string.Format("{0:D3}", _channel.CustomDCSData);
                    }
                    catch
                    {
                        textBoxDCS.Text = "";
                    }
                }
            }
            else
            {
                try
                {
                    // Non-IQ models offer only DCS, so only the DCS text is filled.
                    if (_channel.CustomDCSData == 0)
                        textBoxDCS.Text = "001";
                    else
                        textBoxDCS.Text = string.Format("{0:D3}", _channel.CustomDCSData);
                }
                catch
                {
                    textBoxDCS.Text = "";
                }
            }
        }

        /// <summary>
        /// Puts the controls back to their defaults: channel label, frequency limits, tone lists,
        /// selcall and power lists, and switch states. It runs from Load, from
        /// SetPanelEnabled(false) and from the Rx 0 path in OK, so after any of these the switches,
        /// selcall and power are at their defaults.
        /// </summary>
        private void InitUI()
        {
            this.SuspendLayout();

            // With groups on, the label shows the group-relative number; otherwise channel 1 is
            // shown as 0 under ChannelStartZero and as 1 without it.
            if (ETPData.Instance.Group.Enabled == true)
            {
                labelChannelNumber.Text = string.Format("Channel : {0}",
                    Utils.ChannelUtil.GetGroupChannel(_channelNumber));
            }
            else if (ETPData.Instance.Miscellaneous.ChannelStartZero == true)
            {
                labelChannelNumber.Text = string.Format("Channel : {0:D}", _channelNumber - 1);
            }
            else
            {
                labelChannelNumber.Text = string.Format("Channel : {0:D}", _channelNumber);
            }

            // These limits only bound the input; the range a channel may use comes from
            // MinFreqRange and MaxFreqRange in the handlers.
            this.numericUpDownRxFrequency.Minimum = 0;
            this.numericUpDownRxFrequency.Maximum = 1000;
            this.numericUpDownTxFrequency.Minimum = 0;
            this.numericUpDownTxFrequency.Maximum = 1000;

            // The tone lists are rebuilt with their current index kept, unlike the selcall and
            // power lists below, which are reset.
            this.InitUI_Tone();

            comboBoxSelcallTable.BeginUpdate();
            comboBoxSelcallTable.Items.Clear();
            foreach (string item in DataDefine.selCallTable)
            {
                comboBoxSelcallTable.Items.Add(item);
            }
            comboBoxSelcallTable.EndUpdate();

            comboBoxTxPower.BeginUpdate();
            comboBoxTxPower.Items.Clear();
            foreach (string item in DataDefine.txPowerTable)
            {
                comboBoxTxPower.Items.Add(item);
            }
            comboBoxTxPower.EndUpdate();

            // Without the three-step power setting, Mid is removed from the list; the default is
            // then looked up by name, not by index.
            if (ETPData.Instance.Miscellaneous.TxPowerLowMidHigh == false)
            {
                comboBoxTxPower.Items.Remove("Mid");
            }

            comboBoxSelcallTable.SelectedIndex = 0;
            comboBoxTxPower.SelectedIndex = comboBoxTxPower.Items.IndexOf("High");

            ckbMonitor.Checked = false;
            // Scan defaults to on and every other switch to off.
            ckbScan.Checked = true;
            ckbScramble.Checked = false;
            ckbBCLO.Checked = false;
            checkBoxRxInvert.Checked = false;
            checkBoxTxInvert.Checked = false;
            // These groups stay disabled until SetPanelEnabled(true) runs for a valid Rx
            // frequency.
            this.groupBoxTone.Enabled = false;
            this.groupBoxInvert.Enabled = false;
            this.cbCustomTone.Enabled = false;

            // Non-IQ models get DCS as the only custom kind, checked in advance.
            if (ETPData.Instance.BaseModel != BaseModelType.IQ)
            {
                this.rbCTC.Enabled = false;
                this.rbDCS.Checked = true;
                this.labelCustomToneCTCInfo.Visible = false;
            }

            this.ResumeLayout(true);
        }

        private void InitUI_Tone()
        {
            // Saves each main list's index, refills the list from ChannelUtil.GetToneTable() and
            // restores the index. The new table has to be at least as long as the old one or
            // SelectedIndex throws; a saved -1 comes back as no selection.
            int iRxTone = this.comboBoxRxTone.SelectedIndex;
            this.comboBoxRxTone.BeginUpdate();
            this.comboBoxRxTone.Items.Clear();
            // A sub-list keeps the entries of a chosen filter; only under "All" does it take the
            // full table again.
            if (this.rbToneAll.Checked)
                this.comboBoxRxTone2.Items.Clear();

            foreach (string item in Utils.ChannelUtil.GetToneTable())
            {
                this.comboBoxRxTone.Items.Add(item);
                if (this.rbToneAll.Checked)
                    this.comboBoxRxTone2.Items.Add(item);
            }

            this.comboBoxRxTone.SelectedIndex = iRxTone;
            this.comboBoxRxTone.EndUpdate();

            int iTxTone = this.comboBoxTxTone.SelectedIndex;
            this.comboBoxTxTone.BeginUpdate();
            this.comboBoxTxTone.Items.Clear();
            if (this.rbToneAll.Checked)
                this.comboBoxTxTone2.Items.Clear();

            foreach (string item in Utils.ChannelUtil.GetToneTable())
            {
                this.comboBoxTxTone.Items.Add(item);
                if (this.rbToneAll.Checked)
                    this.comboBoxTxTone2.Items.Add(item);
            }

            this.comboBoxTxTone.SelectedIndex = iTxTone;
            this.comboBoxTxTone.EndUpdate();
        }

        // 'CustomCTCSS 
        private void CompileCustomTone()
        {
            // Decimal.ToString uses the current culture; 88.5 becomes "88,5" where the decimal
            // separator is a comma. ReverseCustomTone parses with the same culture.
            ETPData.Instance.UCtcss.Tone1 = this.nudCustomTone1.Value.ToString();
            // The UCtcss store is shared rather than kept per channel, so OK on any channel, or a
            // tab switch, rewrites all twenty tones in it, including those left at 0.
            ETPData.Instance.UCtcss.Tone2 = this.nudCustomTone2.Value.ToString();
            ETPData.Instance.UCtcss.Tone3 = this.nudCustomTone3.Value.ToString();
            ETPData.Instance.UCtcss.Tone4 = this.nudCustomTone4.Value.ToString();
            ETPData.Instance.UCtcss.Tone5 = this.nudCustomTone5.Value.ToString();
            ETPData.Instance.UCtcss.Tone6 = this.nudCustomTone6.Value.ToString();
            ETPData.Instance.UCtcss.Tone7 = this.nudCustomTone7.Value.ToString();
            ETPData.Instance.UCtcss.Tone8 = this.nudCustomTone8.Value.ToString();
            ETPData.Instance.UCtcss.Tone9 = this.nudCustomTone9.Value.ToString();
            ETPData.Instance.UCtcss.Tone10 = this.nudCustomTone10.Value.ToString();
            ETPData.Instance.UCtcss.Tone11 = this.nudCustomTone11.Value.ToString();
            ETPData.Instance.UCtcss.Tone12 = this.nudCustomTone12.Value.ToString();
            ETPData.Instance.UCtcss.Tone13 = this.nudCustomTone13.Value.ToString();
            ETPData.Instance.UCtcss.Tone14 = this.nudCustomTone14.Value.ToString();
            ETPData.Instance.UCtcss.Tone15 = this.nudCustomTone15.Value.ToString();
            ETPData.Instance.UCtcss.Tone16 = this.nudCustomTone16.Value.ToString();
            ETPData.Instance.UCtcss.Tone17 = this.nudCustomTone17.Value.ToString();
            ETPData.Instance.UCtcss.Tone18 = this.nudCustomTone18.Value.ToString();
            ETPData.Instance.UCtcss.Tone19 = this.nudCustomTone19.Value.ToString();
            ETPData.Instance.UCtcss.Tone20 = this.nudCustomTone20.Value.ToString();
        }

        // 'CustomCTCSS String Reverse
        private void ReverseCustomTone()
        {
            // An empty stored string leaves the box at its current value. Convert.ToDecimal parses
            // with the current culture, matching CompileCustomTone; a stored value above the box's
            // maximum of 300 throws ArgumentOutOfRangeException.
            if (ETPData.Instance.UCtcss.Tone1 != string.Empty)
            {
                this.nudCustomTone1.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone1);
            }
            if (ETPData.Instance.UCtcss.Tone2 != string.Empty)
            {
                this.nudCustomTone2.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone2);
            }
            if (ETPData.Instance.UCtcss.Tone3 != string.Empty)
            {
                this.nudCustomTone3.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone3);
            }
            if (ETPData.Instance.UCtcss.Tone4 != string.Empty)
            {
                this.nudCustomTone4.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone4);
            }
            if (ETPData.Instance.UCtcss.Tone5 != string.Empty)
            {
                this.nudCustomTone5.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone5);
            }
            if (ETPData.Instance.UCtcss.Tone6 != string.Empty)
            {
                this.nudCustomTone6.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone6);
            }
            if (ETPData.Instance.UCtcss.Tone7 != string.Empty)
            {
                this.nudCustomTone7.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone7);
            }
            if (ETPData.Instance.UCtcss.Tone8 != string.Empty)
            {
                this.nudCustomTone8.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone8);
            }
            if (ETPData.Instance.UCtcss.Tone9 != string.Empty)
            {
                this.nudCustomTone9.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone9);
            }
            if (ETPData.Instance.UCtcss.Tone10 != string.Empty)
            {
                this.nudCustomTone10.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone10);
            }
            if (ETPData.Instance.UCtcss.Tone11 != string.Empty)
            {
                this.nudCustomTone11.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone11);
            }
            if (ETPData.Instance.UCtcss.Tone12 != string.Empty)
            {
                this.nudCustomTone12.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone12);
            }
            if (ETPData.Instance.UCtcss.Tone13 != string.Empty)
            {
                this.nudCustomTone13.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone13);
            }
            if (ETPData.Instance.UCtcss.Tone14 != string.Empty)
            {
                this.nudCustomTone14.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone14);
            }
            if (ETPData.Instance.UCtcss.Tone15 != string.Empty)
            {
                this.nudCustomTone15.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone15);
            }
            if (ETPData.Instance.UCtcss.Tone16 != string.Empty)
            {
                this.nudCustomTone16.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone16);
            }
            if (ETPData.Instance.UCtcss.Tone17 != string.Empty)
            {
                this.nudCustomTone17.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone17);
            }
            if (ETPData.Instance.UCtcss.Tone18 != string.Empty)
            {
                this.nudCustomTone18.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone18);
            }
            if (ETPData.Instance.UCtcss.Tone19 != string.Empty)
            {
                this.nudCustomTone19.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone19);
            }
            if (ETPData.Instance.UCtcss.Tone20 != string.Empty)
            {
                this.nudCustomTone20.Value = Convert.ToDecimal(ETPData.Instance.UCtcss.Tone20);
            }
        }

        /// <summary>
        /// Shared Validating handler for the custom tone boxes; InitializeComponent attaches it to
        /// tones 1 through 10.
        /// </summary>
        private void nudCustomTone1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Because | binds tighter than &&, this reads v != 0 && (v < 10 | v > 300): 0 is
            // allowed, 5.0 is reset to 0 and keeps focus, and 88.5 passes.
            if (
                ((NumericUpDown)sender).Value != 0
                && ((NumericUpDown)sender).Value < 10M
                | ((NumericUpDown)sender).Value > 300M
                )
            {
                ((NumericUpDown)sender).Value = 0;
                e.Cancel = true;
            }
        }

        // 'Channel Value Check
        private void numericUpDownRxFrequency_ValueChanged(object sender, EventArgs e)
        {
            // A valid Rx frequency enables the form and then lets ModelCheck decide the bandwidth
            // group; an invalid one, or any exception such as the FormatException from ModelCheck,
            // disables and resets it.
            try
            {
                if (FreqValueCheck(numericUpDownRxFrequency.Value))
                {
                    SetPanelEnabled(true);

                    ModelCheck();

                    SetTxPanelEnabled(true);
                }
                else
                {
                    SetPanelEnabled(false);

                    SetTxPanelEnabled(false);
                }
            }
            catch
            {
                SetPanelEnabled(false);
                SetTxPanelEnabled(false);
            }
        }

        // 'Channel Value Check
        private bool FreqValueCheck(decimal value)
        {
            // Returns true only when MinFreqRange <= value <= MaxFreqRange. A value of 0 also
            // disables and resets the form at once through SetPanelEnabled(false), before the
            // caller acts on the result.
            bool flag = true;

            if (value == 0)
            {
                SetPanelEnabled(false);
            }
            if (value < ETPData.Instance.MinFreqRange())
            {
                flag = false;
            }
            if (value > ETPData.Instance.MaxFreqRange())
            {
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Enabled 속성에 따라 컨트롤의 Enabled 변경
        /// </summary>
        /// <param name="enabled"></param>
        private void SetPanelEnabled(bool enabled)
        {
            // Disabling starts with InitUI, so the controls are reset to defaults as well as
            // greyed out.
            if (enabled == false)
                InitUI();

            this.SuspendLayout();

            labelSelcallTable.Enabled = enabled;
            comboBoxSelcallTable.Enabled = enabled;
            labelTxPower.Enabled = enabled;
            comboBoxTxPower.Enabled = enabled;

            labelChannelName.Enabled = enabled;
            textBoxChannelName.Enabled = enabled;
            ckbMonitor.Enabled = enabled;
            ckbScan.Enabled = enabled;
            ckbScramble.Enabled = enabled;
            ckbBCLO.Enabled = enabled;
            cbCustomTone.Enabled = enabled;

            groupBoxInvert.Enabled = enabled;
            groupBoxTone.Enabled = enabled;

            // With the custom tone checked, the custom fields follow the channel's stored flag
            // rather than the checkbox, and the tone group takes the opposite of enabled: a valid
            // frequency with a custom tone leaves the tone lists disabled.
            if (cbCustomTone.Checked == true)
            {
                if (ETPData.Instance.BaseModel == BaseModelType.IQ)
                {
                    nudCustomToneData.Enabled = _channel.CustomDSCEnabled;
                    textBoxDCS.Enabled = _channel.CustomDSCEnabled;
                    rbCTC.Enabled = _channel.CustomDSCEnabled;
                    rbDCS.Enabled = _channel.CustomDSCEnabled;
                }
                else
                {
                    rbCTC.Enabled = false;
                    nudCustomToneData.Enabled = false;
                    rbDCS.Enabled = _channel.CustomDSCEnabled;
                    textBoxDCS.Enabled = _channel.CustomDSCEnabled;
                }
                groupBoxTone.Enabled = !enabled;
            }
            else if (enabled == false)
            {
                // With no custom tone, disabling also switches off the CTC box; enabling leaves it
                // as it is.
                nudCustomToneData.Enabled = enabled;
            }

            // TA overrides the settings above: selcall and the whole custom tone group stay
            // disabled.
            if (ETPData.Instance.BaseModel == BaseModelType.TA)
            {
                labelSelcallTable.Enabled = false;
                comboBoxSelcallTable.Enabled = false;
                gbCustomDCS.Enabled = false;
            }

            this.ResumeLayout(true);
        }

        /// <summary>
        /// TX 패널 Enabled 변경
        /// </summary>
        /// <param name="Enabled"></param>
        private void SetTxPanelEnabled(bool Enabled)
        {
            // Covers only the Tx frequency box and its two labels, which SetPanelEnabled does not
            // touch.
            this.SuspendLayout();

            labelFrequencyTx.Enabled = Enabled;
            numericUpDownTxFrequency.Enabled = Enabled;
            labelFrequencyTxMhz.Enabled = Enabled;

            this.ResumeLayout(true);
        }

        // 'Channel Value Check
        private void numericUpDownRxFrequency_KeyUp(object sender, KeyEventArgs e)
        {
            // Reads Text rather than Value, so the check follows digits as they are typed. Text
            // that Convert.ToDecimal cannot parse in the current culture, such as an empty box,
            // throws and disables the panels. ModelCheck is not called here, so the bandwidth
            // group keeps its last state.
            try
            {
                if (FreqValueCheck(Convert.ToDecimal(numericUpDownRxFrequency.Text)))
                {
                    SetPanelEnabled(true);
                    SetTxPanelEnabled(true);
                }
                else
                {
                    SetPanelEnabled(false);
                    SetTxPanelEnabled(false);
                }
            }
            catch
            {
                SetPanelEnabled(false);
                SetTxPanelEnabled(false);
            }
        }

        /// <summary>
        /// IQ names are checked as a whole by HanConv.CheckAbleChar, and other models check each
        /// character with EtpDataUtil.CheckAbledChar. A rejected name keeps focus and is selected
        /// for retyping.
        /// </summary>
        private void textBoxChannelName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = false;
            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                if (!HanConv.CheckAbleChar(textBoxChannelName.Text))
                {
                    e.Cancel = true;
                    MessageBox.Show("invalid Channel Name");
                    textBoxChannelName.SelectAll();
                }
            }
            else
            {
                char[] characters = this.textBoxChannelName.Text.ToCharArray();
                // The loop does not stop at the first rejected character, so a name with two
                // rejected characters shows the message twice.
                foreach (char c in characters)
                {
                    if (!Data.EtpDataUtil.CheckAbledChar(c))
                    {
                        e.Cancel = true;
                        MessageBox.Show("invalid Channel Name");
                        textBoxChannelName.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every change of cbCustomTone, including the assignment in Load. With a valid Rx,
        /// a checked custom tone disables the tone lists and allows both inverts, and unchecking
        /// re-runs the tone handlers so that invert again follows the chosen tones.
        /// </summary>
        private void cbCustomDCS_CheckStateChanged(object sender, EventArgs e)
        {
            if (FreqValueCheck(numericUpDownRxFrequency.Value) == true)
            {
                this.groupBoxTone.Enabled = !(sender as CheckBox).Checked;
                this.checkBoxRxInvert.Enabled = (sender as CheckBox).Checked;
                this.checkBoxTxInvert.Enabled = (sender as CheckBox).Checked;

                if (!cbCustomTone.Checked)
                {
                    comboBoxRxTone_SelectedIndexChanged(sender, e);
                    comboBoxTxTone_SelectedIndexChanged(sender, e);
                }
            }

            if (ETPData.Instance.BaseModel == BaseModelType.IQ)
            {
                nudCustomToneData.Enabled = (sender as CheckBox).Checked;
                labelCustomToneCTCInfo.Enabled = (sender as CheckBox).Checked;
                rbCTC.Enabled = (sender as CheckBox).Checked;
                rbDCS.Enabled = (sender as CheckBox).Checked;
            }
            else
            {
                // Outside IQ the CTC parts stay off and DCS is forced, so the DCS text is the only
                // custom input.
                nudCustomToneData.Enabled = false;
                labelCustomToneCTCInfo.Enabled = (sender as CheckBox).Checked;
                rbCTC.Enabled = false;
                rbDCS.Enabled = (sender as CheckBox).Checked;
                rbDCS.Checked = true;
                textBoxDCS.Enabled = (sender as CheckBox).Checked;
            }
        }

        /// <summary>
        /// Both directions of a tab switch store the custom tones first and then rebuild the tone
        /// lists, so the lists are rebuilt after the store holds the second tab's values.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CompileCustomTone();
            InitUI_Tone();
        }

        /// <summary>
        /// Limits the name by its byte length under Encoding.Default rather than by characters.
        /// With MaxLength 8 and 7 bytes already typed, a character that takes 2 bytes gives 9 &gt;
        /// 8 and is dropped. Backspace always passes.
        /// </summary>
        private void textBoxChannelName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = false;

            TextBox text = sender as TextBox;

            if (e.KeyChar == 8)// Backspace
            {
                return;
            }

            if (text != null)
            {
                int textLength = System.Text.Encoding.Default.GetByteCount(text.Text);
                int addLength = System.Text.Encoding.Default.GetByteCount(e.KeyChar.ToString());

                if (textLength + addLength > text.MaxLength)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Empty text counts as 0. The value is truncated to an integer before the 10..300 check,
        /// so 9.9 gives 9 and is refused while 300.5 gives 300 and passes. Double.Parse uses the
        /// current culture.
        /// </summary>
        private void nudCustomToneData_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strNudValue = nudCustomToneData.Text;

            if (strNudValue == string.Empty)
            {
                strNudValue = "0";
            }

            // The 10..300 range is enforced only on IQ while the field is enabled (custom CTC tone
            // on). Other models keep this field disabled. Mono validates disabled fields on Close.
            if (ETPData.Instance.BaseModel == BaseModelType.IQ && nudCustomToneData.Enabled)
            {
                int iValue = (int)Double.Parse(strNudValue);

                if (iValue > 300 || iValue < 10)
                {
                    e.Cancel = true;
                    MessageBox.Show("not a valid : CustomCTC Data");
                }
            }
        }

        /// <summary>
        /// Only rbCTC is wired to this handler; checking rbDCS unchecks rbCTC in the same group
        /// box, so this one handler switches between the CTC number and the DCS text in both
        /// directions.
        /// </summary>
        private void rbCTC_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCTC.Checked == true)
            {
                nudCustomToneData.Enabled = true;
                labelCustomToneCTCInfo.Enabled = true;
                textBoxDCS.Enabled = false;
                label48.Enabled = false;
            }
            else
            {
                nudCustomToneData.Enabled = false;
                labelCustomToneCTCInfo.Enabled = false;
                textBoxDCS.Enabled = true;
                label48.Enabled = true;
            }
        }

        /// <summary>
        /// Text that Double.Parse cannot read leaves iValue at 0 and is refused, as is any value
        /// outside 1..777: "023" gives 23 and passes, "778" is refused, and "12.9" is truncated to
        /// 12. With CTC chosen the text is never checked.
        /// </summary>
        private void textBoxDCS_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (rbDCS.Checked == true)
            {
                int iValue = 0;

                try
                {
                    iValue = (int)Double.Parse(textBoxDCS.Text);
                }
                catch (Exception)
                {
                    // 'Do nothing
                }

                if (iValue > 777 || iValue < 1)
                {
                    e.Cancel = true;
                    MessageBox.Show("not a valid : CustomDCS Data");
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Wired to all four filter radios, so one switch runs it twice: once for the radio turned
        /// off and once for the radio turned on. It shows the sub-lists and refills them from the
        /// table for the chosen filter, or hides them under All.
        /// </summary>
        private void rbTone_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxTxTone2.Visible = true;
            comboBoxRxTone2.Visible = true;
            // Setting entry 0 runs the sub-list handlers whenever the index changes; with a filter
            // chosen, they also set the main list to index 0.
            comboBoxRxTone2.SelectedIndex = 0;
            comboBoxTxTone2.SelectedIndex = 0;

            if (this.rbToneCTC.Checked)
            {
                // Read right after the lines above set it, so the rebuilt list returns to its
                // first entry.
                int iRxSelectedTone = comboBoxRxTone2.SelectedIndex;

                comboBoxRxTone2.BeginUpdate();
                comboBoxRxTone2.Items.Clear();

                foreach (string item in DataDefine.toneTableCTC)
                {
                    comboBoxRxTone2.Items.Add(item);
                }
                comboBoxRxTone2.SelectedIndex = iRxSelectedTone;
                comboBoxRxTone2.EndUpdate();

                int iTxSelectedTone = comboBoxTxTone2.SelectedIndex;

                comboBoxTxTone2.BeginUpdate();
                comboBoxTxTone2.Items.Clear();
                foreach (string item in DataDefine.toneTableCTC)
                {
                    comboBoxTxTone2.Items.Add(item);
                }
                comboBoxTxTone2.SelectedIndex = iTxSelectedTone;
                comboBoxTxTone2.EndUpdate();
            }
            else if (this.rbToneDCS.Checked)
            {
                int iRxSelectedTone = comboBoxRxTone2.SelectedIndex;

                comboBoxRxTone2.BeginUpdate();
                comboBoxRxTone2.Items.Clear();

                foreach (string item in DataDefine.toneTableDCS)
                {
                    comboBoxRxTone2.Items.Add(item);
                }
                comboBoxRxTone2.SelectedIndex = iRxSelectedTone;
                comboBoxRxTone2.EndUpdate();

                int iTxSelectedTone = comboBoxTxTone2.SelectedIndex;

                comboBoxTxTone2.BeginUpdate();
                comboBoxTxTone2.Items.Clear();
                foreach (string item in DataDefine.toneTableDCS)
                {
                    comboBoxTxTone2.Items.Add(item);
                }
                comboBoxTxTone2.SelectedIndex = iTxSelectedTone;
                comboBoxTxTone2.EndUpdate();
            }
            else if (this.rbToneCustom.Checked)
            {
                int iRxSelectedTone = comboBoxRxTone2.SelectedIndex;

                comboBoxRxTone2.BeginUpdate();
                comboBoxRxTone2.Items.Clear();

                foreach (string item in DataDefine.toneTableCustom)
                {
                    comboBoxRxTone2.Items.Add(item);
                }
                comboBoxRxTone2.SelectedIndex = iRxSelectedTone;
                comboBoxRxTone2.EndUpdate();

                int iTxSelectedTone = comboBoxTxTone2.SelectedIndex;

                comboBoxTxTone2.BeginUpdate();
                comboBoxTxTone2.Items.Clear();

                foreach (string item in DataDefine.toneTableCustom)
                {
                    comboBoxTxTone2.Items.Add(item);
                }
                comboBoxTxTone2.SelectedIndex = iTxSelectedTone;
                comboBoxTxTone2.EndUpdate();
            }
            else
            {
                // Under All the main lists are used directly; InitUI_Tone refills the sub-lists
                // with the full table the next time it runs.
                this.comboBoxTxTone2.Visible = false;
                this.comboBoxRxTone2.Visible = false;
            }
        }

        /// <summary>
        /// Releases the designer's components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The handlers rely on these values: frequency boxes with six
        /// decimals and an increment of decimal(125,0,0,262144), which has scale 4 and so steps by
        /// 0.0125; custom tone boxes with one decimal and a maximum of 300; the custom data box
        /// with a maximum of 777; Cancel without validation; KeyPreview on; and rbCTC, rbToneAll
        /// and Narrow checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannelData));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelChannelNumber = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.nudCustomTone20 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone19 = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.nudCustomTone18 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone17 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone16 = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.nudCustomTone15 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone14 = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.nudCustomTone13 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone12 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone11 = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.nudCustomTone10 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone9 = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.nudCustomTone8 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone7 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone6 = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.nudCustomTone5 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone4 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudCustomTone3 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone2 = new System.Windows.Forms.NumericUpDown();
            this.nudCustomTone1 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ckbBCLO = new System.Windows.Forms.CheckBox();
            this.labelChannelNameInfo2 = new System.Windows.Forms.Label();
            this.labelChannelNameInfo1 = new System.Windows.Forms.Label();
            this.gbCustomDCS = new System.Windows.Forms.GroupBox();
            this.rbDCS = new System.Windows.Forms.RadioButton();
            this.rbCTC = new System.Windows.Forms.RadioButton();
            this.textBoxDCS = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.labelCustomToneCTCInfo = new System.Windows.Forms.Label();
            this.nudCustomToneData = new System.Windows.Forms.NumericUpDown();
            this.cbCustomTone = new System.Windows.Forms.CheckBox();
            this.textBoxChannelName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTxFrequency = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownRxFrequency = new System.Windows.Forms.NumericUpDown();
            this.labelFrequencyTxMhz = new System.Windows.Forms.Label();
            this.labelFrequencyTx = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBoxTone = new System.Windows.Forms.GroupBox();
            this.rbToneCustom = new System.Windows.Forms.RadioButton();
            this.rbToneDCS = new System.Windows.Forms.RadioButton();
            this.comboBoxTxTone2 = new System.Windows.Forms.ComboBox();
            this.comboBoxRxTone2 = new System.Windows.Forms.ComboBox();
            this.comboBoxTxTone = new System.Windows.Forms.ComboBox();
            this.rbToneCTC = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.rbToneAll = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxRxTone = new System.Windows.Forms.ComboBox();
            this.labelChannelName = new System.Windows.Forms.Label();
            this.groupBoxInvert = new System.Windows.Forms.GroupBox();
            this.checkBoxTxInvert = new System.Windows.Forms.CheckBox();
            this.checkBoxRxInvert = new System.Windows.Forms.CheckBox();
            this.ckbScramble = new System.Windows.Forms.CheckBox();
            this.groupBoxBandwidth = new System.Windows.Forms.GroupBox();
            this.radioButtonBandwidthWide = new System.Windows.Forms.RadioButton();
            this.radioButtonBandwidthNarrow = new System.Windows.Forms.RadioButton();
            this.ckbScan = new System.Windows.Forms.CheckBox();
            this.comboBoxSelcallTable = new System.Windows.Forms.ComboBox();
            this.ckbMonitor = new System.Windows.Forms.CheckBox();
            this.labelSelcallTable = new System.Windows.Forms.Label();
            this.comboBoxTxPower = new System.Windows.Forms.ComboBox();
            this.labelTxPower = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone1)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.gbCustomDCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomToneData)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxFrequency)).BeginInit();
            this.groupBoxTone.SuspendLayout();
            this.groupBoxInvert.SuspendLayout();
            this.groupBoxBandwidth.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelChannelNumber
            // 
            resources.ApplyResources(this.labelChannelNumber, "labelChannelNumber");
            this.labelChannelNumber.Name = "labelChannelNumber";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.nudCustomTone20);
            this.tabPage2.Controls.Add(this.nudCustomTone19);
            this.tabPage2.Controls.Add(this.label27);
            this.tabPage2.Controls.Add(this.label28);
            this.tabPage2.Controls.Add(this.label29);
            this.tabPage2.Controls.Add(this.label30);
            this.tabPage2.Controls.Add(this.nudCustomTone18);
            this.tabPage2.Controls.Add(this.nudCustomTone17);
            this.tabPage2.Controls.Add(this.nudCustomTone16);
            this.tabPage2.Controls.Add(this.label31);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.nudCustomTone15);
            this.tabPage2.Controls.Add(this.nudCustomTone14);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.label40);
            this.tabPage2.Controls.Add(this.nudCustomTone13);
            this.tabPage2.Controls.Add(this.nudCustomTone12);
            this.tabPage2.Controls.Add(this.nudCustomTone11);
            this.tabPage2.Controls.Add(this.label41);
            this.tabPage2.Controls.Add(this.label42);
            this.tabPage2.Controls.Add(this.label43);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Controls.Add(this.label45);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.nudCustomTone10);
            this.tabPage2.Controls.Add(this.nudCustomTone9);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.nudCustomTone8);
            this.tabPage2.Controls.Add(this.nudCustomTone7);
            this.tabPage2.Controls.Add(this.nudCustomTone6);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Controls.Add(this.label25);
            this.tabPage2.Controls.Add(this.label26);
            this.tabPage2.Controls.Add(this.nudCustomTone5);
            this.tabPage2.Controls.Add(this.nudCustomTone4);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.nudCustomTone3);
            this.tabPage2.Controls.Add(this.nudCustomTone2);
            this.tabPage2.Controls.Add(this.nudCustomTone1);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // nudCustomTone20
            // 
            this.nudCustomTone20.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone20, "nudCustomTone20");
            this.nudCustomTone20.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone20.Name = "nudCustomTone20";
            // 
            // nudCustomTone19
            // 
            this.nudCustomTone19.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone19, "nudCustomTone19");
            this.nudCustomTone19.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone19.Name = "nudCustomTone19";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // nudCustomTone18
            // 
            this.nudCustomTone18.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone18, "nudCustomTone18");
            this.nudCustomTone18.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone18.Name = "nudCustomTone18";
            // 
            // nudCustomTone17
            // 
            this.nudCustomTone17.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone17, "nudCustomTone17");
            this.nudCustomTone17.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone17.Name = "nudCustomTone17";
            // 
            // nudCustomTone16
            // 
            this.nudCustomTone16.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone16, "nudCustomTone16");
            this.nudCustomTone16.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone16.Name = "nudCustomTone16";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // nudCustomTone15
            // 
            this.nudCustomTone15.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone15, "nudCustomTone15");
            this.nudCustomTone15.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone15.Name = "nudCustomTone15";
            // 
            // nudCustomTone14
            // 
            this.nudCustomTone14.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone14, "nudCustomTone14");
            this.nudCustomTone14.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone14.Name = "nudCustomTone14";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // nudCustomTone13
            // 
            this.nudCustomTone13.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone13, "nudCustomTone13");
            this.nudCustomTone13.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone13.Name = "nudCustomTone13";
            // 
            // nudCustomTone12
            // 
            this.nudCustomTone12.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone12, "nudCustomTone12");
            this.nudCustomTone12.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone12.Name = "nudCustomTone12";
            // 
            // nudCustomTone11
            // 
            this.nudCustomTone11.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone11, "nudCustomTone11");
            this.nudCustomTone11.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone11.Name = "nudCustomTone11";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // nudCustomTone10
            // 
            this.nudCustomTone10.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone10, "nudCustomTone10");
            this.nudCustomTone10.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone10.Name = "nudCustomTone10";
            this.nudCustomTone10.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone9
            // 
            this.nudCustomTone9.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone9, "nudCustomTone9");
            this.nudCustomTone9.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone9.Name = "nudCustomTone9";
            this.nudCustomTone9.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // nudCustomTone8
            // 
            this.nudCustomTone8.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone8, "nudCustomTone8");
            this.nudCustomTone8.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone8.Name = "nudCustomTone8";
            this.nudCustomTone8.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone7
            // 
            this.nudCustomTone7.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone7, "nudCustomTone7");
            this.nudCustomTone7.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone7.Name = "nudCustomTone7";
            this.nudCustomTone7.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone6
            // 
            this.nudCustomTone6.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone6, "nudCustomTone6");
            this.nudCustomTone6.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone6.Name = "nudCustomTone6";
            this.nudCustomTone6.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // nudCustomTone5
            // 
            this.nudCustomTone5.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone5, "nudCustomTone5");
            this.nudCustomTone5.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone5.Name = "nudCustomTone5";
            this.nudCustomTone5.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone4
            // 
            this.nudCustomTone4.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone4, "nudCustomTone4");
            this.nudCustomTone4.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone4.Name = "nudCustomTone4";
            this.nudCustomTone4.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudCustomTone3
            // 
            this.nudCustomTone3.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone3, "nudCustomTone3");
            this.nudCustomTone3.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone3.Name = "nudCustomTone3";
            this.nudCustomTone3.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone2
            // 
            this.nudCustomTone2.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone2, "nudCustomTone2");
            this.nudCustomTone2.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone2.Name = "nudCustomTone2";
            this.nudCustomTone2.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // nudCustomTone1
            // 
            this.nudCustomTone1.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomTone1, "nudCustomTone1");
            this.nudCustomTone1.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.nudCustomTone1.Name = "nudCustomTone1";
            this.nudCustomTone1.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomTone1_Validating);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.ckbBCLO);
            this.tabPage1.Controls.Add(this.labelChannelNameInfo2);
            this.tabPage1.Controls.Add(this.labelChannelNameInfo1);
            this.tabPage1.Controls.Add(this.gbCustomDCS);
            this.tabPage1.Controls.Add(this.textBoxChannelName);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBoxTone);
            this.tabPage1.Controls.Add(this.labelChannelName);
            this.tabPage1.Controls.Add(this.groupBoxInvert);
            this.tabPage1.Controls.Add(this.ckbScramble);
            this.tabPage1.Controls.Add(this.groupBoxBandwidth);
            this.tabPage1.Controls.Add(this.ckbScan);
            this.tabPage1.Controls.Add(this.comboBoxSelcallTable);
            this.tabPage1.Controls.Add(this.ckbMonitor);
            this.tabPage1.Controls.Add(this.labelSelcallTable);
            this.tabPage1.Controls.Add(this.comboBoxTxPower);
            this.tabPage1.Controls.Add(this.labelTxPower);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ckbBCLO
            // 
            resources.ApplyResources(this.ckbBCLO, "ckbBCLO");
            this.ckbBCLO.Name = "ckbBCLO";
            this.ckbBCLO.UseVisualStyleBackColor = true;
            // 
            // labelChannelNameInfo2
            // 
            resources.ApplyResources(this.labelChannelNameInfo2, "labelChannelNameInfo2");
            this.labelChannelNameInfo2.Name = "labelChannelNameInfo2";
            // 
            // labelChannelNameInfo1
            // 
            resources.ApplyResources(this.labelChannelNameInfo1, "labelChannelNameInfo1");
            this.labelChannelNameInfo1.Name = "labelChannelNameInfo1";
            // 
            // gbCustomDCS
            // 
            this.gbCustomDCS.Controls.Add(this.rbDCS);
            this.gbCustomDCS.Controls.Add(this.rbCTC);
            this.gbCustomDCS.Controls.Add(this.textBoxDCS);
            this.gbCustomDCS.Controls.Add(this.label48);
            this.gbCustomDCS.Controls.Add(this.labelCustomToneCTCInfo);
            this.gbCustomDCS.Controls.Add(this.nudCustomToneData);
            this.gbCustomDCS.Controls.Add(this.cbCustomTone);
            resources.ApplyResources(this.gbCustomDCS, "gbCustomDCS");
            this.gbCustomDCS.Name = "gbCustomDCS";
            this.gbCustomDCS.TabStop = false;
            // 
            // rbDCS
            // 
            resources.ApplyResources(this.rbDCS, "rbDCS");
            this.rbDCS.Name = "rbDCS";
            this.rbDCS.UseVisualStyleBackColor = true;
            // 
            // rbCTC
            // 
            resources.ApplyResources(this.rbCTC, "rbCTC");
            this.rbCTC.Checked = true;
            this.rbCTC.Name = "rbCTC";
            this.rbCTC.TabStop = true;
            this.rbCTC.UseVisualStyleBackColor = true;
            this.rbCTC.CheckedChanged += new System.EventHandler(this.rbCTC_CheckedChanged);
            // 
            // textBoxDCS
            // 
            this.textBoxDCS.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.textBoxDCS, "textBoxDCS");
            this.textBoxDCS.Name = "textBoxDCS";
            this.textBoxDCS.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDCS_Validating);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // labelCustomToneCTCInfo
            // 
            resources.ApplyResources(this.labelCustomToneCTCInfo, "labelCustomToneCTCInfo");
            this.labelCustomToneCTCInfo.Name = "labelCustomToneCTCInfo";
            // 
            // nudCustomToneData
            // 
            this.nudCustomToneData.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCustomToneData, "nudCustomToneData");
            this.nudCustomToneData.Maximum = new decimal(new int[] { 777, 0, 0, 0 });
            this.nudCustomToneData.Name = "nudCustomToneData";
            this.nudCustomToneData.Validating += new System.ComponentModel.CancelEventHandler(this.nudCustomToneData_Validating);
            // 
            // cbCustomTone
            // 
            resources.ApplyResources(this.cbCustomTone, "cbCustomTone");
            this.cbCustomTone.Name = "cbCustomTone";
            this.cbCustomTone.UseVisualStyleBackColor = true;
            this.cbCustomTone.CheckStateChanged += new System.EventHandler(this.cbCustomDCS_CheckStateChanged);
            // 
            // textBoxChannelName
            // 
            resources.ApplyResources(this.textBoxChannelName, "textBoxChannelName");
            this.textBoxChannelName.Name = "textBoxChannelName";
            this.textBoxChannelName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxChannelName_KeyPress);
            this.textBoxChannelName.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxChannelName_Validating);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownTxFrequency);
            this.groupBox1.Controls.Add(this.numericUpDownRxFrequency);
            this.groupBox1.Controls.Add(this.labelFrequencyTxMhz);
            this.groupBox1.Controls.Add(this.labelFrequencyTx);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // numericUpDownTxFrequency
            // 
            this.numericUpDownTxFrequency.DecimalPlaces = 6;
            resources.ApplyResources(this.numericUpDownTxFrequency, "numericUpDownTxFrequency");
            this.numericUpDownTxFrequency.Increment = new decimal(new int[] { 125, 0, 0, 262144 });
            this.numericUpDownTxFrequency.Name = "numericUpDownTxFrequency";
            this.numericUpDownTxFrequency.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownTxFrequency_Validating);
            this.numericUpDownTxFrequency.Enter += new System.EventHandler(this.numericUpDownTxFrequency_Enter);
            // 
            // numericUpDownRxFrequency
            // 
            this.numericUpDownRxFrequency.DecimalPlaces = 6;
            this.numericUpDownRxFrequency.Increment = new decimal(new int[] { 125, 0, 0, 262144 });
            resources.ApplyResources(this.numericUpDownRxFrequency, "numericUpDownRxFrequency");
            this.numericUpDownRxFrequency.Name = "numericUpDownRxFrequency";
            this.numericUpDownRxFrequency.ValueChanged += new System.EventHandler(this.numericUpDownRxFrequency_ValueChanged);
            this.numericUpDownRxFrequency.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownRxFrequency_Validating);
            this.numericUpDownRxFrequency.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericUpDownRxFrequency_KeyUp);
            this.numericUpDownRxFrequency.Enter += new System.EventHandler(this.numericUpDownRxFrequency_Enter);
            // 
            // labelFrequencyTxMhz
            // 
            resources.ApplyResources(this.labelFrequencyTxMhz, "labelFrequencyTxMhz");
            this.labelFrequencyTxMhz.Name = "labelFrequencyTxMhz";
            // 
            // labelFrequencyTx
            // 
            resources.ApplyResources(this.labelFrequencyTx, "labelFrequencyTx");
            this.labelFrequencyTx.Name = "labelFrequencyTx";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // groupBoxTone
            // 
            this.groupBoxTone.Controls.Add(this.rbToneCustom);
            this.groupBoxTone.Controls.Add(this.rbToneDCS);
            this.groupBoxTone.Controls.Add(this.comboBoxTxTone2);
            this.groupBoxTone.Controls.Add(this.comboBoxRxTone2);
            this.groupBoxTone.Controls.Add(this.comboBoxTxTone);
            this.groupBoxTone.Controls.Add(this.rbToneCTC);
            this.groupBoxTone.Controls.Add(this.label4);
            this.groupBoxTone.Controls.Add(this.rbToneAll);
            this.groupBoxTone.Controls.Add(this.label5);
            this.groupBoxTone.Controls.Add(this.comboBoxRxTone);
            resources.ApplyResources(this.groupBoxTone, "groupBoxTone");
            this.groupBoxTone.Name = "groupBoxTone";
            this.groupBoxTone.TabStop = false;
            // 
            // rbToneCustom
            // 
            resources.ApplyResources(this.rbToneCustom, "rbToneCustom");
            this.rbToneCustom.Name = "rbToneCustom";
            this.rbToneCustom.TabStop = true;
            this.rbToneCustom.UseVisualStyleBackColor = true;
            this.rbToneCustom.CheckedChanged += new System.EventHandler(this.rbTone_CheckedChanged);
            // 
            // rbToneDCS
            // 
            resources.ApplyResources(this.rbToneDCS, "rbToneDCS");
            this.rbToneDCS.Name = "rbToneDCS";
            this.rbToneDCS.TabStop = true;
            this.rbToneDCS.UseVisualStyleBackColor = true;
            this.rbToneDCS.CheckedChanged += new System.EventHandler(this.rbTone_CheckedChanged);
            // 
            // comboBoxTxTone2
            // 
            this.comboBoxTxTone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTxTone2, "comboBoxTxTone2");
            this.comboBoxTxTone2.FormattingEnabled = true;
            this.comboBoxTxTone2.Name = "comboBoxTxTone2";
            this.comboBoxTxTone2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTxTone2_SelectedIndexChanged);
            // 
            // comboBoxRxTone2
            // 
            this.comboBoxRxTone2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRxTone2, "comboBoxRxTone2");
            this.comboBoxRxTone2.FormattingEnabled = true;
            this.comboBoxRxTone2.Name = "comboBoxRxTone2";
            this.comboBoxRxTone2.SelectedIndexChanged += new System.EventHandler(this.comboBoxRxTone2_SelectedIndexChanged);
            // 
            // comboBoxTxTone
            // 
            this.comboBoxTxTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTxTone, "comboBoxTxTone");
            this.comboBoxTxTone.FormattingEnabled = true;
            this.comboBoxTxTone.Name = "comboBoxTxTone";
            this.comboBoxTxTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxTxTone_SelectedIndexChanged);
            // 
            // rbToneCTC
            // 
            resources.ApplyResources(this.rbToneCTC, "rbToneCTC");
            this.rbToneCTC.Name = "rbToneCTC";
            this.rbToneCTC.TabStop = true;
            this.rbToneCTC.UseVisualStyleBackColor = true;
            this.rbToneCTC.CheckedChanged += new System.EventHandler(this.rbTone_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rbToneAll
            // 
            resources.ApplyResources(this.rbToneAll, "rbToneAll");
            this.rbToneAll.Checked = true;
            this.rbToneAll.Name = "rbToneAll";
            this.rbToneAll.TabStop = true;
            this.rbToneAll.UseVisualStyleBackColor = true;
            this.rbToneAll.CheckedChanged += new System.EventHandler(this.rbTone_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // comboBoxRxTone
            // 
            this.comboBoxRxTone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRxTone, "comboBoxRxTone");
            this.comboBoxRxTone.FormattingEnabled = true;
            this.comboBoxRxTone.Name = "comboBoxRxTone";
            this.comboBoxRxTone.SelectedIndexChanged += new System.EventHandler(this.comboBoxRxTone_SelectedIndexChanged);
            // 
            // labelChannelName
            // 
            resources.ApplyResources(this.labelChannelName, "labelChannelName");
            this.labelChannelName.Name = "labelChannelName";
            // 
            // groupBoxInvert
            // 
            this.groupBoxInvert.Controls.Add(this.checkBoxTxInvert);
            this.groupBoxInvert.Controls.Add(this.checkBoxRxInvert);
            resources.ApplyResources(this.groupBoxInvert, "groupBoxInvert");
            this.groupBoxInvert.Name = "groupBoxInvert";
            this.groupBoxInvert.TabStop = false;
            // 
            // checkBoxTxInvert
            // 
            resources.ApplyResources(this.checkBoxTxInvert, "checkBoxTxInvert");
            this.checkBoxTxInvert.Name = "checkBoxTxInvert";
            this.checkBoxTxInvert.UseVisualStyleBackColor = true;
            // 
            // checkBoxRxInvert
            // 
            resources.ApplyResources(this.checkBoxRxInvert, "checkBoxRxInvert");
            this.checkBoxRxInvert.Name = "checkBoxRxInvert";
            this.checkBoxRxInvert.UseVisualStyleBackColor = true;
            // 
            // ckbScramble
            // 
            resources.ApplyResources(this.ckbScramble, "ckbScramble");
            this.ckbScramble.Name = "ckbScramble";
            this.ckbScramble.UseVisualStyleBackColor = true;
            // 
            // groupBoxBandwidth
            // 
            this.groupBoxBandwidth.Controls.Add(this.radioButtonBandwidthWide);
            this.groupBoxBandwidth.Controls.Add(this.radioButtonBandwidthNarrow);
            resources.ApplyResources(this.groupBoxBandwidth, "groupBoxBandwidth");
            this.groupBoxBandwidth.Name = "groupBoxBandwidth";
            this.groupBoxBandwidth.TabStop = false;
            // 
            // radioButtonBandwidthWide
            // 
            resources.ApplyResources(this.radioButtonBandwidthWide, "radioButtonBandwidthWide");
            this.radioButtonBandwidthWide.Name = "radioButtonBandwidthWide";
            this.radioButtonBandwidthWide.UseVisualStyleBackColor = true;
            // 
            // radioButtonBandwidthNarrow
            // 
            resources.ApplyResources(this.radioButtonBandwidthNarrow, "radioButtonBandwidthNarrow");
            this.radioButtonBandwidthNarrow.Checked = true;
            this.radioButtonBandwidthNarrow.Name = "radioButtonBandwidthNarrow";
            this.radioButtonBandwidthNarrow.TabStop = true;
            this.radioButtonBandwidthNarrow.UseVisualStyleBackColor = true;
            // 
            // ckbScan
            // 
            resources.ApplyResources(this.ckbScan, "ckbScan");
            this.ckbScan.Name = "ckbScan";
            this.ckbScan.UseVisualStyleBackColor = true;
            // 
            // comboBoxSelcallTable
            // 
            this.comboBoxSelcallTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSelcallTable, "comboBoxSelcallTable");
            this.comboBoxSelcallTable.FormattingEnabled = true;
            this.comboBoxSelcallTable.Name = "comboBoxSelcallTable";
            // 
            // ckbMonitor
            // 
            resources.ApplyResources(this.ckbMonitor, "ckbMonitor");
            this.ckbMonitor.Name = "ckbMonitor";
            this.ckbMonitor.UseVisualStyleBackColor = true;
            // 
            // labelSelcallTable
            // 
            resources.ApplyResources(this.labelSelcallTable, "labelSelcallTable");
            this.labelSelcallTable.Name = "labelSelcallTable";
            // 
            // comboBoxTxPower
            // 
            this.comboBoxTxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxTxPower, "comboBoxTxPower");
            this.comboBoxTxPower.FormattingEnabled = true;
            this.comboBoxTxPower.Name = "comboBoxTxPower";
            // 
            // labelTxPower
            // 
            resources.ApplyResources(this.labelTxPower, "labelTxPower");
            this.labelTxPower.Name = "labelTxPower";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // FormChannelData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelChannelNumber);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChannelData";
            this.Load += new System.EventHandler(this.FormChannelData_Load);
            this.VisibleChanged += new System.EventHandler(this.FormChannelData_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChannelData_KeyDown);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomTone1)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbCustomDCS.ResumeLayout(false);
            this.gbCustomDCS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCustomToneData)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTxFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRxFrequency)).EndInit();
            this.groupBoxTone.ResumeLayout(false);
            this.groupBoxTone.PerformLayout();
            this.groupBoxInvert.ResumeLayout(false);
            this.groupBoxInvert.PerformLayout();
            this.groupBoxBandwidth.ResumeLayout(false);
            this.groupBoxBandwidth.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Drives the channel, auto-edit and tone auto-edit dialogs through their controls, and checks both
 * what they show and what they hand back or write into the image. SetUpChannel gives channel 3
 * known frequencies, tones, invert, name and scan after a New and Clear. CloseMessageBoxes runs a
 * timer that closes message boxes and counts them in messagesShown, so tests that expect or forbid
 * a message can assert on that count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CylaTo.Data;
using CylaTo.Licenses;
using CylaTo.UI;
using Xunit;

namespace CylaTo.Tests
{
    /// <summary>
    /// The dialogs, shown without a modal loop and driven through their controls.
    /// </summary>
    public class FormTests
    {
        static Channel SetUpChannel(EepromData image)
        {
            // New and Clear come first, so the channel starts from a cleared image.
            image.LastSystemCommand = SystemCommand.New;
            image.Clear();
            Channel channel = image.Channels.Channel[2];
            channel.RxFreq = 145.5m;
            channel.TxFreq = 145.6m;
            channel.RxToneIndex = 9;
            channel.TxToneIndex = 90;
            channel.TxInvert = SwitchType.On;
            channel.CompileRxMode();
            channel.CompileTxMode();
            channel.ChannelName = "BASE";
            channel.Scan = SwitchType.On;
            return channel;
        }

        /// <summary>
        /// Reset by each CloseMessageBoxes call and read by the test once the dialog work is done.
        /// </summary>
        static int messagesShown;

        /// <summary>
        /// A message box would hold the test in its modal loop: the timer closes each one and
        /// counts it.
        /// </summary>
        static Timer CloseMessageBoxes()
        {
            messagesShown = 0;
            // A Windows Forms timer ticks on the UI thread every 100 ms, so it can close message
            // boxes while a test waits inside a modal loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The open forms are copied to a list first, since closing one changes
                // Application.OpenForms during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                {
                    // A form whose type is declared inside MessageBox is taken as a message box.
                    if (open.GetType().DeclaringType == typeof(MessageBox))
                    {
                        messagesShown++;
                        open.Close();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void ChannelDataShowsTheChannelAndOkWritesTheEdits()
        {
            Channel channel = SetUpChannel(TestSetup.Start(ProgramType.Full));
            // Channel number 3 opens the image's channel at index 2.
            using (FormChannelData form = new FormChannelData(3))
            {
                form.Show();
                Assert.Equal(145.5m, TestSetup.Control<NumericUpDown>(form, "numericUpDownRxFrequency").Value);
                Assert.Equal(145.6m, TestSetup.Control<NumericUpDown>(form, "numericUpDownTxFrequency").Value);
                Assert.Equal(9, TestSetup.Control<ComboBox>(form, "comboBoxRxTone").SelectedIndex);
                Assert.Equal(90, TestSetup.Control<ComboBox>(form, "comboBoxTxTone").SelectedIndex);
                Assert.True(TestSetup.Control<CheckBox>(form, "checkBoxTxInvert").Checked);
                Assert.True(TestSetup.Control<CheckBox>(form, "ckbScan").Checked);
                Assert.Equal("BASE", TestSetup.Control<TextBox>(form, "textBoxChannelName").Text);

                TestSetup.Control<NumericUpDown>(form, "numericUpDownRxFrequency").Value = 150.25m;
                TestSetup.Control<NumericUpDown>(form, "numericUpDownTxFrequency").Value = 155.75m;
                // With DCS selected, index 3 of comboBoxRxTone2 is stored as RX tone index 79, as
                // the check after OK shows.
                TestSetup.Control<RadioButton>(form, "rbToneDCS").Checked = true;
                TestSetup.Control<ComboBox>(form, "comboBoxRxTone2").SelectedIndex = 3;
                TestSetup.Control<CheckBox>(form, "checkBoxRxInvert").Checked = true;
                TestSetup.Control<ComboBox>(form, "comboBoxTxPower").SelectedItem = "Low";
                TestSetup.Control<TextBox>(form, "textBoxChannelName").Text = "GATE";
                TestSetup.Control<CheckBox>(form, "ckbScan").Checked = false;
                TestSetup.Control<Button>(form, "buttonOK").PerformClick();
            }

            // Reverse reads the compiled bytes back into fields, so the checks see what OK wrote
            // into the image.
            channel.Reverse();
            Assert.Equal(150.25m, channel.RxFreq);
            Assert.Equal(155.75m, channel.TxFreq);
            Assert.Equal(79, channel.RxToneIndex);
            Assert.Equal(SwitchType.OnData, channel.RxInvert);
            Assert.Equal(PowerType.Low, channel.Power);
            Assert.Equal("GATE", channel.ChannelName);
            Assert.Equal(SwitchType.Off, channel.Scan);
            // Once OK has given it frequencies, the channel is enabled.
            Assert.True(channel.Enabled);
        }

        [Fact]
        public void OkClosesAnIqChannelWhoseCustomToneIsOff()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            // ChangeModelAndClear with IQ100 clears the image for that model before the dialog
            // opens.
            image.LastSystemCommand = SystemCommand.ChangeModelAndClear;
            image.BaseModel = BaseModelType.IQ;
            image.Model = ModelType.IQ100;
            image.Clear();
            using (FormChannelData form = new FormChannelData(5))
            using (CloseMessageBoxes())
            {
                form.Show();
                TestSetup.Control<NumericUpDown>(form, "numericUpDownRxFrequency").Value = 138.5m;
                TestSetup.Control<NumericUpDown>(form, "numericUpDownTxFrequency").Value = 138.5m;
                TestSetup.Control<TextBox>(form, "textBoxChannelName").Text = "PORT";
                TestSetup.Control<Button>(form, "buttonOK").PerformClick();

                // OK must pass without any message box and close the form.
                Assert.Equal(0, messagesShown);
                Assert.False(form.Visible);
            }

            Channel channel = image.Channels.Channel[4];
            channel.Reverse();
            // Reverse shows that both frequencies and the name were written to channel 5, at index
            // 4.
            Assert.Equal(new object[] { 138.5m, 138.5m, "PORT" }, new object[] { channel.RxFreq, channel.TxFreq, channel.ChannelName });
        }

        [Fact]
        public void AChannelNameTheModelCannotShowHoldsTheFocusButCancelCloses()
        {
            SetUpChannel(TestSetup.Start(ProgramType.Full));
            using (FormChannelData form = new FormChannelData(3))
            using (CloseMessageBoxes())
            {
                TextBox name = TestSetup.Control<TextBox>(form, "textBoxChannelName");
                // Records the control that holds focus right after the attempt to leave the name
                // box.
                Control heldBy = null;
                bool stuck = false;
                Timer watchdog = new Timer { Interval = 3000 };
                // If Cancel fails to close the form within three seconds, the watchdog marks the
                // run stuck, puts in a valid name and closes the form so ShowDialog returns.
                watchdog.Tick += delegate { watchdog.Stop(); stuck = true; name.Text = "AB"; form.Close(); };
                form.Shown += delegate
                {
                    // Inside ShowDialog the form is live, so moving focus away from the rejected
                    // name "A~B" shows one message and leaves focus on the name box.
                    name.Focus();
                    name.Text = "A~B";
                    TestSetup.Control<CheckBox>(form, "ckbScan").Focus();
                    heldBy = form.ActiveControl;
                    watchdog.Start();
                    // Cancel must still close the form although the name box holds the focus.
                    TestSetup.Control<Button>(form, "buttonCancel").PerformClick();
                };
                form.ShowDialog();
                watchdog.Dispose();

                Assert.Equal(1, messagesShown);
                Assert.Same(name, heldBy);
                Assert.False(stuck);
            }
        }

        [Fact]
        public void ACustomToneFromTheSecondTabReachesUserCtcssAndTheToneList()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            SetUpChannel(image);
            using (FormChannelData form = new FormChannelData(3))
            {
                form.Show();
                TestSetup.Control<NumericUpDown>(form, "nudCustomTone3").Value = 88.5m;
                // The checks follow a switch to the second tab, after which the tone value is
                // found in UCtcss.Tone3 as text.
                TestSetup.Control<TabControl>(form, "tabControl1").SelectedIndex = 1;

                Assert.Equal(88.5m.ToString(), image.UCtcss.Tone3);
                // This matches GetToneTable, which puts custom slot i, counting from 0, at 57 + i,
                // so slot 3 lands at 59.
                Assert.Equal(88.5m.ToString(), TestSetup.Control<ComboBox>(form, "comboBoxRxTone").Items[59]);

                // Each tab switch refills the tone lists; a sub-list keeps one copy of its entries.
                TestSetup.Control<TabControl>(form, "tabControl1").SelectedIndex = 0;
                // After two refills the sub-list holds one entry per tone table item, not two
                // copies.
                Assert.Equal(DataDefine.toneTable.Length, TestSetup.Control<ComboBox>(form, "comboBoxRxTone2").Items.Count);
                TestSetup.Control<RadioButton>(form, "rbToneDCS").Checked = true;
                TestSetup.Control<TabControl>(form, "tabControl1").SelectedIndex = 1;
                // With DCS chosen, the TX sub-list holds the DCS table instead.
                Assert.Equal(DataDefine.toneTableDCS.Length, TestSetup.Control<ComboBox>(form, "comboBoxTxTone2").Items.Count);
            }
        }

        [Fact]
        public void AutoEditHidesFreqAndLineForUserAndKeepsTheStartInRange()
        {
            EepromData image = TestSetup.Start(ProgramType.User);
            using (FormAutoEdit form = new FormAutoEdit(AutoEditTarget.TX, 136m, 174m))
            {
                form.Show();
                // Under User the freq and line panel is hidden, in line with the generator
                // ignoring those values for User.
                Assert.False(TestSetup.Control<Panel>(form, "panelFreqLine").Visible);
                Assert.Equal("TX", TestSetup.Control<TextBox>(form, "textBoxTarget").Text);

                // 180 is above the 174 maximum passed in, so OK turns disabled and Return leaves
                // the dialog open.
                TestSetup.Control<NumericUpDown>(form, "nudStartFreq").Value = 180m;
                Assert.False(TestSetup.Control<Button>(form, "buttonOK").Enabled);
                TestSetup.Invoke(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.True(form.Visible);
                TestSetup.Control<NumericUpDown>(form, "nudStartFreq").Value = 140m;
                Assert.True(TestSetup.Control<Button>(form, "buttonOK").Enabled);
                TestSetup.Invoke(form, "OnKeyDown", new KeyEventArgs(Keys.Return));
                // Return acts only while OK is enabled; now it sets DialogResult to OK.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(140m, form.StartFreq);
            }
        }

        [Fact]
        public void AutoEditOkReturnsTheChosenValues()
        {
            // Key data that gives the model more channels than the designer's 255.
            ETPData.KeyData = new KeyData(ProgramType.Full, CompanyType.General,
                new Dictionary<string, ModelLimit> { { "EP-100", new ModelLimit(136, 174, 5, 21400000, 256) } });
            // The image is built with 256 as its second argument, and nudEndCh then defaults to
            // 256, past the designer's 255.
            ETPData.Instance = new EepromData(8192, 256);
            FormAutoEdit form = new FormAutoEdit(AutoEditTarget.RX, 136m, 174m);
            form.Show();
            Assert.Equal(256, TestSetup.Control<NumericUpDown>(form, "nudEndCh").Value);
            // Under Full the freq and line panel is shown.
            Assert.True(TestSetup.Control<Panel>(form, "panelFreqLine").Visible);
            TestSetup.Control<NumericUpDown>(form, "nudStarCh").Value = 3;
            TestSetup.Control<NumericUpDown>(form, "nudEndCh").Value = 9;
            TestSetup.Control<NumericUpDown>(form, "nudStartFreq").Value = 150.5m;
            TestSetup.Control<NumericUpDown>(form, "nudFreqStep").Value = 25m;
            TestSetup.Control<RadioButton>(form, "rbDecrease").Checked = true;
            TestSetup.Control<CheckBox>(form, "cbScan").Checked = false;
            TestSetup.Control<ComboBox>(form, "comboBoxFreq").SelectedIndex = 2;
            TestSetup.Control<ComboBox>(form, "comboBoxLine").SelectedIndex = 5;
            TestSetup.Control<Button>(form, "buttonOK").PerformClick();

            // Freq and Line return the selected combo indexes 2 and 5 as they are.
            Assert.Equal(new object[] { 3, 9, 150.5m, 25m, SwitchType.Off, Direction.Decrease, 2, 5 },
                         new object[] { form.StartChannel, form.EndChannel, form.StartFreq, form.FreqStep, form.Scan, form.Direction, form.Freq, form.Line });
        }

        [Fact]
        public void ToneAutoEditOkReturnsTheChosenValues()
        {
            TestSetup.Start(ProgramType.Full);
            FormToneAutoEdit form = new FormToneAutoEdit();
            form.Show();
            TestSetup.Control<CheckBox>(form, "cbTxToneCode").Checked = false;
            TestSetup.Control<ComboBox>(form, "cbStartChannel").SelectedIndex = 4;
            TestSetup.Control<ComboBox>(form, "cbEndChannel").SelectedIndex = 30;
            TestSetup.Control<ComboBox>(form, "cbToneCodeStep").SelectedIndex = 3;
            TestSetup.Control<ComboBox>(form, "cbStartToneCode").SelectedIndex = 77;
            TestSetup.Control<ComboBox>(form, "comboBoxTone").SelectedIndex = 4;
            TestSetup.Control<ComboBox>(form, "comboBoxLine").SelectedIndex = 2;
            TestSetup.Control<RadioButton>(form, "rbDecrease").Checked = true;
            TestSetup.Control<Button>(form, "buttonOK").PerformClick();

            // The channel combos are 0-based, so indexes 4 and 30 come back as channels 5 and 31,
            // while step, start tone, tone and line return their indexes unchanged.
            Assert.Equal(new object[] { true, false, 5, 31, 3, 77, 4, 2, Direction.Decrease },
                         new object[] { form.RxTone, form.TxTone, form.StartChannel, form.EndChannel, form.Step, form.StartToneIndex, form.Tone, form.Line, form.Direction });
            form.Close();
        }
    }
}

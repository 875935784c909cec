/*
 * Drives FormMain over the shared EepromData from TestSetup.Start: choosing a model from the menu,
 * File New, saving and opening files, applying the auto-edit dialogs, and writing to and reading
 * from a radio. Checks go both to the image and to the rows of listViewChannels. There, column 1
 * shows the RX frequency, 2 the TX frequency, 3 the TX tone and 5 the name, each frequency with
 * six decimals. Private handlers are reached through TestSetup.Invoke, and the radio exchange is
 * followed through labelStatus.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CylaTo.Data;
using CylaTo.Licenses;
using CylaTo.UI;
using Xunit;

namespace CylaTo.Tests
{
    /// <summary>
    /// The main window as the start opens it behind the licence check. Menu items are clicked;
    /// where a handler waits for a dialog, the part after the dialog returned is called.
    /// </summary>
    public class FormMainTests
    {
        static void ChooseModel(FormMain form, ModelType model)
        {
            foreach (ToolStripMenuItem item in TestSetup.Control<ToolStripMenuItem>(form, "menuModel").DropDownItems)
            {
                // Each model item carries its ModelType in Tag, and clicking the matching item is
                // how the form switches the image's model.
                if ((ModelType)item.Tag == model)
                {
                    item.PerformClick();
                }
            }
        }

        static string Cell(FormMain form, int channel, int column)
        {
            // Channel numbers are 1-based and rows 0-based, hence the minus one.
            return TestSetup.Control<ListView>(form, "listViewChannels").Items[channel - 1].SubItems[column].Text;
        }

        [Fact]
        public void NewOnTa30ListsTheDefaultChannels()
        {
            TestSetup.Start(ProgramType.Full);
            using (FormMain form = new FormMain())
            {
                ChooseModel(form, ModelType.TA30);
                TestSetup.Control<ToolStripMenuItem>(form, "menuFileNew").PerformClick();

                Assert.Equal("30.930000", Cell(form, 1, 1));
                Assert.Equal("26.965000", Cell(form, 101, 2));
                Assert.Equal(255, TestSetup.Control<ListView>(form, "listViewChannels").Items.Count);
            }
        }

        [Fact]
        public void SaveThenOpenRestoresAChangedChannelAndTheModel()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            string file = Path.GetTempFileName();
            using (FormMain form = new FormMain())
            {
                ChooseModel(form, ModelType.IQ100);
                image.Channels.Channel[2].RxFreq = 150.5m;
                image.Channels.Channel[2].ChannelName = "Gate";
                TestSetup.Invoke(form, "SaveFile", file);
                // Switching to TA30 after the save means only OpenFile can bring back IQ100 and
                // its base model.
                ChooseModel(form, ModelType.TA30);

                TestSetup.Invoke(form, "OpenFile", file);

                Assert.Equal(ModelType.IQ100, image.Model);
                Assert.Equal(BaseModelType.IQ, image.BaseModel);
                Assert.Equal("150.500000", Cell(form, 3, 1));
                Assert.Equal("Gate", Cell(form, 3, 5));
            }
            File.Delete(file);
        }

        [Fact]
        public void AutoEditResultsReachTheImageAndTheList()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            using (FormMain form = new FormMain())
            {
                // The dialog is filled and confirmed without its modal loop; ApplyAutoEdit is the
                // part of the handler that runs after it returns.
                FormAutoEdit autoEdit = new FormAutoEdit(AutoEditTarget.TX, image.MinFreqRange(), image.MaxFreqRange());
                autoEdit.Show();
                TestSetup.Control<NumericUpDown>(autoEdit, "nudStarCh").Value = 2;
                TestSetup.Control<NumericUpDown>(autoEdit, "nudEndCh").Value = 3;
                TestSetup.Control<NumericUpDown>(autoEdit, "nudStartFreq").Value = 150m;
                TestSetup.Control<NumericUpDown>(autoEdit, "nudFreqStep").Value = 25m;
                TestSetup.Control<Button>(autoEdit, "buttonOK").PerformClick();
                TestSetup.Invoke(form, "ApplyAutoEdit", autoEdit);

                // Channel 2 gets 150 and channel 3 gets 150.025, so the step value 25 is taken as
                // 0.025 MHz.
                Assert.Equal(150.025m, image.Channels.Channel[2].TxFreq);
                Assert.Equal("150.025000", Cell(form, 3, 2));

                FormToneAutoEdit toneEdit = new FormToneAutoEdit();
                toneEdit.Show();
                TestSetup.Control<ComboBox>(toneEdit, "cbStartChannel").SelectedIndex = 1;
                TestSetup.Control<ComboBox>(toneEdit, "cbEndChannel").SelectedIndex = 2;
                TestSetup.Control<ComboBox>(toneEdit, "cbStartToneCode").SelectedIndex = 77;
                TestSetup.Control<Button>(toneEdit, "buttonOK").PerformClick();
                // Start channel index 1 is channel 2 with tone 77, so channel 3 gets 78, and its
                // TX frequency from the earlier edit stays as it was.
                TestSetup.Invoke(form, "ApplyToneAutoEdit", toneEdit);
                toneEdit.Close();

                Assert.Equal(78, image.Channels.Channel[2].TxToneIndex);
                Assert.Equal(DataDefine.toneTable[78], Cell(form, 3, 3));
                Assert.Equal("150.025000", Cell(form, 3, 2));
            }
        }

        [Fact]
        public void WriteThenReadFromTheRadioMenuRestoresTheChannelsAndTheModel()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            using (new RadioStandIn(DataDefine.PROG_ACK3, "/dev/ttyUSB8"))
            using (FormMain form = new FormMain())
            {
                // The write and read run while the form is shown and report through labelStatus;
                // RadioStandIn stays open around the whole exchange.
                form.Show();
                ChooseModel(form, ModelType.ES200);
                image.Channels.Channel[2].RxFreq = 200.5m;
                TestSetup.Control<ToolStripMenuItem>(form, "menuRadioWrite").PerformClick();
                WaitForStatus(form, "Write done");
                // Changing the model after the write means only the read can restore ES200 and
                // channel 3.
                ChooseModel(form, ModelType.EP100);

                TestSetup.Control<ToolStripMenuItem>(form, "menuRadioRead").PerformClick();
                WaitForStatus(form, "Read done");

                Assert.Equal(ModelType.ES200, image.Model);
                Assert.Equal("200.500000", Cell(form, 3, 1));
            }
        }

        static void WaitForStatus(FormMain form, string status)
        {
            ToolStripStatusLabel label = TestSetup.Control<ToolStripStatusLabel>(form, "labelStatus");
            DateTime until = DateTime.Now.AddSeconds(60);
            // Waits until the status matches, a status ending in "failed" appears, or 60 seconds
            // pass. DoEvents lets the form process its messages in the meantime.
            while (label.Text != status && !label.Text.EndsWith("failed") && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // Asserting the exact text makes a failed or late run report the status it stopped at.
            Assert.Equal(status, label.Text);
        }
    }
}

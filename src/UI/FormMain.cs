/*
 * Main window that shows the shared image's channels and drives every change to it. Menu actions
 * edit ETPData.Instance in place, through model changes, file load and save and the auto-edit
 * dialogs, and RefreshAll then rebuilds the list from the image. Radio transfers run on a
 * background thread: StartTransfer builds the SerialComm, its events and the end of the run come
 * back to the UI thread through BeginInvoke, and FinishTransfer clears the link and re-enables the
 * menus. Read, Write and Verify stay disabled from the start of a transfer until FinishTransfer,
 * so a second one cannot be started from the menu.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using CylaTo.Comms;
using CylaTo.Data;

namespace CylaTo.UI
{
    /// <summary>
    /// The main window: the channel list of the image, and the menus that open, save, clear and
    /// edit it and write, read and verify it on the radio.
    /// </summary>
    public class FormMain : Form
    {
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuFileNew;
        private ToolStripMenuItem menuFileOpen;
        private ToolStripMenuItem menuFileSave;
        private ToolStripMenuItem menuFileExit;
        private ToolStripMenuItem menuModel;
        private ToolStripMenuItem menuEdit;
        private ToolStripMenuItem menuEditAutoRx;
        private ToolStripMenuItem menuEditAutoTx;
        private ToolStripMenuItem menuEditToneAuto;
        private ToolStripMenuItem menuRadio;
        private ToolStripMenuItem menuRadioRead;
        private ToolStripMenuItem menuRadioWrite;
        private ToolStripMenuItem menuRadioVerify;
        private ToolStripMenuItem menuRadioStop;
        private ListView listViewChannels;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel labelStatus;
        /// <summary>
        /// The link of the transfer running, else null.
        /// </summary>
        private SerialComm serialComm;
        /// <summary>
        /// Last message of the OnVerify event, set on the transfer thread; FinishTransfer cuts it
        /// from its first "0x" to name where a verify failed.
        /// </summary>
        private string lastVerify;

        public FormMain()
        {
            // RefreshAll and the status line read ETPData.Instance, which Main sets before this
            // form is created.
            InitializeComponent();
            RefreshAll();
            SetStatus("Model " + ETPData.Instance.Model);
        }

        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuFile = new ToolStripMenuItem("&File");
            this.menuFileNew = new ToolStripMenuItem("&New", null, this.menuFileNew_Click);
            this.menuFileOpen = new ToolStripMenuItem("&Open...", null, this.menuFileOpen_Click);
            this.menuFileSave = new ToolStripMenuItem("&Save...", null, this.menuFileSave_Click);
            this.menuFileExit = new ToolStripMenuItem("E&xit", null, this.menuFileExit_Click);
            this.menuModel = new ToolStripMenuItem("&Model");
            this.menuEdit = new ToolStripMenuItem("&Edit");
            this.menuEditAutoRx = new ToolStripMenuItem("Auto Edit &RX...", null, this.menuEditAutoRx_Click);
            this.menuEditAutoTx = new ToolStripMenuItem("Auto Edit &TX...", null, this.menuEditAutoTx_Click);
            this.menuEditToneAuto = new ToolStripMenuItem("T&one Auto Edit...", null, this.menuEditToneAuto_Click);
            this.menuRadio = new ToolStripMenuItem("&Radio");
            this.menuRadioRead = new ToolStripMenuItem("&Read", null, this.menuRadioRead_Click);
            this.menuRadioWrite = new ToolStripMenuItem("&Write", null, this.menuRadioWrite_Click);
            this.menuRadioVerify = new ToolStripMenuItem("&Verify", null, this.menuRadioVerify_Click);
            this.menuRadioStop = new ToolStripMenuItem("&Stop", null, this.menuRadioStop_Click);
            this.listViewChannels = new ListView();
            this.statusStrip = new StatusStrip();
            this.labelStatus = new ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuFileNew,
            this.menuFileOpen,
            this.menuFileSave,
            new ToolStripSeparator(),
            this.menuFileExit});
            foreach (ModelType model in Enum.GetValues(typeof(ModelType)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(model.ToString(), null, this.menuModelItem_Click);
                item.Tag = model;
                this.menuModel.DropDownItems.Add(item);
            }
            this.menuEdit.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuEditAutoRx,
            this.menuEditAutoTx,
            this.menuEditToneAuto});
            this.menuRadio.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuRadioRead,
            this.menuRadioWrite,
            this.menuRadioVerify,
            this.menuRadioStop});
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuModel,
            this.menuEdit,
            this.menuRadio});
            this.menuStrip.Name = "menuStrip";
            // 
            // listViewChannels
            // 
            this.listViewChannels.Columns.Add("Ch", 45);
            this.listViewChannels.Columns.Add("RX (MHz)", 100);
            this.listViewChannels.Columns.Add("TX (MHz)", 100);
            this.listViewChannels.Columns.Add("RX tone", 80);
            this.listViewChannels.Columns.Add("TX tone", 80);
            this.listViewChannels.Columns.Add("Name", 130);
            this.listViewChannels.Dock = DockStyle.Fill;
            this.listViewChannels.FullRowSelect = true;
            this.listViewChannels.HideSelection = false;
            this.listViewChannels.MultiSelect = false;
            this.listViewChannels.Name = "listViewChannels";
            this.listViewChannels.View = View.Details;
            this.listViewChannels.DoubleClick += new EventHandler(this.listViewChannels_DoubleClick);
            this.listViewChannels.KeyDown += new KeyEventHandler(this.listViewChannels_KeyDown);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.Add(this.labelStatus);
            this.statusStrip.Name = "statusStrip";
            this.labelStatus.Spring = true;
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(580, 480);
            this.Controls.Add(this.listViewChannels);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.Text = "CylaTo";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lists channels 1 to MaxCH from the image, checks the current model and shows it.
        /// </summary>
        private void RefreshAll()
        {
            EepromData image = ETPData.Instance;
            string[] tones = Utils.ChannelUtil.GetToneTable();

            listViewChannels.BeginUpdate();
            listViewChannels.Items.Clear();
            // List row i holds channel i + 1, the mapping EditSelectedChannel relies on; channels
            // above MaxCH are not listed.
            for (int number = 1; number <= image.MaxCH; number++)
            {
                Channel channel = image.Channels.Channel[number - 1];
                // Reverse is called before the fields are read so that frequencies, tone indexes
                // and name come from the current bytes of the image.
                channel.Reverse();
                // A zero frequency shows as an empty cell, and a tone index past the end of the
                // tone table shows empty instead of throwing.
                listViewChannels.Items.Add(new ListViewItem(new string[] {
                    number.ToString(),
                    channel.RxFreq == 0 ? string.Empty : channel.RxFreq.ToString("F6"),
                    channel.TxFreq == 0 ? string.Empty : channel.TxFreq.ToString("F6"),
                    channel.RxToneIndex < tones.Length ? tones[channel.RxToneIndex] : string.Empty,
                    channel.TxToneIndex < tones.Length ? tones[channel.TxToneIndex] : string.Empty,
                    channel.ChannelName }));
            }
            listViewChannels.EndUpdate();

            // Each Model menu item carries its ModelType in Tag, so only the item equal to the
            // image's model gets the check.
            foreach (ToolStripMenuItem item in menuModel.DropDownItems)
            {
                item.Checked = (ModelType)item.Tag == image.Model;
            }
            this.Text = "CylaTo - " + image.Model;
        }

        private void SetStatus(string message)
        {
            labelStatus.Text = message;
        }

        /// <summary>
        /// Sets the model with its family for the given command; New and ChangeModelAndClear then
        /// clear the image.
        /// </summary>
        private void ApplyModel(ModelType model, SystemCommand command)
        {
            EepromData image = ETPData.Instance;
            image.LastSystemCommand = command;
            // The family is the first two letters of the model name, e.g. IQ400B gives "IQ" and
            // ES60 gives "ES"; every ModelType name starts with one of the BaseModelType names.
            image.BaseModel = (BaseModelType)Enum.Parse(typeof(BaseModelType), model.ToString().Substring(0, 2));
            image.Model = model;
            // Load keeps the bytes just opened or read; New and ChangeModelAndClear wipe the image
            // for the newly set model.
            if (command != SystemCommand.Load)
            {
                image.Clear();
            }
            RefreshAll();
        }

        /// <summary>
        /// The model the image's model bytes hold: the low 5 bits, plus 100 on IQ.
        /// </summary>
        private static ModelType ModelOfImage()
        {
            byte[] data = ETPData.Instance.Data;
            // Worked example: a model byte of 0x25 keeps 0x25 & 0x1F = 5, EP400; with the second
            // byte 1 it becomes 105, IQ400.
            int code = data[DataDefine.MODEL] & 0x1F;
            return (ModelType)(data[DataDefine.MODEL_DEVIDE] == 1 ? code + 100 : code);
        }

        private void menuFileNew_Click(object sender, EventArgs e)
        {
            ApplyModel(ETPData.Instance.Model, SystemCommand.New);
            SetStatus("New image");
        }

        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(dialog.FileName);
                }
            }
        }

        private void OpenFile(string fileName)
        {
            // On a failed load the model is not reapplied and the list is not refreshed.
            if (!ETPData.Instance.LoadFromFile(fileName))
            {
                MessageBox.Show("The file holds no radio image.", "Open", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The model comes from the loaded bytes, and Load keeps those bytes from being
            // cleared.
            ApplyModel(ModelOfImage(), SystemCommand.Load);
            SetStatus("Opened " + fileName);
        }

        private void menuFileSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveFile(dialog.FileName);
                }
            }
        }

        private void SaveFile(string fileName)
        {
            if (!ETPData.Instance.SaveToFile(fileName))
            {
                MessageBox.Show("The file could not be written.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SetStatus("Saved " + fileName);
        }

        private void menuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuModelItem_Click(object sender, EventArgs e)
        {
            // Picking a model clears the image, unlike opening a file or reading a radio.
            ApplyModel((ModelType)((ToolStripMenuItem)sender).Tag, SystemCommand.ChangeModelAndClear);
            SetStatus("Model " + ETPData.Instance.Model);
        }

        private void menuEditAutoRx_Click(object sender, EventArgs e)
        {
            AutoEdit(AutoEditTarget.RX);
        }

        private void menuEditAutoTx_Click(object sender, EventArgs e)
        {
            AutoEdit(AutoEditTarget.TX);
        }

        private void AutoEdit(AutoEditTarget target)
        {
            // The dialog is given the image's current frequency range.
            using (FormAutoEdit form = new FormAutoEdit(target, ETPData.Instance.MinFreqRange(), ETPData.Instance.MaxFreqRange()))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ApplyAutoEdit(form);
                }
            }
        }

        /// <summary>
        /// The dialog's step is in kHz; the image takes MHz.
        /// </summary>
        private void ApplyAutoEdit(FormAutoEdit form)
        {
            // AutoGenerator writes the image itself; RefreshAll then shows the new values.
            ETPData.Instance.AutoGenerator(form.Target, form.StartChannel, form.EndChannel, form.StartFreq, form.FreqStep / 1000,
                                           form.Band, form.Scan, form.Direction, form.Freq, form.Line);
            RefreshAll();
            SetStatus("Auto edit done");
        }

        private void menuEditToneAuto_Click(object sender, EventArgs e)
        {
            using (FormToneAutoEdit form = new FormToneAutoEdit())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    ApplyToneAutoEdit(form);
                }
            }
        }

        private void ApplyToneAutoEdit(FormToneAutoEdit form)
        {
            // ToneAutoGenerator writes the chosen channel range of the image; RefreshAll then
            // shows the new tones.
            ETPData.Instance.ToneAutoGenerator(form.RxTone, form.TxTone, form.StartChannel, form.EndChannel, form.Step,
                                               form.StartToneIndex, form.Direction, form.Tone, form.Line);
            RefreshAll();
            SetStatus("Tone auto edit done");
        }

        private void listViewChannels_DoubleClick(object sender, EventArgs e)
        {
            EditSelectedChannel();
        }

        private void listViewChannels_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                EditSelectedChannel();
            }
        }

        private void EditSelectedChannel()
        {
            if (listViewChannels.SelectedIndices.Count == 0)
            {
                return;
            }
            // Row index plus one is the channel number, as RefreshAll lays out the rows.
            using (FormChannelData form = new FormChannelData(listViewChannels.SelectedIndices[0] + 1))
            {
                form.ShowDialog(this);
            }
            // The list is rebuilt after the dialog closes, whatever it returned, so any change it
            // made to the image shows.
            RefreshAll();
        }

        private void menuRadioRead_Click(object sender, EventArgs e)
        {
            StartTransfer("Read", comm => comm.ProgramRead(false, 0, 0));
        }

        private void menuRadioWrite_Click(object sender, EventArgs e)
        {
            StartTransfer("Write", comm => comm.ProgramWrite(false, 0, 0));
        }

        private void menuRadioVerify_Click(object sender, EventArgs e)
        {
            StartTransfer("Verify", comm => comm.ProgramVerify(false, 0, 0));
        }

        private void menuRadioStop_Click(object sender, EventArgs e)
        {
            // Without a running transfer there is no link to stop.
            if (serialComm != null)
            {
                serialComm.SetStop(true);
            }
        }

        /// <summary>
        /// Finds the radio and runs one transfer off the UI thread; its messages go to the status
        /// line.
        /// </summary>
        private void StartTransfer(string name, Func<SerialComm, bool> transfer)
        {
            // Stop stays enabled so SetStop can reach the transfer while it runs.
            menuRadioRead.Enabled = menuRadioWrite.Enabled = menuRadioVerify.Enabled = false;
            SetStatus("Searching for the radio...");
            // A background thread, so an unfinished transfer does not keep the process alive after
            // the window closes.
            new Thread(() =>
            {
                bool done = false;
                string error = null;
                try
                {
                    SerialPort port = SerialComm.PortFind();
                    // No port found leaves done false and serialComm null, which FinishTransfer
                    // reports as no radio found.
                    if (port != null)
                    {
                        // serialComm is set before the transfer starts so that Stop, on the UI
                        // thread, can reach it while it runs.
                        serialComm = new SerialComm(port, ETPData.Instance.Data);
                        serialComm.OnStatus += this.serialComm_Message;
                        serialComm.OnData += this.serialComm_Message;
                        serialComm.OnVerify += this.serialComm_OnVerify;
                        done = transfer(serialComm);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, from finding the port or from the transfer, ends the run with
                    // its message kept for the status line.
                    error = ex.Message;
                }
                // The worker thread may not touch controls, so the end is marshalled to the UI
                // thread; BeginInvoke does not wait for it.
                BeginInvoke((MethodInvoker)(() => FinishTransfer(name, done, error)));
            }) { IsBackground = true }.Start();
        }

        private void FinishTransfer(string name, bool done, string error)
        {
            // The link is taken and cleared first, so Stop has nothing to reach once the run is
            // over.
            SerialComm comm = serialComm;
            serialComm = null;
            menuRadioRead.Enabled = menuRadioWrite.Enabled = menuRadioVerify.Enabled = true;
            if (done)
            {
                if (name == "Read")
                {
                    // After a read the model comes from the received bytes and is applied with
                    // Load, which keeps them and refreshes the list.
                    ApplyModel(ModelOfImage(), SystemCommand.Load);
                }
                SetStatus(name + " done");
            }
            else if (comm == null)
            {
                // No link was created: either no port was found or finding one threw.
                SetStatus(error ?? "No radio found");
            }
            else if (comm.VerifyFail)
            {
                // Shows the address part of the last verify message and the two differing bytes as
                // two hex digits each.
                SetStatus(string.Format("Verify failed at {0}: image 0x{1:X2}, radio 0x{2:X2}",
                    lastVerify.Substring(lastVerify.IndexOf("0x")), comm.MemoryValue, comm.DeviceValue));
            }
            else
            {
                SetStatus(name + " failed" + (error == null ? string.Empty : ": " + error));
            }
        }

        private void serialComm_Message(object sender, MyArgs e)
        {
            // Events arrive on the transfer thread, so the label is set through BeginInvoke.
            BeginInvoke((MethodInvoker)(() => SetStatus(e.Message)));
        }

        private void serialComm_OnVerify(object sender, MyArgs e)
        {
            // The message is stored at once, before the marshalled status update, so
            // FinishTransfer, queued later, sees the last one.
            lastVerify = e.Message;
            BeginInvoke((MethodInvoker)(() => SetStatus(e.Message)));
        }
    }
}

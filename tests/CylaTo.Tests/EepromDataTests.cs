/*
 * Exercises EepromData through the steps the main window uses: a new image per model, the bytes
 * that record the model, saving and loading files, and the frequency and tone generators under
 * each program type. NewImage sets the command and model before Clear, and the TA30 and EP100
 * cases show that what Clear writes depends on that model. The generator tests then read the
 * resulting Channel fields to check grouping, spacing, range limits and the ends of the tone
 * table.
 */
using System.IO;
using CylaTo.Data;
using CylaTo.Licenses;
using CylaTo.UI;
using Xunit;

namespace CylaTo.Tests
{
    public class EepromDataTests
    {
        /// <summary>
        /// File, New as the main window does it: the command, then the model, then Clear.
        /// </summary>
        static EepromData NewImage(ProgramType kind, BaseModelType baseModel, ModelType model)
        {
            EepromData image = TestSetup.Start(kind);
            image.LastSystemCommand = SystemCommand.New;
            image.BaseModel = baseModel;
            image.Model = model;
            // Clear runs last, so the channels and model bytes it writes follow the command and
            // model set just before.
            image.Clear();
            return image;
        }

        [Fact]
        public void NewTa30FillsTheDefaultChannelsAndTheModelBytes()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.TA, ModelType.TA30);

            Assert.Equal(30.93m, image.Channels.Channel[0].RxFreq);
            Assert.Equal(30.93m, image.Channels.Channel[0].TxFreq);
            // Channel 101 starts a second default block at 26.965, with its band in the data form.
            Assert.Equal(26.965m, image.Channels.Channel[100].RxFreq);
            Assert.Equal(BandType.OnData, image.Channels.Channel[100].Band);
            // Only the low five bits of the MODEL byte hold the model number.
            Assert.Equal((int)ModelType.TA30, image.Data[DataDefine.MODEL] & 0x1F);
            Assert.Equal(0, image.Data[DataDefine.MODEL_DEVIDE]);
            Assert.Equal(26, image.Data[DataDefine.START_FRQ_LOW]);
        }

        [Fact]
        public void NewEp100FillsNoChannel()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.EP, ModelType.EP100);

            foreach (Channel channel in image.Channels.Channel)
            {
                Assert.Equal(0m, channel.RxFreq);
            }
        }

        [Fact]
        public void IqModelBytesHoldTheRebasedModelAndTheOffsetFlags()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.IQ, ModelType.IQ200);

            Assert.Equal(1, image.Data[DataDefine.MODEL_DEVIDE]);
            // IQ200 is 103 less 100; its offset of -45300000 sets bit 7 and bit 6.
            Assert.Equal(0xC3, image.Data[DataDefine.MODEL]);
        }

        [Fact]
        public void SaveThenLoadGivesTheSameBytes()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.TA, ModelType.TA30);
            image.Channels.Channel[4].ChannelName = "Gate";
            string file = Path.GetTempFileName();

            Assert.True(image.SaveToFile(file));
            byte[] saved = (byte[])image.Data.Clone();
            EepromData loaded = TestSetup.Start(ProgramType.Full);
            Assert.True(loaded.LoadFromFile(file));

            // The whole byte array, the channel name included, must match after a round trip
            // through the file.
            Assert.Equal(saved, loaded.Data);
            File.Delete(file);
        }

        [Fact]
        public void LoadRefusesAFileWithoutTheSignature()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.TA, ModelType.TA30);
            byte[] before = (byte[])image.Data.Clone();
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[8352]);

            // A file of all-zero bytes has no signature, so loading fails and Data must stay as it
            // was.
            Assert.False(image.LoadFromFile(file));

            Assert.Equal(before, image.Data);
            File.Delete(file);
        }

        [Fact]
        public void FullAutoGeneratorGroupsByFreqAndSpacesByLine()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.EP, ModelType.EP100);
            Channel[] channels = image.Channels.Channel;

            image.AutoGenerator(AutoEditTarget.RX, 1, 4, 140m, 0.025m, BandType.Narrow, SwitchType.On, Direction.Increase, 2, 0);
            Assert.Equal(new[] { 140m, 140m, 140.025m, 140.025m }, new[] { channels[0].RxFreq, channels[1].RxFreq, channels[2].RxFreq, channels[3].RxFreq });
            Assert.Equal(0m, channels[0].TxFreq);

            image.AutoGenerator(AutoEditTarget.Both, 5, 7, 150m, 0.025m, BandType.Wide, SwitchType.Off, Direction.Increase, 1, 10);
            Assert.Equal(150m, channels[4].TxFreq);
            Assert.Equal(150.025m, channels[15].TxFreq);
            Assert.Equal(150.05m, channels[26].RxFreq);
            Assert.Equal(0m, channels[5].RxFreq);
            Assert.Equal(SwitchType.Off, channels[15].Scan);
            Assert.True(channels[15].Enabled);
        }

        [Fact]
        public void UserAutoGeneratorStepsEveryChannelAndIgnoresFreqAndLine()
        {
            EepromData image = NewImage(ProgramType.User, BaseModelType.EP, ModelType.EP100);
            Channel[] channels = image.Channels.Channel;

            image.AutoGenerator(AutoEditTarget.TX, 1, 3, 150m, 0.025m, BandType.Narrow, SwitchType.On, Direction.Decrease, 2, 10);

            Assert.Equal(new[] { 150m, 149.975m, 149.95m }, new[] { channels[0].TxFreq, channels[1].TxFreq, channels[2].TxFreq });
            Assert.Equal(0m, channels[12].TxFreq);
        }

        [Fact]
        public void AutoGeneratorClearsAChannelOutOfRangeAndKeepsTheTonesOfTheOthers()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.EP, ModelType.EP100);
            Channel[] channels = image.Channels.Channel;
            foreach (Channel channel in new[] { channels[0], channels[1] })
            {
                channel.RxToneIndex = 5;
                channel.TxToneIndex = 80;
                channel.CompileRxMode();
                channel.CompileTxMode();
            }

            // Channel 1 gets 173.99 and keeps its compiled tones. Channel 2 would get 174.015, out
            // of the model's range, so it is cleared, its tone index included.
            image.AutoGenerator(AutoEditTarget.Both, 1, 2, 173.99m, 0.025m, BandType.Narrow, SwitchType.On, Direction.Increase, 1, 0);

            Assert.Equal(173.99m, channels[0].RxFreq);
            Assert.Equal(5, channels[0].RxToneIndex);
            Assert.Equal(80, channels[0].TxToneIndex);
            Assert.Equal(0m, channels[1].RxFreq);
            Assert.Equal(0, channels[1].RxToneIndex);
        }

        [Fact]
        public void AdminGeneratesNothing()
        {
            EepromData image = NewImage(ProgramType.Admin, BaseModelType.EP, ModelType.EP100);

            image.AutoGenerator(AutoEditTarget.Both, 1, 3, 150m, 0.025m, BandType.Narrow, SwitchType.On, Direction.Increase, 1, 0);
            // Under Admin both generators leave the image unchanged.
            image.ToneAutoGenerator(true, true, 1, 3, 1, 4, Direction.Increase, 1, 0);

            Assert.Equal(0m, image.Channels.Channel[0].RxFreq);
            Assert.Equal(0, image.Channels.Channel[0].RxToneIndex);
        }

        [Fact]
        public void ToneAutoGeneratorStopsAtTheEndOfTheToneTable()
        {
            EepromData image = NewImage(ProgramType.Full, BaseModelType.EP, ModelType.EP100);
            Channel[] channels = image.Channels.Channel;
            image.AutoGenerator(AutoEditTarget.Both, 1, 4, 150m, 0.025m, BandType.Narrow, SwitchType.On, Direction.Increase, 1, 0);
            int last = DataDefine.toneTable.Length - 1;

            image.ToneAutoGenerator(true, false, 1, 4, 1, last - 2, Direction.Increase, 1, 0);

            // Starting two below the last index, channels 1 to 3 reach the end of the table and
            // channel 4 gets no tone. Only RX tones change; the frequencies and TX tones stay.
            Assert.Equal(new[] { last - 2, last - 1, last, 0 }, new[] { channels[0].RxToneIndex, channels[1].RxToneIndex, channels[2].RxToneIndex, channels[3].RxToneIndex });
            Assert.Equal(150m, channels[0].RxFreq);
            Assert.Equal(0, channels[0].TxToneIndex);
        }

        [Fact]
        public void ToneAutoGeneratorStopsAtTheStartOfTheToneTable()
        {
            EepromData image = NewImage(ProgramType.User, BaseModelType.EP, ModelType.EP100);
            Channel[] channels = image.Channels.Channel;
            channels[2].TxToneIndex = 7;
            channels[2].CompileTxMode();

            image.ToneAutoGenerator(false, true, 1, 5, 2, 3, Direction.Decrease, 1, 0);

            // Stepping down by 2 from 3 gives 3 then 1. The next value would fall below the
            // table's start, so generation stops and channel 3 keeps the 7 set before.
            Assert.Equal(new[] { 3, 1, 7 }, new[] { channels[0].TxToneIndex, channels[1].TxToneIndex, channels[2].TxToneIndex });
        }
    }
}

/*
 * Checks that channel values set on an EepromData image survive being read back from its raw
 * bytes. It covers compiled tone modes, frequency snapping and range checks, and channel names per
 * model. ReadBack builds a second Channels over a copy of the bytes, and each test compares what
 * that view, or Reverse on it, gives against what was set.
 */
using System;
using CylaTo.Data;
using CylaTo.Licenses;
using Xunit;

namespace CylaTo.Tests
{
    public class ChannelTests
    {
        /// <summary>
        /// Channels over a copy of the image's bytes, so that every value read comes from them.
        /// </summary>
        static Channels ReadBack(EepromData image)
        {
            byte[] copy = new byte[image.Data.Length];
            Channels channels = new Channels(copy);
            // The bytes are copied only after Channels is built over the zeroed array, so the
            // constructor sees zeros and the asserted values can only come from reads of the array
            // afterwards.
            Buffer.BlockCopy(image.Data, 0, copy, 0, copy.Length);
            return channels;
        }

        [Fact]
        public void CompiledModesReverseFromTheImage()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            Channel channel = image.Channels.Channel[9];
            channel.RxToneIndex = 80;
            channel.RxInvert = SwitchType.On;
            channel.Band = BandType.Narrow;
            channel.TxToneIndex = 12;
            channel.TxInvert = SwitchType.Off;
            channel.Power = PowerType.Low;
            channel.CompileRxMode();
            channel.CompileTxMode();

            Channel read = ReadBack(image).Channel[9];
            // Reverse turns the compiled mode bytes back into fields. Invert and band come back in
            // their data forms, so On reads as OnData, Off as OffData and Narrow as
            // BandType.OnData, while tone indexes and power come back as set.
            read.Reverse();

            Assert.Equal(80, read.RxToneIndex);
            Assert.Equal(SwitchType.OnData, read.RxInvert);
            Assert.Equal(BandType.OnData, read.Band);
            Assert.Equal(12, read.TxToneIndex);
            Assert.Equal(SwitchType.OffData, read.TxInvert);
            Assert.Equal(PowerType.Low, read.Power);
        }

        [Fact]
        public void FrequenciesStayOnTheStepGridAndInTheRangeOfTheModel()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            Channel channel = image.Channels.Channel[0];
            channel.RxFreq = 150.0126m;
            channel.TxFreq = 173.5m;
            Assert.Equal(150.015m, channel.RxFreq);
            Assert.True(channel.IsEnabled());

            // Changing the model zeroes both frequencies that were accepted before, and with them
            // the channel turns disabled.
            image.Model = ModelType.EP200;

            Assert.Equal(0m, channel.RxFreq);
            Assert.Equal(0m, channel.TxFreq);
            Assert.False(channel.IsEnabled());
        }

        [Fact]
        public void NamesAreUpperCaseOnEpAndTakeHangulIn14BytesOnIqChannelsUpTo127()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            image.Channels.Channel[0].ChannelName = "gate-1";
            Assert.Equal("GATE-1", ReadBack(image).Channel[0].ChannelName);

            image.BaseModel = BaseModelType.IQ;
            image.Model = ModelType.IQ100;
            image.Channels.Channel[4].ChannelName = "무선채널 Ab";
            image.Channels.Channel[199].ChannelName = "Longer name";

            Channels read = ReadBack(image);
            Assert.Equal("무선채널 Ab", read.Channel[4].ChannelName);
            // Channel 200 lies past 127, so its name keeps 8 characters: "Longer name" becomes
            // "Longer n".
            Assert.Equal("Longer n", read.Channel[199].ChannelName);
        }
    }
}

using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using CylaTo.Comms;
using CylaTo.Data;
using CylaTo.Licenses;
using Xunit;

namespace CylaTo.Tests
{
    /// <summary>
    /// SerialComm against the radio stand-in on a pseudo-terminal.
    /// </summary>
    public class SerialCommTests
    {
        /// <summary>
        /// Last OnVerify message; null until a verify reports.
        /// </summary>
        string lastVerify;

        SerialComm Connect(RadioStandIn radio, EepromData image)
        {
            // Reads must land in image.Data, which is passed in here; the round-trip test relies
            // on this.
            SerialComm comm = new SerialComm(new SerialPort(radio.Link, 19200), image.Data);
            comm.OnStatus += (sender, e) => { };
            comm.OnData += (sender, e) => { };
            comm.OnVerify += (sender, e) => lastVerify = e.Message;
            return comm;
        }

        [Fact]
        public void WrittenBytesReadBackAndVerifyUntilOneChanges()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            image.LastSystemCommand = SystemCommand.New;
            image.Clear();
            image.Channels.Channel[0].RxFreq = 150.5m;
            image.Channels.Channel[0].ChannelName = "BASE";
            byte[] written = (byte[])image.Data.Clone();
            using (RadioStandIn radio = new RadioStandIn(DataDefine.PROG_ACK3))
            {
                SerialComm comm = Connect(radio, image);
                Assert.True(comm.ProgramWrite(false, 0, 0));

                // Zeroing first means a read that fills nothing fails the comparison.
                Array.Clear(image.Data, 0, image.Data.Length);
                Assert.True(comm.ProgramRead(false, 0, 0));
                // Only bytes from USER_START_ADDR onward are compared.
                Assert.Equal(written.Skip(DataDefine.USER_START_ADDR), image.Data.Skip(DataDefine.USER_START_ADDR));
                Assert.True(comm.ProgramVerify(false, 0, 0));

                // One changed byte: the test expects verify false, MemoryValue 0x5A, DeviceValue
                // the written byte, and the hex address in the message.
                image.Data[DataDefine.CHANNEL + 5] = 0x5A;
                Assert.False(comm.ProgramVerify(false, 0, 0));
                Assert.True(comm.VerifyFail);
                Assert.Equal(0x5A, comm.MemoryValue);
                Assert.Equal(written[DataDefine.CHANNEL + 5], comm.DeviceValue);
                Assert.Equal(string.Format("Verify Data : 0x{0:X}", DataDefine.CHANNEL + 5), lastVerify);
            }
        }

        [Fact]
        public void ARefusedModelByteOrAStopEndsTheTransferWithFalse()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            using (RadioStandIn radio = new RadioStandIn(DataDefine.PROG_ACKTEAM))
            {
                Assert.False(Connect(radio, image).ProgramWrite(false, 0, 0));
            }

            using (RadioStandIn radio = new RadioStandIn(DataDefine.PROG_ACK3))
            {
                SerialComm comm = Connect(radio, image);
                ManualResetEventSlim running = new ManualResetEventSlim();
                comm.OnData += (sender, e) => running.Set();
                // It starts true, so a false after Join shows that the stopped write returned
                // false.
                bool result = true;
                Thread transfer = new Thread(() => result = comm.ProgramWrite(false, 0, 0));
                transfer.Start();

                // OnData firing shows the transfer is running before the stop is sent; the wait
                // gives up after 10 seconds.
                Assert.True(running.Wait(10000));
                comm.SetStop(true);
                transfer.Join();
                Assert.False(result);
            }
        }

        [Fact]
        public void PortFindFindsTheRadioLinkedAsAUsbPortPastOneThatCannotOpen()
        {
            TestSetup.Start(ProgramType.Full);
            using (new RadioStandIn(DataDefine.PROG_ACK3, "/dev/ttyUSB9"))
            {
                // Not a terminal, so opening it throws; listed before the radio's link.
                File.WriteAllText("/dev/ttyUSB7", string.Empty);
                try
                {
                    SerialPort port = SerialComm.PortFind();

                    Assert.NotNull(port);
                    Assert.Equal("/dev/ttyUSB9", port.PortName);
                }
                finally
                {
                    // Deleted in finally, so the fake port never outlasts the test.
                    File.Delete("/dev/ttyUSB7");
                }
            }
        }
    }
}

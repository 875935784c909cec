/*
 * Runs a serial programming protocol against a device's memory image: ProgramWrite sends the
 * shared _etpData buffer, ProgramRead fills that buffer from the device, and ProgramVerify reads
 * the device and compares it with the buffer. Each operation first opens the port and sends six
 * PROG_LINK bytes. It takes the seventh byte of the reply as a model code and lets CheckModel
 * accept or reject that code against the license and base model. It then picks an address range,
 * sends a 7-byte header and exchanges checksummed blocks whose size the device reports. Progress
 * goes out through OnStatus, OnData and OnVerify, and SetStop can end the block loop early.
 * PortFind probes every port name with the same link exchange and returns the first accepted port.
 */
using System;
using System.Threading;
using System.IO.Ports;

namespace CylaTo.Comms
{
  public class SerialComm
  {
    #region Define
    /// <summary>
    /// Every reply wait polls up to 200 times with 10 ms sleeps, so a step gives up after about two
    /// seconds. The give-up check runs on the 200th poll before its sleep, so at most 199 sleeps
    /// happen.
    /// </summary>
    private const int LOOP_MAX_COUNT = 200;
    private const int LOOP_WAIT_TIME = 10;
    #endregion
    
    #region Event
    /// <summary>
    /// The events are raised without a null check, so each of the three needs a handler before any
    /// Program method runs. In every Program method the first OnStatus raise sits outside the try
    /// block, so a missing handler throws to the caller.
    /// </summary>
    public event handler OnStatus;
    public event handler OnData;
    public event handler OnVerify;
    #endregion

    #region Argument Property
    /// <summary>
    /// Only ProgramVerify sets these, on its first mismatch: MemoryValue is the expected byte from
    /// _etpData and DeviceValue is the byte the device returned. All three Program methods reset
    /// VerifyFail, but only the constructor resets the two values.
    /// </summary>
    public bool VerifyFail { get; set; }
    public byte MemoryValue { get; set; }
    public byte DeviceValue { get; set; }
    #endregion

    #region Variable
    private SerialPort port;
    /// <summary>
    /// Every Program method clears this flag at its start and checks it once per block, so a
    /// SetStop(true) made before a call has no effect.
    /// </summary>
    private bool stop;
    /// <summary>
    /// This is the caller's own array, indexed by device address: ProgramWrite reads it,
    /// ProgramRead clears and overwrites it, and ProgramVerify compares against it. It must be at
    /// least last_addr bytes long.
    /// </summary>
    private readonly byte[] _etpData;
    #endregion

    #region Constructor
    public SerialComm(SerialPort targetPort, byte[] etpData)
    {
      VerifyFail = false;
      DeviceValue = 0;
      MemoryValue = 0;

      // Port name and baud rate stay as the caller set them. Only the handshake, the RTS/DTR lines
      // and the 2 s timeouts are applied here.
      port = targetPort; //COM port set
      port.Handshake = Handshake.None;
      port.RtsEnable = true;
      port.DtrEnable = true;
      port.ReadTimeout = 2000;
      port.WriteTimeout = 2000;

      _etpData = etpData;
    }
    #endregion

    #region Method
    /** 
    * @brief Set serial port
    * @param targetPort serial port
    */
    public void SetPort(SerialPort targetPort)
    {
      // The new port is used as given, without the handshake, control-line and timeout settings
      // the constructor applies.
      this.port = targetPort;
    }

    /** 
    * @brief Set stop
    * @param stop stop
    */
    public void SetStop(bool stop)
    {
      this.stop = stop;
    }

    /** 
    * @brief Program Write
    * @param user define address
    * @param start address 
    * @param end address
    * @return result
    */
    public bool ProgramWrite(bool userDefineAddress, int startAddress, int endAddress)
    {
      stop = false;
      VerifyFail = false;

      OnStatus(this, new MyArgs("Connecting..."));

      int addr = 0, last_addr = 0, count = 32, checksum = 0, sent_chk = 0, count_recv = 0;
      byte[] recv = new byte[100];
      byte[] sender = new byte[100];
      byte rb = 0x00;
      byte[] ps_buf;

      try
      {
        // The open is inside the try here, so an open failure returns false. ProgramRead and
        // ProgramVerify open before their try blocks and let the exception reach the caller.
        if (!port.IsOpen) port.Open();

        // Discarding stale bytes keeps leftover input from being taken as the 7-byte link answer.
        port.DiscardInBuffer();
        port.DiscardOutBuffer();

        // The link request is six PROG_LINK bytes. The device answers with 7 bytes, and the last
        // of them is its model code.
        ps_buf = new byte[6] { DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK };
        port.Write(ps_buf, 0, ps_buf.Length);
        rb = 0x00;
        for (int i = 0; i < LOOP_MAX_COUNT; i++)
        {
          if (port.BytesToRead >= 7)
          {
            port.Read(recv, 0, 7);
            rb = recv[6];
            break;
          }
          else if (i >= 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        // CheckModel decides whether this license may program the device. The same model byte then
        // picks the default range.
        if (CheckModel(rb))
        {
          // A user range includes endAddress: start 0x0100 and end 0x01FF give addr 0x0100 and
          // last_addr 0x0200, which is 256 bytes.
          if (userDefineAddress)
          {
            addr = startAddress;
            last_addr = endAddress + 1;
          }
          else if (rb == DataDefine.PROG_ACK3 || rb == DataDefine.PROG_ACK_ZP)
          {
            addr = DataDefine.USER_START_ADDR;
            last_addr = 8192;
          }
          else if (rb == DataDefine.PROG_ACK4)
          {
            // Only PROG_ACK4 writes from address 0; every other accepted code starts at
            // USER_START_ADDR. All default ranges end at 8192 (0x2000).
            addr = 0x0000;
            last_addr = 8192;
          }
          else
          {
            addr = DataDefine.USER_START_ADDR;
            last_addr = 8192;
          }
        }
        else
        {
          port.Close();
          return false;
        }

        OnStatus(this, new MyArgs("Writing..."));

        rb = 0x00;
        sender.Initialize();
        // Header checksum is the low byte of the sum of command, both address bytes and both
        // last-address bytes: + binds tighter than &, so the mask covers the whole sum.
        checksum = (0xFF & (DataDefine.PROG_WRITE + ((addr & 0xFF00) / 256) + (addr & 0xFF)) + ((last_addr & 0xFF00) / 256) + (last_addr & 0xFF));
        // The header is length 5, command, first and last address as big-endian 16-bit values,
        // then checksum. Only bits 0 to 15 are sent, so addresses must stay below 0x10000;
        // last_addr 8192 goes out as 0x20, 0x00.
        sender[0] = 0x05;
        sender[1] = DataDefine.PROG_WRITE; //Command
        sender[2] = Convert.ToByte((addr & 0xFF00) / 256); //Address(MSB)
        sender[3] = Convert.ToByte(addr & 0x00FF); //Address(LSB)
        sender[4] = Convert.ToByte((last_addr & 0xFF00) / 256); //Last Address(MSB)
        sender[5] = Convert.ToByte(last_addr & 0x0FF); //Last Address(LSB)
        sender[6] = Convert.ToByte(checksum); //Check Sum
        port.Write(sender, 0, 7);

        // The device acknowledges with 8 bytes, and only the last one is checked.
        for (int k = 0; k < LOOP_MAX_COUNT; k++)
        {
          if (port.BytesToRead >= 8)
          {
            port.Read(recv, 0, 8);
            rb = recv[7];
            break;
          }
          else if (k == 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        // The expected acknowledge is the header checksum plus 0x12, keeping the low byte: a
        // checksum of 0xF0 expects 0x02.
        checksum = (checksum + 0x12) & 0xFF;
        if (rb == checksum)
        {
          // count starts at 32. After each block it takes the count byte the device returned, and
          // that value sets both the step of t and the size of the next block sent.
          for (int t = addr; t < last_addr; t += count)
          {
            if (stop)
            {
              port.Close();
              return false;
            }

            checksum = 0;
            sender.Initialize();
            // A frame is count, then count bytes copied from _etpData at address t, then the low
            // byte of their sum. sender holds 100 bytes, so count can be at most 98. A larger
            // count, or t + count past the end of _etpData, throws into the catch.
            sender[0] = System.Convert.ToByte(count); //First OP(Count)
            Buffer.BlockCopy(_etpData, t, sender, 1, count);
            for (int c = 0; c < count; c++) checksum += sender[c + 1]; //Send Data(1 ~ 32)
            sender[count + 1] = System.Convert.ToByte(checksum & 0xFF);
            port.Write(sender, 0, count + 2);

            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead >= 1)
              {
                rb = System.Convert.ToByte(port.ReadByte());
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            // The device's count byte becomes the length of its reply body and the step to the
            // next block.
            count = rb;

            // The reply body is count bytes, a checksum byte compared below, and one more byte
            // that is read and dropped. Waiting for count + 2 bytes before reading means all of
            // them are already buffered.
            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead >= (count + 2))
              {
                recv.Initialize();
                port.Read(recv, 0, count);
                sent_chk = System.Convert.ToByte(port.ReadByte());
                port.ReadByte(); //Checksum value reply
                count_recv += count;
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            // The percentage is relative to the range. With addr 0, last_addr 8192, t 4064 and
            // count 32: (4096 * 100) / 8192 = 50. Integer division keeps early blocks at 0.
            int perWriteData = ((t + count - addr) * 100) / (last_addr - addr);
            OnData(this, new MyArgs(perWriteData, String.Format("Write Data : {0:D}%", perWriteData)));

            // The device's checksum must equal the low byte of the sum just sent; any mismatch
            // ends the write with false.
            if (System.Convert.ToByte(checksum & 0xFF) == sent_chk)
            {
              checksum = (checksum + 0x12) & 0xFF;
              OnVerify(this, new MyArgs(perWriteData, String.Format("Verify Data : 0x{0:X}", (t + count))));
            }
            else
            {
              port.Close();
              return false;
            }
          }
          port.Close();
          return true;
        }
      }
      catch
      {
        port.Close();
      }

      // Reached after an exception, or when the header acknowledge does not match.
      return false;
    }

    /** 
    * @brief Program Read
    * @param UserDefineAddress  user define address 
    * @param StartAddress  start address 
    * @param EndAddress  end address
    * @return result
    */
    public bool ProgramRead(bool UserDefineAddress, int StartAddress, int EndAddress)
    {
      stop = false;
      VerifyFail = false;

      int addr = 0, last_addr = 0, count = 32;
      int sent_chk = 0;
      int writer_addr = 0;
      // Cleared so that no data left from earlier runs stays outside the range this read fills.
      Array.Clear(_etpData, 0, _etpData.Length);

      OnStatus(this, new MyArgs("Connecting..."));

      byte[] sender = new byte[100];
      byte[] recv = new byte[100];
      byte rb = 0x00;

      // The open sits outside the try, so a port that cannot be opened throws to the caller
      // instead of returning false.
      if (!port.IsOpen) port.Open();
      try
      {
        port.DiscardInBuffer();
        port.DiscardOutBuffer();

        // The progress displays are reset to 0 before the link exchange.
        OnData(this, new MyArgs(0, String.Format("Read Data : {0:D}%", 0)));
        OnVerify(this, new MyArgs(0, String.Format("Verify Data : {0:D}", 0)));

        var psBuf = new byte[6] { DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK };
        port.Write(psBuf, 0, psBuf.Length);
        rb = 0x00;
        for (int l = 0; l < LOOP_MAX_COUNT; l++)
        {
          if (port.BytesToRead >= 7)
          {
            port.Read(recv, 0, 7);
            rb = recv[6];
            break;
          }
          else if (l >= 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        if (CheckModel(rb))
        {
          // Reads start at address 0 unless a user range is given. PROG_ACK3, PROG_ACK4,
          // PROG_ACK_ZP and PROG_ACKTEAM read 8192 bytes; any other accepted code reads 4096.
          if (UserDefineAddress)
          {
            addr = StartAddress;
            last_addr = EndAddress + 1;
          }
          else if (rb == DataDefine.PROG_ACK3 || rb == DataDefine.PROG_ACK4 || rb == DataDefine.PROG_ACK_ZP)
          {
            addr = 0x0000;
            last_addr = 8192;
          }
          else if (rb == DataDefine.PROG_ACKTEAM)
          {
            addr = 0x0000;
            last_addr = 8192;
          }
          else
          {
            addr = 0x0000;
            last_addr = 4096;
          }
        }
        else
        {
          port.Close();
          return false;
        }

        // writer_addr tracks i: both start at addr and advance by the same count, so each byte
        // lands in _etpData at its own device address.
        writer_addr += addr;
        OnStatus(this, new MyArgs("Reading..."));

        rb = 0x00;
        sender.Initialize();
        // This is the same header layout and checksum rule as ProgramWrite, with PROG_READ as the
        // command.
        sent_chk = (0xFF & (DataDefine.PROG_READ + ((addr & 0xFF00) / 256) + (addr & 0xFF)) + ((last_addr & 0xFF00) / 256) + (last_addr & 0xFF));
        sender[0] = 0x05;
        sender[1] = DataDefine.PROG_READ;
        sender[2] = System.Convert.ToByte((addr & 0xFF00) / 256); //First Address(MSB)
        sender[3] = System.Convert.ToByte(addr & 0x00FF); //First Address(LSB)
        sender[4] = System.Convert.ToByte((last_addr & 0xFF00) / 256); //Last Address(MSB)
        sender[5] = System.Convert.ToByte(last_addr & 0xFF);//Last Address(LSB)
        sender[6] = System.Convert.ToByte(sent_chk);
        port.Write(sender, 0, 7);

        for (int k = 0; k < LOOP_MAX_COUNT; k++)
        {
          // A count above 7 means the full 8-byte acknowledge is waiting.
          if (port.BytesToRead > 7)
          {
            port.Read(recv, 0, 8);
            rb = recv[7];
            break;
          }
          else if (k == 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        sent_chk = (sent_chk + 0x12) & 0xFF;

        if (rb == sent_chk)
        {
          // Each block from the device is a count byte, count data bytes and a checksum byte. The
          // host answers with the checksum plus 0x12 and expects the device to echo that value
          // back.
          for (int i = addr; i < last_addr; i += count)
          {
            if (stop)
            {
              port.Close();
              return false;
            }

            sent_chk = 0;
            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead > 0)
              {
                rb = System.Convert.ToByte(port.ReadByte()); //Receive Count Data
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            count = rb;

            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead >= count)
              {
                // The data goes straight into _etpData. A count that runs past the end of the
                // array throws into the catch.
                port.Read(_etpData, writer_addr, count);
                for (int c = 0; c < count; c++) sent_chk += _etpData[writer_addr + c]; //Receive Data(1 ~ 32)
                writer_addr += count;
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead > 0)
              {
                rb = System.Convert.ToByte(port.ReadByte()); //Receive check sum
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            // This percentage is measured from address 0, not from addr: i 4064, count 32 and
            // last_addr 8192 give 50.
            OnData(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Read Data : {0:D}%", (((i + count) * 100) / last_addr))));

            // Echo example: a block sum with low byte 0xF5 sends 0x07, because 0xF5 + 0x12 =
            // 0x107.
            if (System.Convert.ToByte(sent_chk & 0xFF) == rb)
            {
              sent_chk = (sent_chk + 0x12) & 0xFF;
              OnVerify(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Verify Data : 0x{0:X}", (i + count))));

              recv.Initialize();
              recv[0] = System.Convert.ToByte(sent_chk); //Send echo
              port.Write(recv, 0, 1);

              for (int k = 0; k < LOOP_MAX_COUNT; k++)
              {
                if (port.BytesToRead > 0)
                {
                  rb = Convert.ToByte(port.ReadByte()); //Receive echo
                  break;
                }
                else if (k == 199)
                {
                  port.Close();
                  return false;
                }

                Thread.Sleep(LOOP_WAIT_TIME);
              }

              // A matching echo moves on to the next block. A wrong echo, or a wrong block
              // checksum, closes the port and returns false.
              if (System.Convert.ToByte(sent_chk) == rb)
                continue;
              port.Close();
              return false;
            }
            port.Close();
            return false;
          }
          port.Close();
          return true;
        }
      }
      catch
      {
        port.Close();
      }

      return false;
    }

    /** 
    * @brief Program Verify
    * @param UserDefineAddress  user define address 
    * @param StartAddress  start address 
    * @param EndAddress  end address
    * @return result
    */
    public bool ProgramVerify(bool UserDefineAddress, int StartAddress, int EndAddress)
    {
      stop = false;
      VerifyFail = false;
      int addr = 0, last_addr = 0, count = 32;
      int sent_chk = 0;
      int writer_addr = 0;
      // Device bytes are kept apart from _etpData so the two can be compared. Its 8192 bytes bound
      // the address range, and an index past them throws into the catch.
      byte[] verifyData = new byte[8192];

      OnStatus(this, new MyArgs("Connecting..."));
      byte[] sender = new byte[100];
      byte[] recv = new byte[100];
      byte rb = 0x00;

      if (!port.IsOpen) port.Open();

      try
      {
        port.DiscardInBuffer();
        port.DiscardOutBuffer();

        OnData(this, new MyArgs(0, String.Format("Read Data : {0:D}%", 0)));
        OnVerify(this, new MyArgs(0, String.Format("Verify Data : {0:D}", 0)));

        var psBuf = new byte[6] { DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK };
        port.Write(psBuf, 0, psBuf.Length);
        rb = 0x00;
        for (int l = 0; l < LOOP_MAX_COUNT; l++)
        {
          if (port.BytesToRead >= 7)
          {
            port.Read(recv, 0, 7);
            rb = recv[6];
            break;
          }
          else if (l >= 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        if (CheckModel(rb))
        {
          if (UserDefineAddress)
          {
            addr = StartAddress;
            last_addr = EndAddress + 1;
          }
          else if (rb == DataDefine.PROG_ACK3 || rb == DataDefine.PROG_ACK4 || rb == DataDefine.PROG_ACK_ZP)
          {
            // Every default verify range starts at USER_START_ADDR. PROG_ACK3, PROG_ACK4,
            // PROG_ACK_ZP and PROG_ACKTEAM end at 8192; other accepted codes end at 4096.
            addr = DataDefine.USER_START_ADDR;
            last_addr = 8192;
          }
          else if (rb == DataDefine.PROG_ACKTEAM)
          {
            addr = DataDefine.USER_START_ADDR;
            last_addr = 8192;
          }
          else
          {
            addr = DataDefine.USER_START_ADDR;
            last_addr = 4096;
          }
        }
        else
        {
          port.Close();
          return false;
        }

        // As in ProgramRead, writer_addr equals i on every block, so verifyData[writer_addr + c]
        // and verifyData[i + c] are the same byte.
        writer_addr += addr;
        OnStatus(this, new MyArgs("Reading..."));

        rb = 0x00;
        recv.Initialize();
        // The header is built in recv and the acknowledge is read into sender, the reverse of
        // ProgramRead. Both are 100-byte scratch buffers.
        sent_chk = (0xFF & (DataDefine.PROG_READ + ((addr & 0xFF00) / 256) + (addr & 0xFF)) + ((last_addr & 0xFF00) / 256) + (last_addr & 0xFF));
        recv[0] = 0x05;
        recv[1] = DataDefine.PROG_READ;
        recv[2] = System.Convert.ToByte((addr & 0xFF00) / 256); //First Address(MSB)
        recv[3] = System.Convert.ToByte(addr & 0x00FF); //First Address(LSB)
        recv[4] = System.Convert.ToByte((last_addr & 0xFF00) / 256); //Last Address(MSB)
        recv[5] = System.Convert.ToByte(last_addr & 0xFF);//Last Address(LSB)
        recv[6] = System.Convert.ToByte(sent_chk);
        port.Write(recv, 0, 7);

        for (int k = 0; k < LOOP_MAX_COUNT; k++)
        {
          if (port.BytesToRead > 7)
          {
            port.Read(sender, 0, 8);
            rb = sender[7];
            break;
          }
          else if (k == 199)
          {
            port.Close();
            return false;
          }

          Thread.Sleep(LOOP_WAIT_TIME);
        }

        sent_chk = (sent_chk + 0x12) & 0xFF;

        if (rb == sent_chk)
        {
          for (int i = addr; i < last_addr; i += count)
          {
            if (stop)
            {
              port.Close();
              return false;
            }

            sent_chk = 0;
            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead > 0)
              {
                rb = System.Convert.ToByte(port.ReadByte()); //Receive Count Data
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            count = rb;

            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead >= count)
              {
                port.Read(verifyData, writer_addr, count);
                for (int c = 0; c < count; c++)
                {
                  // Bytes at the listed addresses are read and summed but not compared. For
                  // example, for i 0x04A0 and count 32, bytes 0x04B1 to 0x04BA are skipped.
                  if ((i + c) != 0x01CB &&                  // Password checksum exception
                      ((i + c) < 0x04B1 || (i + c) > 0x04BA) &&               // Auto checksum exception
                      ((i + c) != 0x0FFC && (i + c) != 0x0FFD) &&             // Protect code checksum exception
                      !((i + c) >= 0x11B0 && (i + c) <= 0x11B7))        // Reset code checksum exception
                  {
                    // Addresses up to 0xBF are never compared either. The first differing byte
                    // stops the run, and OnVerify then reports that byte's address instead of the
                    // block end.
                    if ((i + c) > 0xBF && verifyData[i + c] != _etpData[i + c])
                    {
                      VerifyFail = true;
                      MemoryValue = _etpData[i + c];
                      DeviceValue = verifyData[i + c];

                      OnData(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Read Data : {0:D}%", (((i + count) * 100) / last_addr))));
                      OnVerify(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Verify Data : 0x{0:X}", (i + c))));
                      port.Close();
                      return false;
                    }
                  }

                  // Every received byte, compared or not, goes into the sum, because the device's
                  // checksum covers the whole block.
                  sent_chk += verifyData[writer_addr + c]; //Receive Data(1 ~ 32)
                }
                writer_addr += count;
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            for (int k = 0; k < LOOP_MAX_COUNT; k++)
            {
              if (port.BytesToRead > 0)
              {
                rb = System.Convert.ToByte(port.ReadByte()); //Receive check sum
                break;
              }
              else if (k == 199)
              {
                port.Close();
                return false;
              }

              Thread.Sleep(LOOP_WAIT_TIME);
            }

            OnData(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Read Data : {0:D}%", (((i + count) * 100) / last_addr))));

            if (System.Convert.ToByte(sent_chk & 0xFF) == rb)
            {
              sent_chk = (sent_chk + 0x12) & 0xFF;
              OnVerify(this, new MyArgs(((i + count) * 100) / last_addr, String.Format("Verify Data : 0x{0:X}", (i + count))));

              recv.Initialize();
              recv[0] = System.Convert.ToByte(sent_chk); //Send echo
              port.Write(recv, 0, 1);

              for (int k = 0; k < LOOP_MAX_COUNT; k++)
              {
                if (port.BytesToRead > 0)
                {
                  rb = System.Convert.ToByte(port.ReadByte()); //Receive Echo 
                  break;
                }
                else if (k == 199)
                {
                  port.Close();
                  return false;
                }

                Thread.Sleep(LOOP_WAIT_TIME);
              }

              if (System.Convert.ToByte(sent_chk) == rb)
                continue;
              port.Close();
              return false;
            }
            port.Close();
            return false;
          }
          port.Close();
          return true;
        }
      }
      catch
      {
        port.Close();
      }

      return false;
    }

    /** 
    * @brief Check Model
    * @param rxByte received model byte 
    * @return result
    */
    private static bool CheckModel(byte rxByte)
    {
      // The license is checked first. A General company with an Admin program accepts PROG_ACK,
      // ACK2, ACK3, ACK4 and ACKTEAM, but not ACK_ZP.
      if (ETPData.KeyData.Company == CylaTo.Licenses.CompanyType.General && ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.Admin)
        return rxByte == DataDefine.PROG_ACK ||
               rxByte == DataDefine.PROG_ACK2 ||
               rxByte == DataDefine.PROG_ACK3 ||
               rxByte == DataDefine.PROG_ACK4 ||
               rxByte == DataDefine.PROG_ACKTEAM ||
               rxByte == DataDefine.PROG_ACK ||
               rxByte == DataDefine.PROG_ACK2 ||
               rxByte == DataDefine.PROG_ACK3 ||
               rxByte == DataDefine.PROG_ACK4;

      // The AdminZP and UserZP program kinds accept only PROG_ACK_ZP; any other license falls
      // through to the base model.
      if (ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.AdminZP ||
          ETPData.KeyData.ProgramKind == CylaTo.Licenses.ProgramType.UserZP)
        return rxByte == DataDefine.PROG_ACK_ZP;

      // EP, ES, EX and IQ share PROG_ACK3, and TA expects PROG_ACKTEAM. Any other base model is
      // refused.
      switch (ETPData.Instance.BaseModel)
      {
        // EP, ES, EX
        case BaseModelType.EP:
        case BaseModelType.ES:
        case BaseModelType.EX:
        // IQ,
        case BaseModelType.IQ:
          return rxByte == DataDefine.PROG_ACK3;
        case BaseModelType.TA:
          return rxByte == DataDefine.PROG_ACKTEAM;
      }

      return false;
    }

    /** 
    * @brief COM Port Find
    * @return result
    */
    public static SerialPort PortFind()
    {
      // Ports are tried in the order GetPortNames gives, at 19200 baud with 1 s timeouts. The
      // first whose link reply passes CheckModel is returned closed. Null means no port answered
      // with an accepted code.
      string[] portNames = SerialPort.GetPortNames();

      foreach (var portName in portNames)
      {
        var port = new SerialPort();
        port.PortName = portName;
        port.BaudRate = 19200;
        port.Handshake = Handshake.None;
        port.RtsEnable = true;
        port.DtrEnable = true;
        port.ReadTimeout = 1000;
        port.WriteTimeout = 1000;

        try
        {
          if (PortCheck(port))
            return port;
        }
        catch
        {
          // A failed probe is closed and the scan moves on to the next name.
          port.Close();
        }
      }

      return null;
    }

    /** 
    * @brief Port Check
    * @param port serial port 
    * @return result
    */
    private static bool PortCheck(SerialPort port)
    {
      var recv = new byte[100];
      byte rb = 0x00;

      // Opening a port held by another program, or writing or reading it, may throw; PortFind
      // then closes the port and moves on to the next one.
      if (!port.IsOpen)
        port.Open();

      port.DiscardInBuffer();
      port.DiscardOutBuffer();

      var psBuf = new byte[6] { DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK, DataDefine.PROG_LINK };
      port.Write(psBuf, 0, psBuf.Length);
      rb = 0x00;
      // Each port gets only 20 polls of 10 ms, about 0.2 s, which keeps a scan over many ports
      // short.
      for (int l = 0; l < 20; l++)
      {
        if (port.BytesToRead >= 7)
        {
          port.Read(recv, 0, 7);
          rb = recv[6];
          break;
        }
        else if (l >= 19)
        {
          port.Close();
          return false;
        }

        Thread.Sleep(LOOP_WAIT_TIME);
      }

      // Closed before returning, so a Program method reopens it for real work.
      port.Close();

      return CheckModel(rb);
    }
    #endregion
  }
}

/*
 * Reads or sets one bit of a byte through a one-byte BitArray, where index 0 is the least
 * significant bit; an index outside 0 to 7 throws.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Collections.Generic;

namespace CylaTo.Utils
{
  public class Map
  {
    public static byte BitEdit(byte source, int index, bool value)
    {
      byte[] temp = new byte[1];
      temp[0] = source;

      BitArray ba = new BitArray(temp);
      ba.Set(index, value);
      ba.CopyTo(temp, 0);

      return temp[0];
    }

    public static bool BitRead(byte source, int index)
    {
      byte[] temp = new byte[1];
      temp[0] = source;

      BitArray ba = new BitArray(temp);
      return ba[index];
    }
  }
}

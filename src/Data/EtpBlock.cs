using System;

namespace CylaTo.Data
{
    /// <summary>
    /// A group of settings at a fixed address of the shared image; its Clear writes the group's
    /// default bytes there.
    /// </summary>
    public abstract class EtpBlock
    {
        protected readonly byte[] _etpData;
        private readonly int _address;

        protected EtpBlock(byte[] etpData, int address)
        {
            _etpData = etpData;
            _address = address;
        }

        protected void Write(params byte[] values)
        {
            Buffer.BlockCopy(values, 0, _etpData, _address, values.Length);
        }
    }
}

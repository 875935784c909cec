/*
 * Creates a Channel view for each of 256 slots over one shared image; every view reads and writes
 * that array, and Clear passes the model on to each.
 */
namespace CylaTo.Data
{
    public class Channels
    {
        public Channel[] Channel;

        /// <summary>
        /// Building the 256 channels clears them in the image.
        /// </summary>
        public Channels(byte[] etpData)
        {
            Channel = new Channel[256];
            for (int i = 0; i < Channel.Length; i++)
            {
                Channel[i] = new Channel(etpData, i);
            }
        }

        public void Clear(ModelType model)
        {
            foreach (Channel channel in Channel)
            {
                channel.Clear(model);
            }
        }
    }
}

/*
 * Parses a colon-delimited site status report into node and site numbers, site state, channel and
 * registration counts, and a status, frame size and slots-used value for each of four data
 * channels. The string needs at least 22 fields, and any fields after index 21 are ignored. Each
 * data channel occupies three consecutive fields, starting at index 10.
 */
using System;

namespace DorneFen.Packets.Tn9400.Responses
{
    public class SiteStatus : BaseResponse
    {
        public int NodeNumber;
        public int SiteNumber;
        public ComplexTypes.SiteStatus siteStatus;
        public int InserviceChannels;
        public int FailedChnnels;
        public int ActiveChannels;
        public int CallsQueuedForChannels;
        public int RegisteredUnits;
        public ComplexTypes.DataChannelStatus DataChannel1Status;
        public int DataChannel1FrameSize;
        public int DataChannel1SlotsUsed;
        public ComplexTypes.DataChannelStatus DataChannel2Status;
        public int DataChannel2FrameSize;
        public int DataChannel2SlotsUsed;
        public ComplexTypes.DataChannelStatus DataChannel3Status;
        public int DataChannel3FrameSize;
        public int DataChannel3SlotsUsed;
        public ComplexTypes.DataChannelStatus DataChannel4Status;
        public int DataChannel4FrameSize;
        public int DataChannel4SlotsUsed;

        public SiteStatus(String dip) : base(ResponseTypes.SiteStatus)
        {
            String[] parameters = dip.Split(":".ToCharArray()); //break down the parts of the string into an array using ':' as a delimiter.

            // This is a minimum, not an exact count; for example 23 fields pass, and the last one
            // is dropped.
            if (parameters.Length < 22)
                throw new FormatException(ResponseType.ToString() + " message from DIP source is incomplete.\n" + dip);

            // A failing conversion throws out of the constructor, so no partly filled object is
            // returned.
            NodeNumber = Convert.ToInt32(parameters[1]);
            SiteNumber = Convert.ToInt32(parameters[2]);
            siteStatus = new ComplexTypes.SiteStatus(parameters[3]);
            // Index 4 is skipped: the counts start at index 5, so field 4 is never read.
            InserviceChannels = Convert.ToInt32(parameters[5]);
            FailedChnnels = Convert.ToInt32(parameters[6]);
            ActiveChannels = Convert.ToInt32(parameters[7]);
            CallsQueuedForChannels = Convert.ToInt32(parameters[8]);
            RegisteredUnits = Convert.ToInt32(parameters[9]);
            // Channel n uses indices 7+3n, 8+3n and 9+3n, so channel 1 is at 10 to 12 and channel
            // 4 is at 19 to 21.
            DataChannel1Status = new ComplexTypes.DataChannelStatus(parameters[10]);
            DataChannel1FrameSize = Convert.ToInt32(parameters[11]);
            DataChannel1SlotsUsed = Convert.ToInt32(parameters[12]);
            DataChannel2Status = new ComplexTypes.DataChannelStatus(parameters[13]);
            DataChannel2FrameSize = Convert.ToInt32(parameters[14]);
            DataChannel2SlotsUsed = Convert.ToInt32(parameters[15]);
            DataChannel3Status = new ComplexTypes.DataChannelStatus(parameters[16]);
            DataChannel3FrameSize = Convert.ToInt32(parameters[17]);
            DataChannel3SlotsUsed = Convert.ToInt32(parameters[18]);
            DataChannel4Status = new ComplexTypes.DataChannelStatus(parameters[19]);
            DataChannel4FrameSize = Convert.ToInt32(parameters[20]);
            DataChannel4SlotsUsed = Convert.ToInt32(parameters[21]);
        }
    }
}

/*
 * Plain value holder for a channel: an explicit flag and two identity and number pairs, one
 * suffixed _t and one suffixed _r.
 */
namespace DorneFen.Packets.Tn9400.Json
{
    public class DipJsonChannelClass
    {
        public bool is_explicit { get; set; }
        public int channel_identity_t{ get; set; }
        public int channel_number_t { get; set; }
        public int channel_identity_r { get; set; }
        public int channel_number_r { get; set; }
    }
}

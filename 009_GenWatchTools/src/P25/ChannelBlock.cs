/*
 * Value type naming a channel by identifier and number plus its service class, with a Valid flag;
 * equality compares number, identifier and service class only.
 */
namespace GenWatchTools.P25
{
    public struct ChannelBlock
    {
        public bool Valid;
        public int ChannelIdentifier;
        public int ChannelNumber;
        public SystemServiceClassType SystemServiceClass;

        /// <summary>
        /// Valid takes no part in equality, so two blocks that differ only in Valid compare equal.
        /// </summary>
        public static bool operator ==(ChannelBlock a, ChannelBlock b)
        {
            if ((a.ChannelNumber == b.ChannelNumber) &&
                (a.ChannelIdentifier == b.ChannelIdentifier) &&
                (a.SystemServiceClass == b.SystemServiceClass))
                return true;
            return false;
        }

        public static bool operator !=(ChannelBlock a, ChannelBlock b)
        {
            if ((a.ChannelNumber != b.ChannelNumber) ||
                (a.ChannelIdentifier != b.ChannelIdentifier) ||
                (a.SystemServiceClass != b.SystemServiceClass))
                return true;
            return false;
        }

        /// <summary>
        /// Unboxing a null or a non-ChannelBlock throws, and the catch turns that into false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                return (this == (ChannelBlock)obj);
            }
            catch
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return ChannelNumber.GetHashCode() ^ ChannelIdentifier.GetHashCode() ^ SystemServiceClass.GetHashCode();
        }
    }
}

namespace GenWatchHelper.Resources
{
    /// <summary>
    /// The keys that name one changed resource (ResourceEventArgs): which of them are set depends on
    /// the resource type.
    /// </summary>
    public struct ResourceKeys
    {
        public string WacnId;
        public string SystemId;
        public int ZoneId;
        public int SiteId;
        public int ChannelKey;
        public long TalkgroupId;
        public long RadioId;
    }
}

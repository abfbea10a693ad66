namespace GenWatchBase
{
    /// <summary>
    /// The common face of every packet that the modules pass to each other.
    /// </summary>
    public interface IGCPacket
    {
        /// <summary>When the packet was made, as an OLE Automation date.</summary>
        double TimeStamp { get; set; }
    }
}

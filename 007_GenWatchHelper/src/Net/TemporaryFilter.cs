namespace GenWatchHelper.Net
{
    /// <summary>
    /// A client's temporary packet filter. The clients (GwClient, GwSuperClient) only hold one for
    /// their owner; nothing in this code sets or reads its contents, so it has no members.
    /// </summary>
    public class TemporaryFilter
    {
    }
}

namespace DorneFen.Packets.Archiving.GET.Enums
{
    // How an archived mobility update reached the archive (its reqProtocol column); the one kind
    // written here is a command sent straight from the RFSS. Its number is not known from any caller.
    public enum PacketIdentifierTypes
    {
        CommandDirectFromRFSS,
    }
}

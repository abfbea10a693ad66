using System;

namespace GenWatchPacketClasses.Atia
{
    // The ATIA model types the decoders name that are not in Atia.cs or in a file of their own,
    // each with the members the decoders use. The decoders read the codes of the reason and opcode
    // enums straight off the wire and print them with ToString(); the code names no member of most
    // of them, so those enums print the number. The one named reason member has a value of its own
    // choosing, as the code does not give it.

    public enum RejectReason : ushort
    {
        SiteAccessDenial = 0x0001,
    }

    [Flags]
    public enum ResourceBitmap : uint
    {
    }

    public enum ResourceRemovedUpdateOpcode : ushort
    {
    }

    public enum SecureKeyAckOpcode : ushort
    {
    }

    public struct SecureKey
    {
        public short Number;
        public sbyte Index;
    }

    public struct Site
    {
        public short Id;
        public ushort NumberOfTalkgroups;
        public uint NumberOfSubscribers;
    }

    public enum SiteAlertReason : byte
    {
    }

    public enum SiteAnnouncementOpcode : ushort
    {
    }

    public struct SiteCallCount
    {
        public Site Site;
        public float CallCount;
    }

    public struct SiteChannel
    {
        public Site Site;
        public Channel Channel;
        public SlotBitmap Slots;
    }

    public enum SiteDataLoadUpdateOpcode : ushort
    {
    }

    public enum SiteMonitorUpdateOpcode : ushort
    {
    }

    [Flags]
    public enum SlotBitmap : byte
    {
        Slot1 = 0x01,
        Slot2 = 0x02,
    }

    public struct StationControlCommand
    {
        public ushort Command;
        public ushort Argument;
    }

    public enum StatusCode : ushort
    {
    }

    public enum SubscriberTaggingActivityOpcode : ushort
    {
    }

    public enum SystemActivityRequestOpcode : ushort
    {
    }

    public enum SystemActivityUpdateOpcode : ushort
    {
    }

    public struct TalkgroupAccessTypeInfo
    {
        public GroupId OperatingId;
        public GroupType TalkgroupType;
        public AccessMethodType AccessMethodType;
    }

    public struct UserGroup
    {
        public int Id;
    }

    public struct Wacn
    {
        public uint Id;
    }

    public struct Zone
    {
        public short Id;
        public ushort NumberOfTalkgroups;
        public uint NumberOfSubscribers;
    }
}

/*
 * Turns a raw ATIA mobility update message into a MobilityUpdate object, then into one GenWatch3
 * data packet of named text fields. CreatePacket chooses one of three parsers from the command
 * type: a fixed 180-byte layout for non-Flex packets, an offset-indexed block-of-blocks layout for
 * Flex trunking packets, and a smaller block layout for Flex conventional packets. The parsers
 * fill the public fields and the nested Radio and Group objects, and versionmajor and versionminor
 * decide which bytes are read or skipped. ToGenWatch3DataPacket copies those values into the
 * decoder's Fields collection and adds version-gated extras. Its final switch on Opcode calls a
 * private helper that sets the packet type and the common mobility fields.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia
{
    /// <summary>
    /// Packet class of Mobility Update Packet (respond and notification)
    /// </summary>
    public class MobilityUpdate : AtiaPacket
    {
        /// <summary>
        /// Set by the parsers from the raw opcode number. The fixed and Flex trunking parsers cast
        /// the number straight into the enum, while the conventional parser maps 1 to 6 onto
        /// specific members. The value picks the helper in the last switch of
        /// ToGenWatch3DataPacket. For GroupAffiliation it also affects whether a Flex 1.100+
        /// primary group is marked foreign.
        /// </summary>
        public MobilityUpdateOpcode Opcode;
        /// <summary>
        /// Created with the object, so the parsers can assign its nested IDs, location, protocol
        /// and alias in place without allocating it. Its values are written out under the Operating
        /// Unit and Requesters field names, and again as ID in SetMobilityFields.
        /// </summary>
        public Radio PrimaryRadio = new Radio();
        /// <summary>
        /// Created with the object and filled in place. Its values are written out under the
        /// Operating Group and Fixed Group names, and as Talkgroup in SetMobilityFields. Its IDs
        /// come from Flex trunking block 4, conventional block 5 or fixed offsets 36 to 49. Only
        /// Flex trunking block 9 fills its subscriber count and site list.
        /// </summary>
        public Group PrimaryGroup = new Group();
        /// <summary>
        /// Only Flex trunking packets at version 1.80 or later fill it: the ID comes from block 4,
        /// the alias from block 7, and the subscriber count and sites from block 9. Only those
        /// versions write it out.
        /// </summary>
        public Group PreviousGroup = new Group();
        /// <summary>
        /// Read by the fixed layout and by Flex trunking blocks 4, 6 and 7. The conventional parser
        /// never assigns it, so conventional output carries whatever values it held before parsing.
        /// </summary>
        public GroupId AnnouncementGroup;
        /// <summary>
        /// Collects sites from site bitmaps. The fixed layout reads two 8-byte maps into it, and
        /// Flex trunking block 8 reads one map whose length is stored in the packet. No other code
        /// fills it.
        /// </summary>
        public SiteList SitesInResponse = new SiteList();
        /// <summary>
        /// The zone ID comes from fixed byte 70, or from a short in block 2 of either Flex parser.
        /// The talkgroup and subscriber counts are read only by Flex trunking at 1.80 or later, and
        /// are written only for those versions.
        /// </summary>
        public Zone LocalZone;
        /// <summary>
        /// Selects the Packet Type wording in the affiliation, association, registration and
        /// result-based deregistration helpers. Together with Opcode and RejectReason, it also
        /// decides whether a Flex 1.100+ primary group is marked foreign.
        /// </summary>
        public MobilityRequestResult RequestResult;
        /// <summary>
        /// Indexed by a bool. The fixed parser stores under false and both Flex parsers under true,
        /// and ToGenWatch3DataPacket reads back with CommandType.Flex. ClassOfMs and
        /// PrimaryRadio.Protocol follow the same pattern, so a new parser has to store under the
        /// same key the output step will use.
        /// </summary>
        public MobilityUpdateReason GenericReason;
        /// <summary>
        /// True only when the raw byte equals 1; any other value, including 2 or 255, gives false.
        /// </summary>
        public bool ClassOfMsPresence;
        public ClassOfMS ClassOfMs;
        /// <summary>
        /// AuthenticationType and EncryptionKey are read only by the fixed layout (bytes 106 and
        /// 107) and by Flex trunking block 6. The conventional parser leaves both as they were
        /// before parsing. EncryptionKey is read as a signed byte before the cast.
        /// </summary>
        public AuthenticationType AuthenticationType;
        public EncryptionKey EncryptionKey;
        /// <summary>
        /// Set from a byte that must equal 1 to count as true. It is read in Flex trunking block 4
        /// or conventional block 3; the fixed layout never reads it.
        /// </summary>
        public Boolean ReplacePreviousGroupAffiliation;
        /// <summary>
        /// Only the conventional parser fills this, from block 3 and block 4. Before 1.51 it
        /// carries WACN and LACN IDs; from 1.51 it carries a channel group ID in their place. Its
        /// location fields are copied out by the conventional affiliation branch and by every
        /// association packet.
        /// </summary>
        public ConventionalChannel ConventionalChannel;
        /// <summary>
        /// The presence flag and CipherParameters are read only by Flex trunking at 1.32 or later.
        /// Older packets discard one byte at that position instead, and these stay unset.
        /// </summary>
        public Boolean CipherParametersPresenceFlag;
        public short CipherParameters;
        /// <summary>
        /// A presence byte, where any nonzero value is true, followed by a 24-bit capability mask.
        /// Both are read only by Flex trunking at 1.80 or later, and the mask is written out only
        /// when Presence is true.
        /// </summary>
        public MCapabilities MCapabilities;
        /// <summary>
        /// Same handling as MCapabilities, but the mask after the presence byte is a 16-bit value.
        /// </summary>
        public QAMCapabilities QAMCapabilities;
        /// <summary>
        /// Read at the end of Flex trunking block 2, and only for 1.100 or later. Block 4 tests it
        /// when deciding foreign marking for the group, so it has to be parsed first. If block 2's
        /// offset was zero, block 4 sees the pre-parse value.
        /// </summary>
        public RejectReason RejectReason;

        /// <summary>
        /// Constructor
        /// </summary>
        public MobilityUpdate()
        {
        }

        #region "Public Methods"

        /// <summary>
        /// Opcode determines what format packet has
        /// </summary>
        /// <returns>string presentation of opcode in the packet</returns>
        public override string OpcodeToString()
        {
            // Returns the enum member name, for example "LogOn". The fixed and Flex trunking
            // parsers cast raw numbers into the enum, so a number with no matching member comes
            // back as its decimal digits.
            return Opcode.ToString();
        }

        /// <summary>
        /// Converts from here to GenWatch3 data packet
        /// </summary>
        /// <returns>array of GenWatch3DataPackets</returns>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            // Generate a dataPkt
            GenWatch3DataPacket dataPkt = NewGenWatch3DataPacket();
            // Builds one packet, writes header values and then every decoded field into Fields,
            // applies the version gates, and finally lets the opcode switch add labels through the
            // helpers. Settings is written only inside SetMobilityFields, which stores the
            // registered site as "Site ID". Some names are written twice, for example IsForeign
            // Talkgroup here and again in SetMobilityFields.
            NameValueCollection decoderFields = dataPkt.Decoder.Fields;
            NameValueCollection decoderSettings = dataPkt.Decoder.Settings;

            // The command type and opcode are written by their own ToString names. Every SetField
            // call in this class passes true as its last argument.
            RawDataDecoder.SetField(decoderFields, "ATIA Packet Type", CommandType.ToString(), true);
            RawDataDecoder.SetField(decoderFields, "Block Opcode", Opcode.ToString(), true);
            // A constant "0" for every mobility update, whatever the layout or opcode.
            RawDataDecoder.SetField(decoderFields, "Second Word", "0", true);

            //Operating Unit ID
            RawDataDecoder.SetField(decoderFields, "Operating Unit ID", PrimaryRadio.GetIdString(), true);
            // For foreign units, an extra display ID and a "1" flag are added. For local units
            // neither name is written at all, rather than being written as "0".
            if (PrimaryRadio.IsForeign)
            {
                RawDataDecoder.SetField(dataPkt.Decoder.Fields, "Operating Unit Display ID", PrimaryRadio.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(dataPkt.Decoder.Fields, "IsForeign Operating Unit ID", "1", true);
            }
            // The unit alias is written even when the ID is zero, unlike the group aliases below,
            // which are blanked unless the ID is positive.
            RawDataDecoder.SetField(decoderFields, "Operating Unit ID Alias", PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(decoderFields, "Operating Unit Security ID", PrimaryRadio.OperatingId.SecurityId.ToString(), true);

            //Fixed Unit ID
            RawDataDecoder.SetField(decoderFields, "Fixed Unit WACN ID", PrimaryRadio.FixedId.Wacn.Id.ToString("X"), true);
            // WACN and system IDs are formatted with "X" as uppercase hexadecimal, so an ID of 255
            // becomes "FF". The fixed unit ID on the next line stays decimal.
            RawDataDecoder.SetField(decoderFields, "Fixed Unit System ID", PrimaryRadio.FixedId.Lacn.Id.ToString("X"), true);
            RawDataDecoder.SetField(decoderFields, "Fixed Unit ID", PrimaryRadio.FixedId.Id.ToString(), true);

            //URID
            RawDataDecoder.SetField(decoderFields, "Requesters RF URID", PrimaryRadio.UniversalResourceId.ToString(), true);

            //Requester affiliated group ID
            RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group ID", PrimaryRadio.AffiliatedGroup.GetIdString(), true);
            // A group alias is passed through only when the operating ID is positive. For 0 or a
            // negative ID the name is still written, but as an empty string. Primary, announcement
            // and previous groups follow the same rule below.
            if (PrimaryRadio.AffiliatedGroup.OperatingId.Id > 0)
            {
                RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Alias", PrimaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            }
            else
            {
                RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Alias", String.Empty, true);
            }
            // The security ID is written for every packet. It is read from fixed byte 176 or from
            // Flex trunking block 6; conventional packets never set it.
            RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Security ID", PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);
            
            //Registration Type
            RawDataDecoder.SetField(decoderFields, "Requesters Registration Type", PrimaryRadio.RegistrationType.ToString(), true);

            //Location
            RawDataDecoder.SetField(decoderFields, "Requesters Registered Zone", PrimaryRadio.Location.Zone.Id.ToString(), true);
            // The registered zone and site are signed bytes at fixed offsets 32 and 33, or shorts
            // in Flex trunking block 5 and conventional block 3. The URID written above is
            // assigned only by the conventional parser.
            RawDataDecoder.SetField(decoderFields, "Requesters Registered Site", PrimaryRadio.Location.Site.Id.ToString(), true);

            //Requester Protocol
            RawDataDecoder.SetField(decoderFields, "Requesters Protocol Type", PrimaryRadio.Protocol[CommandType.Flex].ToString(), true);

            //Requester Device Type
            RawDataDecoder.SetField(decoderFields, "Requesters Device Type", PrimaryRadio.Device.ToString(), true);

            //Requesters Affiliated Group Fixed ID
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
            {
                // Affiliated group fixed IDs are parsed only from Flex block 5 at 1.100 or later,
                // so this gate matches that parse. For example, 2.0 passes through versionmajor >
                // 1, while 1.80 fails because 80 is below 100.
                RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Fixed WACN ID", PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Fixed System ID", PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(decoderFields, "Requesters Affiliated Group Fixed ID", PrimaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            //Operating Group ID
            RawDataDecoder.SetField(decoderFields, "Operating Group ID", PrimaryGroup.GetIdString(), true);
            // Same foreign handling as the operating unit. Here the flag name is IsForeign
            // Talkgroup, which SetMobilityFields writes again for the same case.
            if (PrimaryGroup.IsForeign)
            {
                RawDataDecoder.SetField(decoderFields, "Operating Group Display ID", PrimaryGroup.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(dataPkt.Decoder.Fields, "IsForeign Talkgroup", "1", true);
            }
            if (PrimaryGroup.OperatingId.Id > 0)
            {
                RawDataDecoder.SetField(decoderFields, "Operating Group Alias", PrimaryGroup.OperatingId.Alias, true);
            }
            else
            {
                RawDataDecoder.SetField(decoderFields, "Operating Group Alias", String.Empty, true);
            }
            RawDataDecoder.SetField(decoderFields, "Operating Group Security ID", PrimaryGroup.OperatingId.SecurityId.ToString(), true);

            //Operating Fixed Group ID
            RawDataDecoder.SetField(decoderFields, "Fixed Group WACN ID", PrimaryGroup.FixedId.Wacn.Id.ToString("X"), true);
            // Hexadecimal formatting, as for the unit's fixed IDs; the fixed group ID below stays
            // decimal.
            RawDataDecoder.SetField(decoderFields, "Fixed Group System ID", PrimaryGroup.FixedId.Lacn.Id.ToString("X"), true);
            RawDataDecoder.SetField(decoderFields, "Fixed Group ID", PrimaryGroup.FixedId.Id.ToString(), true);

            //Announcement Group ID
            RawDataDecoder.SetField(decoderFields, "Announcement Group ID", AnnouncementGroup.Id.ToString(), true);
            // The announcement group ID itself is written even when zero; only its alias follows
            // the positive-ID rule.
            if (AnnouncementGroup.Id > 0)
            {
                RawDataDecoder.SetField(decoderFields, "Announcement Group Alias", AnnouncementGroup.Alias, true);
            }
            else
            {
                RawDataDecoder.SetField(decoderFields, "Announcement Group Alias", String.Empty, true);
            }
            // The announcement group security ID is read from fixed byte 178 or from Flex trunking
            // block 6.
            RawDataDecoder.SetField(decoderFields, "Announcement Group Security ID", AnnouncementGroup.SecurityId.ToString(), true);

            //Sites In Response
            RawDataDecoder.SetField(decoderFields, "Sites In Response", SitesInResponse.ToString(), true);

            //Local Zone
            RawDataDecoder.SetField(decoderFields, "Local Zone", LocalZone.Id.ToString(), true);

            //Result/Request
            RawDataDecoder.SetField(decoderFields, "Result/Request", RequestResult.ToString(), true);

            //Generic Reason
            RawDataDecoder.SetField(decoderFields, "Generic Reason", GenericReason[CommandType.Flex].ToString(), true);

            //Class of MS presence
            RawDataDecoder.SetField(decoderFields, "Class of MS Presence", ClassOfMsPresence ? "1" : "0", true);

            //Class of MS
            RawDataDecoder.SetField(decoderFields, "Class of MS", ClassOfMs[CommandType.Flex].ToString(), true);

            //Authentication Type
            RawDataDecoder.SetField(decoderFields, "Authentication Type", AuthenticationType.ToString(), true);

            //Encryption Key
            RawDataDecoder.SetField(decoderFields, "Encryption Key", EncryptionKey.ToString(), true);

            //Replace Previous Group Affiliation
            RawDataDecoder.SetField(decoderFields, "Replace Previous Group Affiliation", ReplacePreviousGroupAffiliation ? "1" : "0", true);

            //Conventional RF Channel
            if (CommandType.Flex && versionmajor == 1 && versionminor < 51)
            {
                // WACN and System of a conventional channel exist only in the pre-1.51 layout of
                // conventional block 4. They are therefore emitted only for Flex major version 1
                // with minor below 51. A version such as 2.0 fails the major == 1 test and skips
                // them.
                RawDataDecoder.SetField(decoderFields, "Conventional RF Channel WACN ID", ConventionalChannel.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(decoderFields, "Conventional RF Channel System ID", ConventionalChannel.Lacn.Id.ToString("X"), true);
            }
            // Zone, site, URID and channel number are written for every packet, Flex or not,
            // although only the conventional parser assigns them.
            RawDataDecoder.SetField(decoderFields, "Conventional RF Channel Zone ID", ConventionalChannel.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(decoderFields, "Conventional RF Site ID", ConventionalChannel.Site.Id.ToString(), true);
            RawDataDecoder.SetField(decoderFields, "Conventional RF URID", ConventionalChannel.UniversalResourceId.ToString(), true);
            RawDataDecoder.SetField(decoderFields, "Conventional RF Channel Number", ConventionalChannel.Channel.Position.ToString(), true);
            
            //Cipher Parameters Presence Flag
            RawDataDecoder.SetField(decoderFields, "Cipher Parameters Presence", CipherParametersPresenceFlag ? "1" : "0", true);

            //Cipher Parameters
            RawDataDecoder.SetField(decoderFields, "Cipher Parameters", CipherParameters.ToString(), true);

            // AdditionalId and Forwarded are parsed from 1.40 on, so they are emitted only from
            // there. The label for AdditionalId depends on the requester. A console gets Control
            // Room Head ID. A radio gets ISSI ID for LogOn or LogOff at 1.70+, and Permanent ID
            // otherwise. Any other device gets Additional ID.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 40)))
            {
                if (PrimaryRadio.IsConsole)
                {
                    RawDataDecoder.SetField(decoderFields, "Requesters Control Room Head ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(decoderFields, "Requesters Control Room Head ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else if (PrimaryRadio.Device == DeviceType.Radio)
                {
                    // Example: a LogOn from a radio at version 1.60 passes the outer 1.40 test but
                    // fails this 1.70 test, so its ID is labelled Permanent ID, not ISSI ID.
                    if ((this.Opcode == MobilityUpdateOpcode.LogOn || this.Opcode == MobilityUpdateOpcode.LogOff)
                        && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 70)))
                    {
                        RawDataDecoder.SetField(decoderFields, "Requesters ISSI ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
                        RawDataDecoder.SetField(decoderFields, "Requesters ISSI ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
                    }
                    else
                    {
                        RawDataDecoder.SetField(decoderFields, "Requesters Permanent ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
                        RawDataDecoder.SetField(decoderFields, "Requesters Permanent ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
                    }
                }
                else
                {
                    RawDataDecoder.SetField(decoderFields, "Requesters Additional ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(decoderFields, "Requesters Additional ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
                // Written as "1" only when the Forwarded byte in Flex trunking block 5 equalled 1.
                RawDataDecoder.SetField(decoderFields, "Requester Forwarded", PrimaryRadio.Forwarded ? "1" : "0", true);
            }

            //Access Method Types, Group ID
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 51)))
            {
                // From 1.51, conventional block 4 carries a channel group in place of WACN/LACN,
                // and Flex trunking blocks 3 and 4 carry the access-method bytes, so all three are
                // emitted together.
                RawDataDecoder.SetField(decoderFields, "Conventional RF Channel Group ID", ConventionalChannel.ChannelGroup.Id.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Operating Group Access Method Type", PrimaryGroup.AccessMethodType.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Operating Unit Access Method Type", PrimaryRadio.AccessMethodType.ToString(), true);
            }

            //eTETRACapability
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 70)))
            {
                // The two group flags and the requester flag come from Flex trunking blocks 4 and
                // 5 at 1.70 or later, each true only for a byte equal to 1.
                RawDataDecoder.SetField(decoderFields, "Operating Group eTETRA Capability", PrimaryGroup.eTETRACapabilityOperatingGroup.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Announcement Group eTETRA Capability", PrimaryGroup.eTETRACapabilityAnnouncementGroup.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Requesters eTETRA Capability", PrimaryRadio.eTETRACapability.ToString(), true);
            }

            //subscribers, sites, previous group, previous site
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 80)))
            {
                // From 1.80, block 2 adds the local-zone counts, block 4 and block 7 add the
                // previous group, block 5 adds the previous site, and blocks 9 and 10 add the
                // subscriber, site and talkgroup figures written in this section.
                RawDataDecoder.SetField(decoderFields, "Local Zone Talkgroups", LocalZone.NumberOfTalkgroups.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Local Zone Subscribers", LocalZone.NumberOfSubscribers.ToString(), true);

                // The previous group ID is written from the operating ID alone, not through
                // GetIdString as for the primary group, and no foreign display ID is emitted for
                // it.
                RawDataDecoder.SetField(decoderFields, "Previous Operating Group ID", PreviousGroup.OperatingId.Id.ToString(), true);
                if (PreviousGroup.OperatingId.Id > 0)
                {
                    RawDataDecoder.SetField(decoderFields, "Previous Operating Group Alias", PreviousGroup.OperatingId.Alias, true);
                }
                else
                {
                    RawDataDecoder.SetField(decoderFields, "Previous Operating Group Alias", String.Empty, true);
                }

                RawDataDecoder.SetField(decoderFields, "Requesters Previous Registered Site", PrimaryRadio.Location.PreviousSite.Id.ToString(), true);

                RawDataDecoder.SetField(decoderFields, "Operating Group Subscribers", PrimaryGroup.NumberOfSubscribers.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Previous Operating Group Subscribers", PreviousGroup.NumberOfSubscribers.ToString(), true);

                RawDataDecoder.SetField(decoderFields, "Operating Group Sites", PrimaryGroup.Sites.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Previous Operating Group Sites", PreviousGroup.Sites.ToString(), true);

                RawDataDecoder.SetField(decoderFields, "Requesters Registered Site Talkgroups", PrimaryRadio.Location.Site.NumberOfTalkgroups.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Requesters Registered Site Subscribers", PrimaryRadio.Location.Site.NumberOfSubscribers.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Requesters Previous Registered Site Talkgroups", PrimaryRadio.Location.PreviousSite.NumberOfTalkgroups.ToString(), true);
                RawDataDecoder.SetField(decoderFields, "Requesters Previous Registered Site Subscribers", PrimaryRadio.Location.PreviousSite.NumberOfSubscribers.ToString(), true);

                // Each capability mask is written only when its presence byte was nonzero. If
                // neither is present, neither name appears.
                if (MCapabilities.Presence)
                {
                    RawDataDecoder.SetField(decoderFields, "M-Capabilities", this.MCapabilities.CapabilityBitMask.ToString(), true);
                }

                if (QAMCapabilities.Presence)
                {
                    RawDataDecoder.SetField(decoderFields, "QAM Capabilities", this.QAMCapabilities.CapabilityBitMask.ToString(), true);
                }
            }

            //Reject reason
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
            {
                // Reject Reason is read only at 1.100 or later, matching the block-2 parse.
                RawDataDecoder.SetField(decoderFields, "Reject Reason", RejectReason.ToString(), true);
            }

            // Runs last, after all common fields. Cases that use a helper get Word Count "2" from
            // SetMobilityFields. The plain cases set Word Count "1" and a Packet Type label
            // without calling it, so they carry no ID, Talkgroup or Registered Site names.
            switch (Opcode)
            {
                // Channel and group affiliation share one helper. The wording depends on
                // RequestResult, and conventional packets also get the affiliated channel
                // location.
                case MobilityUpdateOpcode.ChannelAffiliation:
                    SetAffiliationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.ChannelAssociation:
                    SetAssociationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.ChannelDeaffiliation:
                    SetDeaffiliationFields(decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.ChannelDisassociation:
                    SetDisassociationFields(decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.ConsoleRegistration:
                    // Console registration sets its Packet Type directly and then adds only the
                    // common mobility fields; no request result is reflected in the label.
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Registration", true);
                    SetMobilityFields(decoderSettings, decoderFields);
                    break;
                // Uses the overload without a result, so the label is always "Deregistration"
                // whatever RequestResult holds. A fixed Reason of "Incorrect System" is added
                // after it.
                case MobilityUpdateOpcode.IncorrectSystemDeregistration:
                    SetDeregistrationFields(decoderSettings, decoderFields);
                    RawDataDecoder.SetField(decoderFields, "Reason", "Incorrect System", true);
                    break;
                case MobilityUpdateOpcode.Deregistration:
                    // The result-based overload. A RequestResult outside its listed cases writes
                    // no Packet Type at all.
                    SetDeregistrationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.GroupAffiliation:
                    SetAffiliationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                // The query, log on/off, group update, no-update, registration request and
                // maintenance opcodes only label the packet; none of them calls SetMobilityFields.
                case MobilityUpdateOpcode.GroupAffiliationQuery:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Group Affiliation Query", true);
                    break;
                case MobilityUpdateOpcode.GroupAffiliationQueryResponse:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Group Affiliation Query Response", true);
                    break;
                case MobilityUpdateOpcode.GroupDeaffiliation:
                    SetDeaffiliationFields(decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.LocationRegistration:
                    // Location and unit registration share one helper, so both produce identical
                    // labels such as "Registration Denied".
                    SetRegistrationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.LogOff:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Log Off", true);
                    break;
                case MobilityUpdateOpcode.LogOn:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Log On", true);
                    break;
                case MobilityUpdateOpcode.GroupUpdate:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Group Update", true);
                    break;
                case MobilityUpdateOpcode.NoUpdate:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "No Type", true);
                    break;
                case MobilityUpdateOpcode.RemoteZoneDeregistration:
                    SetRemoteZoneDeregistrationFields(decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.RemoteZoneRegistration:
                    SetRemoteZoneRegistrationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                case MobilityUpdateOpcode.RequestForRegistration:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Request For Registration", true);
                    break;
                case MobilityUpdateOpcode.SiteTrunkingRegAffMaintenance:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Site Trunking Registration Affiliation Maintenance", true);
                    break;
                case MobilityUpdateOpcode.UnitRegistration:
                    SetRegistrationFields(RequestResult, decoderSettings, decoderFields);
                    break;
                // Reached by any opcode value not listed, including raw numbers that the fixed and
                // Flex trunking parsers cast into the enum without checking.
                default:
                    RawDataDecoder.SetField(decoderFields, "Word Count", "1", true);
                    RawDataDecoder.SetField(decoderFields, "Packet Type", "Mobility Update", true);
                    break;
            }


            // Always a list holding exactly the one packet built above.
            List<GenWatch3DataPacket> packets = new List<GenWatch3DataPacket>();
            packets.Add(dataPkt);
            return packets;
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Method for producing ConsoleRegistration, RemoteZoneRegistration,
        /// IncorrectSystemDeregistration, LocationRegistration, UnitRegistration packets
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetMobilityFields(NameValueCollection settings, NameValueCollection fields)
        {
            
            //Word Count
            RawDataDecoder.SetField(fields, "Word Count", "2", true);

            //Operating Unit ID
            RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
            // Every helper calls this last, so the labels written here (ID, Talkgroup, Registered
            // RFSS and Site, Console) are shared by all helper-based opcodes. It never writes
            // Packet Type, so the label chosen by the caller is left alone.
            if (PrimaryRadio.IsForeign)
            {
                RawDataDecoder.SetField(fields, "Display ID", PrimaryRadio.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
            }
            // Written even when the unit ID is zero, as in the main method.
            RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);

            // The talkgroup uses the same foreign display rule as the unit above.
            RawDataDecoder.SetField(fields, "Talkgroup", PrimaryGroup.GetIdString(), true);
            if (PrimaryGroup.IsForeign)
            {
                RawDataDecoder.SetField(fields, "Display Talkgroup", PrimaryGroup.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
            }
            // Same rule as the group aliases in the main method: blank unless the operating group
            // ID is positive.
            if (PrimaryGroup.OperatingId.Id > 0)
            {
                RawDataDecoder.SetField(fields, "Talkgroup Alias", PrimaryGroup.OperatingId.Alias, true);
            }
            else
            {
                RawDataDecoder.SetField(fields, "Talkgroup Alias", String.Empty, true);
            }

            // The registered zone is labelled RFSS here, while the main method calls it Registered
            // Zone.
            RawDataDecoder.SetField(fields, "Registered RFSS", PrimaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Registered Site", PrimaryRadio.Location.Site.Id.ToString(), true);
            // The registered site is the only value copied into Settings, under the name "Site
            // ID".
            RawDataDecoder.SetField(settings, "Site ID", PrimaryRadio.Location.Site.Id.ToString(), true);

            // The Console flag is added only for console requesters. Disassociation and
            // association set it to "1" before calling here, whatever the device.
            if (PrimaryRadio.IsConsole)
            {
                RawDataDecoder.SetField(fields, "Console", "1", true);
            }
        }

        /// <summary>
        /// Method for producing GroupDeaffiliation packet
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetDeaffiliationFields(NameValueCollection settings, NameValueCollection fields)
        {
            // Deaffiliation is labelled as an Extended Function under the Packet Type "Extended
            // Function", not with its own Packet Type wording.
            RawDataDecoder.SetField(fields, "Packet Type", "Extended Function", true);
            RawDataDecoder.SetField(fields, "Extended Function", "Deaffiliation", true);
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing ChannelAffiliation, GroupAffiliation packets
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="requestResult">Specific field of the affiliation packets depends on request result</param>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetAffiliationFields(MobilityRequestResult requestResult, NameValueCollection settings, NameValueCollection fields)
        {
            // The named results get fixed wording. Any other result falls to the default, which
            // appends the enum name; for example, RegistrationAcceptedAffiliationFailed gives
            // "Affiliation RegistrationAcceptedAffiliationFailed".
            switch (requestResult)
            {
                case MobilityRequestResult.Accepted:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation", true);
                    break;
                case MobilityRequestResult.AuthenticationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Authentication Failed", true);
                    break;
                case MobilityRequestResult.AuthenticationReject:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Authentication Reject", true);
                    break;
                case MobilityRequestResult.AuthenticationTimeout:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Authentication Timeout", true);
                    break;
                case MobilityRequestResult.Denied:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Denied", true);
                    break;
                case MobilityRequestResult.Failed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Failed", true);
                    break;
                case MobilityRequestResult.Refused:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation Refused", true);
                    break;
                default:
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation " + requestResult.ToString(), true);
                    break;
            }
            // Only conventional packets add the affiliated channel. Here WACN and System use plain
            // ToString, so they are decimal, unlike the hexadecimal fields in the main method.
            if (CommandType.Conventional)
            {
                RawDataDecoder.SetField(fields, "Affiliated WACN", this.ConventionalChannel.Wacn.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Affiliated System", this.ConventionalChannel.Lacn.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Affiliated RFSS", this.ConventionalChannel.Zone.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Affiliated Site", this.ConventionalChannel.Site.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Affiliated Channel", this.ConventionalChannel.Channel.Position.ToString(), true);
            }
            // Called after the label so the common fields follow it; this works in either order,
            // since SetMobilityFields never touches Packet Type.
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing Deregistration packet
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetDeregistrationFields(NameValueCollection settings, NameValueCollection fields)
        {
            // Used only for IncorrectSystemDeregistration and ChannelDeaffiliation, neither of
            // which depends on RequestResult.
            RawDataDecoder.SetField(fields, "Packet Type", "Deregistration", true);
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing Deregistration packet
        /// Sets specific and common fields of the packet
        /// Specific fields are taken based on requestResult
        /// </summary>
        /// <param name="requestResult">Specific field of the packet</param>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetDeregistrationFields(MobilityRequestResult requestResult, NameValueCollection settings, NameValueCollection fields)
        {
            // Example: Refused gives "Deregistration Refused". There is no default case, so
            // results outside the eight listed leave Packet Type unwritten by this helper.
            switch (requestResult)
            {
                case MobilityRequestResult.Accepted:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration", true);
                    break;
                case MobilityRequestResult.AuthenticationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Authentication Failed", true);
                    break;
                case MobilityRequestResult.AuthenticationReject:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Authentication Reject", true);
                    break;
                case MobilityRequestResult.AuthenticationTimeout:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Authentication Timeout", true);
                    break;
                case MobilityRequestResult.Denied:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Denied", true);
                    break;
                case MobilityRequestResult.Failed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Failed", true);
                    break;
                case MobilityRequestResult.Refused:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Refused", true);
                    break;
                case MobilityRequestResult.RegistrationAcceptedAffiliationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Deregistration Accepted Affiliation Failed", true);
                    break;
            }
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing RemoteZoneDeregistration packet
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetRemoteZoneDeregistrationFields(NameValueCollection settings, NameValueCollection fields)
        {
            // Remote zone deregistration is flagged as interzone with "1"; the request result is
            // not used.
            RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Deregistration", true);
            RawDataDecoder.SetField(fields, "Interzone", "1", true);
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing LocationRegistration, UnitRegistration packets
        /// Sets specific and common fields of the packet
        /// Specific fields are taken based on requestResult
        /// </summary>
        /// <param name="requestResult">Specific field of the packet</param>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetRegistrationFields(MobilityRequestResult requestResult, NameValueCollection settings, NameValueCollection fields)
        {
            // Example: AuthenticationTimeout gives "Registration Authentication Timeout". As in
            // the result-based deregistration helper, there is no default case.
            switch (requestResult)
            {
                case MobilityRequestResult.Accepted:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration", true);
                    break;
                case MobilityRequestResult.AuthenticationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Authentication Failed", true);
                    break;
                case MobilityRequestResult.AuthenticationReject:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Authentication Reject", true);
                    break;
                case MobilityRequestResult.AuthenticationTimeout:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Authentication Timeout", true);
                    break;
                case MobilityRequestResult.Denied:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Denied", true);
                    break;
                case MobilityRequestResult.Failed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Failed", true);
                    break;
                case MobilityRequestResult.Refused:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Refused", true);
                    break;
                case MobilityRequestResult.RegistrationAcceptedAffiliationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Registration Accepted Affiliation Failed", true);
                    break;
            }
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing RemoteZoneRegistration packet
        /// Sets specific and common fields of the packet
        /// Specific fields are taken based on requestResult
        /// </summary>
        /// <param name="requestResult">Specific field of the packet</param>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetRemoteZoneRegistrationFields(MobilityRequestResult requestResult, NameValueCollection settings, NameValueCollection fields)
        {
            // Interzone is set before the label, so it is present even when the result matches
            // none of the cases below.
            RawDataDecoder.SetField(fields, "Interzone", "1", true);
            switch (requestResult)
            {
                case MobilityRequestResult.Accepted:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration", true);
                    break;
                case MobilityRequestResult.AuthenticationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Authentication Failed", true);
                    break;
                case MobilityRequestResult.AuthenticationReject:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Authentication Reject", true);
                    break;
                case MobilityRequestResult.AuthenticationTimeout:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Authentication Timeout", true);
                    break;
                case MobilityRequestResult.Denied:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Denied", true);
                    break;
                case MobilityRequestResult.Failed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Failed", true);
                    break;
                case MobilityRequestResult.Refused:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Refused", true);
                    break;
                case MobilityRequestResult.RegistrationAcceptedAffiliationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Remote Zone Registration Accepted Affiliation Failed", true);
                    break;
            }
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing ChannelDisassociation packets
        /// Sets specific and common fields of the packet
        /// </summary>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetDisassociationFields(NameValueCollection settings, NameValueCollection fields)
        {
            // Disassociation always marks the packet as Console, and its label ignores
            // RequestResult.
            RawDataDecoder.SetField(fields, "Packet Type", "Disassociation", true);
            RawDataDecoder.SetField(fields, "Console", "1", true);
            SetMobilityFields(settings, fields);
        }

        /// <summary>
        /// Method for producing ChannelAssociation packet
        /// Sets specific and common fields of the packet
        /// Specific fields are taken based on requestResult
        /// </summary>
        /// <param name="requestResult">Specific field of the packet</param>
        /// <param name="settings">Settings of the specific packet (RecWhen, RecString for now)</param>
        /// <param name="fields">Fields of the specific packet (Radio IDs etc.)</param>
        private void SetAssociationFields(MobilityRequestResult requestResult, NameValueCollection settings, NameValueCollection fields)
        {
            // The named results get fixed wording; any other result appends the enum name after
            // "Association".
            switch (requestResult)
            {
                case MobilityRequestResult.Accepted:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association", true);
                    break;
                case MobilityRequestResult.AuthenticationFailed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Authentication Failed", true);
                    break;
                case MobilityRequestResult.AuthenticationReject:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Authentication Reject", true);
                    break;
                case MobilityRequestResult.AuthenticationTimeout:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Authentication Timeout", true);
                    break;
                case MobilityRequestResult.Denied:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Denied", true);
                    break;
                case MobilityRequestResult.Failed:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Failed", true);
                    break;
                case MobilityRequestResult.Refused:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association Refused", true);
                    break;
                default:
                    RawDataDecoder.SetField(fields, "Packet Type", "Association " + requestResult.ToString(), true);
                    break;
            }
            // Association always marks Console and copies every channel location field, whether or
            // not the command type is conventional. WACN and System are decimal here.
            RawDataDecoder.SetField(fields, "Console", "1", true);
            RawDataDecoder.SetField(fields, "Associated WACN", this.ConventionalChannel.Wacn.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Associated System", this.ConventionalChannel.Lacn.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Associated RFSS", this.ConventionalChannel.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Associated Site", this.ConventionalChannel.Site.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Associated Channel", this.ConventionalChannel.Channel.Position.ToString(), true);
            SetMobilityFields(settings, fields);
        }

        #endregion

        #region "Static Methods"

        /// <summary>
        /// Entry point for this packet kind. The header is attached before CommandType is tested.
        /// Flex with Conventional goes to the conventional parser, Flex without Conventional to the
        /// Flex trunking parser, and non-Flex to the fixed 180-byte parser. The result is null when
        /// the fixed layout has the wrong block length or a conventional opcode is outside 1 to 6.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, UInt16 opcode)
        {
            MobilityUpdate apacket = new MobilityUpdate();
            apacket.PacketHeader = header;
            if (apacket.CommandType.Flex)
            {
                if (apacket.CommandType.Conventional)
                {
                    return CreateConventionalMobilityUpdate(data, apacket, opcode); 
                }
                else //legacy
                {
                    return CreateMobilityUpdateFlex(data, apacket, opcode);
                }
            }
            else
            {
                return CreateMobilityUpdate(data, apacket, opcode);
            }
        } 

        /// <summary>
        /// Creates mobility update packet for ATIA 1.1
        /// </summary>
        /// <param name="data">Raw data of the packet</param>
        /// <param name="apacket">MobilityUpdate packet</param>
        /// <param name="opcode">Opcode of the packet specifies its format</param>
        /// <returns>AtiaPacket</returns>
        private static MobilityUpdate CreateMobilityUpdate(byte[] data, MobilityUpdate apacket, UInt16 opcode)
        {
            // Only a 180-byte block is accepted. The last field read, the announcement group
            // security ID at offset 178, is 2 bytes and ends at 180. Any other length returns null
            // before anything is parsed.
            if (apacket.BlockLength == 180)
            {
                apacket.Opcode = (MobilityUpdateOpcode)opcode;
            }
            else
            {
                return null;
            }
            // Offsets are absolute byte positions in data. IDs are 4-byte ints, WACN is a 4-byte
            // uint and system (Lacn) a 2-byte ushort, so the radio fixed ID occupies 16, 20 and 22
            // and ends at 26.
            apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(data, 12);
            apacket.PrimaryRadio.FixedId.Wacn.Id = AtiaPacket.GetUInt(data, 16);
            apacket.PrimaryRadio.FixedId.Lacn.Id = AtiaPacket.GetUShort(data, 20);
            apacket.PrimaryRadio.FixedId.Id = AtiaPacket.GetInt(data, 22);
            apacket.PrimaryRadio.RegistrationType = (RegistrationType)AtiaPacket.GetByte(data, 26);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = AtiaPacket.GetInt(data, 28);
            // Zone and site are single signed bytes in this layout, whereas both Flex parsers read
            // them as 2-byte shorts.
            apacket.PrimaryRadio.Location.Zone.Id = AtiaPacket.GetSByte(data, 32);
            apacket.PrimaryRadio.Location.Site.Id = AtiaPacket.GetSByte(data, 33);
            // Stored under the false key, which matches the non-Flex CommandType used when reading
            // it back.
            apacket.PrimaryRadio.Protocol[false] = (Protocol.ProtocolType)AtiaPacket.GetByte(data, 34);
            apacket.PrimaryRadio.Device = (DeviceType)AtiaPacket.GetByte(data, 35);
            apacket.PrimaryGroup.OperatingId.Id = AtiaPacket.GetInt(data, 36);
            apacket.PrimaryGroup.FixedId.Wacn.Id = AtiaPacket.GetUInt(data, 40);
            apacket.PrimaryGroup.FixedId.Lacn.Id = AtiaPacket.GetUShort(data, 44);
            apacket.PrimaryGroup.FixedId.Id = AtiaPacket.GetInt(data, 46);
            apacket.AnnouncementGroup.Id = AtiaPacket.GetInt(data, 50);
            // The timestamp starts at 54, and the next read is at 62, so it occupies 8 bytes.
            apacket.Timestamp = AtiaPacket.GetDateTime(data, 54);
            // The first 8-byte bitmap at 62 feeds SitesInResponse with numbering from site 1.
            AtiaPacket.GetSiteBitmap(apacket.SitesInResponse, data, 62, 8, 1);
            apacket.LocalZone.Id = AtiaPacket.GetSByte(data, 70);
            apacket.RequestResult = (MobilityRequestResult)AtiaPacket.GetByte(data, 71);
            apacket.GenericReason[false] = (MobilityUpdateReason.MobilityUpdateGenericReason)AtiaPacket.GetByte(data, 72);
            apacket.ClassOfMsPresence = AtiaPacket.GetByte(data, 73) == 1;
            // The second 8-byte bitmap at 74 continues numbering at 65, one past the 64 bits of
            // the first map, so both halves land in the same list.
            AtiaPacket.GetSiteBitmap(apacket.SitesInResponse, data, 74, 8, 65);
            // A 24-bit value at 82 that ends at 85. Bytes 85 through 105 are not read before the
            // authentication type at 106.
            apacket.ClassOfMs[false] = (ClassOfMS.ClassOfMSType)AtiaPacket.GetUInt24(data, 82);
            apacket.AuthenticationType = (AuthenticationType)AtiaPacket.GetByte(data, 106);
            apacket.EncryptionKey = (EncryptionKey)AtiaPacket.GetSByte(data, 107);
            // Four aliases of 16 bytes each, at 108, 124, 140 and 156, ending at 172.
            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(data, 108, 16);
            apacket.PrimaryGroup.OperatingId.Alias = AtiaPacket.GetString(data, 124, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = AtiaPacket.GetString(data, 140, 16);
            apacket.AnnouncementGroup.Alias = AtiaPacket.GetString(data, 156, 16);
            // Four 2-byte security IDs at 172, 174, 176 and 178.
            apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(data, 172);
            apacket.PrimaryGroup.OperatingId.SecurityId = AtiaPacket.GetShort(data, 174);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = AtiaPacket.GetShort(data, 176);
            apacket.AnnouncementGroup.SecurityId = AtiaPacket.GetShort(data, 178);
            return apacket;
        }

        /// <summary>
        /// Creates mobility update packet for ATIA Flex
        /// </summary>
        /// <param name="data">Raw data of the packet</param>
        /// <param name="apacket">MobilityUpdate packet</param>
        /// <param name="opcode">Opcode of the packet specifies its format</param>
        /// <returns>AtiaPacket</returns>
        private static MobilityUpdate CreateMobilityUpdateFlex(byte[] data, MobilityUpdate apacket, UInt16 opcode)
        {
            // The opcode is cast without checking it against the enum; unknown numbers reach the
            // default case of the output switch.
            apacket.Opcode = (MobilityUpdateOpcode)opcode;

            // Block offsets in the packet are counted from 4 bytes in, so adding sizeOfFirstWord
            // turns each one into an absolute index into data. The top-level table starts at byte
            // 20 (16 + 4): a count, then one ushort offset per block.
            UInt16 sizeOfFirstWord = 4;
            UInt16 wstringIndex, startIndex;
            UInt16 blockOfBlocksLength, fieldLength;
            UInt16 index = (UInt16)(16 + sizeOfFirstWord);

            // The count decides how far parsing goes. For example, a count of 3 parses blocks 1 to
            // 3 and then returns, leaving later fields as they were. A count of 0 returns
            // immediately with only the opcode set.
            blockOfBlocksLength = AtiaPacket.GetUShort(ref index, data);
            if (blockOfBlocksLength >= 1)
            {
                // Block 1's offset is read only to move index past its table entry; nothing is
                // parsed from that block.
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                // A zero offset means the block is absent. Its fields are skipped, but index has
                // already moved past the entry, so later blocks are still found.
                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 2)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    // From here on, fieldLength holds an absolute position and serves as the read
                    // cursor; each Get call advances it by the size read. Example: a stored offset
                    // of 60 becomes 64, the 8-byte timestamp is read there, and the zone short
                    // follows at 72.
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref fieldLength, data);
                    // The zone is a 2-byte short here, not the signed byte of the fixed layout.
                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.RequestResult = (MobilityRequestResult)AtiaPacket.GetByte(ref fieldLength, data);
                    // Stored under the true key, which matches CommandType.Flex when the value is
                    // written out.
                    apacket.GenericReason[true] = (MobilityUpdateReason.MobilityUpdateGenericReason)AtiaPacket.GetByte(ref fieldLength, data);

                    //Local Zone Talkgroups, Local Zone Subscribers
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                    {
                        // The counts follow the reason byte only at 1.80 or later. Together they
                        // take 6 bytes (2 + 4), which shifts where the reject reason is found.
                        apacket.LocalZone.NumberOfTalkgroups = AtiaPacket.GetUShort(ref fieldLength, data);
                        apacket.LocalZone.NumberOfSubscribers = AtiaPacket.GetUInt(ref fieldLength, data);
                    }

                    //Reject Reason
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        // Read last in the block, for 1.100+. Block 4 depends on this value, which
                        // is why block 2 must be parsed before block 4.
                        apacket.RejectReason = (RejectReason)AtiaPacket.GetUShort(ref fieldLength, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 3)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // The radio IDs come in the same order as in the fixed layout: operating ID,
                    // WACN, system, fixed ID.
                    apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    apacket.PrimaryRadio.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref fieldLength, data);
                    apacket.PrimaryRadio.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref fieldLength, data);
                    apacket.PrimaryRadio.FixedId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        // Called once all four ID parts have been read, and only for 1.100+
                        // packets.
                        apacket.PrimaryRadio.SetIsIdFromForeignSystem();
                    }
                    apacket.ClassOfMsPresence = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                    // One byte is consumed and its value discarded, to keep the cursor aligned.
                    AtiaPacket.GetByte(ref fieldLength, data); //noForeignSystemFlag
                    apacket.ClassOfMs[true] = (ClassOfMS.ClassOfMSType)AtiaPacket.GetUInt24(ref fieldLength, data);
                    // Before 1.32 a single byte sits here and is discarded. From 1.32, a cipher
                    // flag byte and a 2-byte short take its place, and from 1.40 a 4-byte
                    // AdditionalId follows them.
                    if (apacket.versionmajor == 1 && apacket.versionminor < 32)
                    {
                        AtiaPacket.GetByte(ref fieldLength, data);
                    }
                    else
                    {
                        apacket.CipherParametersPresenceFlag = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                        apacket.CipherParameters = AtiaPacket.GetShort(ref fieldLength, data);

                        if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                        {
                            apacket.PrimaryRadio.AdditionalId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                        }
                    }
                    // From 1.51 an access-method byte follows. From 1.51 to 1.79 a reserved byte
                    // comes after it; from 1.80 that position starts the M-capabilities instead.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        apacket.PrimaryRadio.AccessMethodType = (AccessMethodType)AtiaPacket.GetByte(ref fieldLength, data);
                        if (apacket.versionmajor == 1 && apacket.versionminor < 80)
                        {
                            AtiaPacket.GetByte(ref fieldLength, data); //reserved
                        }
                    }

                    //Availabe M-Capabilities
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                    {
                        // Presence counts as true for any nonzero byte, unlike the == 1 tests
                        // elsewhere in this parser. The M mask is 24 bits and the QAM mask 16
                        // bits.
                        apacket.MCapabilities.Presence = (AtiaPacket.GetByte(ref fieldLength, data) != 0);
                        apacket.MCapabilities.CapabilityBitMask = (MCapability)AtiaPacket.GetUInt24(ref fieldLength, data);

                        apacket.QAMCapabilities.Presence = (AtiaPacket.GetByte(ref fieldLength, data) != 0);
                        apacket.QAMCapabilities.CapabilityBitMask = (QAMCapability)AtiaPacket.GetUShort(ref fieldLength, data);

                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 4)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // The group IDs use the same four-part order as the radio IDs in block 3.
                    apacket.PrimaryGroup.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    apacket.PrimaryGroup.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref fieldLength, data);
                    apacket.PrimaryGroup.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref fieldLength, data);
                    apacket.PrimaryGroup.FixedId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        // At 1.100+ the group is marked foreign in every case but one: a
                        // GroupAffiliation that was Denied with reason SiteAccessDenial. The test
                        // uses RequestResult and RejectReason from block 2; if that block was
                        // absent, it uses their pre-parse values.
                        if (apacket.Opcode != MobilityUpdateOpcode.GroupAffiliation
                            || apacket.RequestResult != MobilityRequestResult.Denied
                            || apacket.RejectReason != RejectReason.SiteAccessDenial)
                        {
                            apacket.PrimaryGroup.SetIsIdFromForeignSystem();
                        }
                    }
                    apacket.AnnouncementGroup.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    // True only for a byte equal to 1.
                    apacket.ReplacePreviousGroupAffiliation = AtiaPacket.GetByte(ref fieldLength, data) == 1;

                    //conventional
                    if (apacket.versionmajor == 1 && apacket.versionminor < 51)
                    {
                        // For major version 1, exactly one of these two reads happens. Below 1.51
                        // a service-priority byte is discarded; from 1.51 the group access-method
                        // byte sits there.
                        AtiaPacket.GetByte(ref fieldLength, data); //operating service priority
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        apacket.PrimaryGroup.AccessMethodType = (AccessMethodType)AtiaPacket.GetByte(ref fieldLength, data);
                    }

                    //eTETRACapability
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
                    {
                        // Two bytes, each true only when equal to 1: the first for the operating
                        // group, the second for the announcement group.
                        apacket.PrimaryGroup.eTETRACapabilityOperatingGroup = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                        apacket.PrimaryGroup.eTETRACapabilityAnnouncementGroup = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                    }

                    //Previous Group
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                    {
                        // Only the ID is read here; the previous group's alias comes from block 7,
                        // and its counts and sites from block 9.
                        apacket.PreviousGroup.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 5)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Block 5 order: device, protocol, affiliated group ID, zone, site,
                    // registration type, then the version-dependent bytes.
                    apacket.PrimaryRadio.Device = (DeviceType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    apacket.PrimaryRadio.Location.Zone.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryRadio.Location.Site.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryRadio.RegistrationType = (RegistrationType)AtiaPacket.GetByte(ref fieldLength, data);
                    
                    //conventional
                    if (apacket.versionmajor == 1 && apacket.versionminor < 40)
                    {
                        // Below 1.40 a byte is discarded where 1.40+ carries the Forwarded flag,
                        // so the cursor moves by one byte in either case.
                        AtiaPacket.GetByte(ref fieldLength, data);
                    }
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                    {
                        apacket.PrimaryRadio.Forwarded = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                    }
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
                    {
                        // The eTETRA byte is followed by a reserved byte that is skipped.
                        apacket.PrimaryRadio.eTETRACapability = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                        AtiaPacket.GetByte(ref fieldLength, data); //reserved
                    }

                    //Previous Site
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                    {
                        // The previous site is a 2-byte short, added at 1.80.
                        apacket.PrimaryRadio.Location.PreviousSite.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    }

                    //Requester Affilaited Fixed ID
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        // The affiliated group fixed ID arrives at 1.100. Unlike the primary
                        // group, it is then marked foreign unconditionally.
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref fieldLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref fieldLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 6)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Block 6 holds one byte each for authentication type and (signed) encryption
                    // key, then four 2-byte security IDs in the order radio, group, affiliated
                    // group, announcement group.
                    apacket.AuthenticationType = (AuthenticationType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.EncryptionKey = (EncryptionKey)AtiaPacket.GetSByte(ref fieldLength, data);
                    apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.AnnouncementGroup.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 7)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;

                    // Block 7 is a small table of its own: a size word that is skipped, a count,
                    // then one ushort offset per alias. Each offset is relative to startIndex, the
                    // block's own start.
                    AtiaPacket.GetUShort(ref fieldLength, data); //blockOfBlockSize
                    UInt16 blockOfBlocks2Length = AtiaPacket.GetUShort(ref fieldLength, data);
                    if (blockOfBlocks2Length >= 1)
                    {
                        // Example: with startIndex 200 and a stored offset of 12, the position is
                        // 212. The ushort there gives the alias length, and the string is read
                        // from 214 with that length. A zero offset leaves that alias unchanged.
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    // The alias order is fixed: radio, primary group, affiliated group,
                    // announcement group, then additional ID (1.40+) and previous group (1.80+).
                    // Each entry is read only if the count reaches its position.
                    if (blockOfBlocks2Length >= 2)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryGroup.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    if (blockOfBlocks2Length >= 3)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    if (blockOfBlocks2Length >= 4)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.AnnouncementGroup.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    // Both the version and the count must allow the fifth entry. A pre-1.40 packet
                    // with a count of 5 or more stops after four aliases.
                    if ((apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40)) && blockOfBlocks2Length >= 5)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryRadio.AdditionalId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    // The sixth entry needs 1.80 or later as well as a count of at least 6.
                    if ((apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80)) && blockOfBlocks2Length >= 6)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PreviousGroup.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 8)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    
                    // Unlike block 7, block 8 has no leading size word: the count comes first,
                    // then the offset of the response-site bitmap.
                    UInt16 blockOfBlocks2Length = AtiaPacket.GetUShort(ref fieldLength, data);
                    if (blockOfBlocks2Length >= 1)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 length = AtiaPacket.GetUShort(ref wstringIndex, data);
                            // The ushort at the target gives the bitmap length passed to
                            // GetSiteBitmap, which reads from just after it, with site numbering
                            // starting at 1.
                            AtiaPacket.GetSiteBitmap(ref wstringIndex, apacket.SitesInResponse, data, length, 1);
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            //Subscribers, previous group
            if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
            {
                // Blocks 9 and 10 are read only from 1.80. Older versions return after block 8
                // even if the count is larger.
                if (blockOfBlocksLength >= 9)
                {
                    fieldLength = AtiaPacket.GetUShort(ref index, data);

                    if (fieldLength > 0)
                    {
                        fieldLength += sizeOfFirstWord;
                        startIndex = fieldLength;

                        // Two 4-byte subscriber counts come first, then a nested count and
                        // per-group bitmap offsets relative to startIndex.
                        apacket.PrimaryGroup.NumberOfSubscribers = AtiaPacket.GetUInt(ref fieldLength, data);
                        apacket.PreviousGroup.NumberOfSubscribers = AtiaPacket.GetUInt(ref fieldLength, data);

                        UInt16 blockOfBlocks2Length = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (blockOfBlocks2Length >= 1)
                        {
                            wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                            if (wstringIndex > 0)
                            {
                                wstringIndex += startIndex;
                                UInt16 length = AtiaPacket.GetUShort(ref wstringIndex, data);
                                // The primary group's site bitmap, length-prefixed like the one in
                                // block 8.
                                AtiaPacket.GetSiteBitmap(ref wstringIndex, apacket.PrimaryGroup.Sites, data, length, 1);
                            }
                        }

                        if (blockOfBlocks2Length >= 2)
                        {
                            wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                            if (wstringIndex > 0)
                            {
                                wstringIndex += startIndex;
                                UInt16 length = AtiaPacket.GetUShort(ref wstringIndex, data);
                                // The previous group's site bitmap, read only when the nested
                                // count is at least 2.
                                AtiaPacket.GetSiteBitmap(ref wstringIndex, apacket.PreviousGroup.Sites, data, length, 1);
                            }
                        }
                    }
                }
                else
                {
                    return apacket;
                }

                //Registered site, previous site
                if (blockOfBlocksLength >= 10)
                {
                    // The previous entry in the top-level table was block 9's, so this reads block
                    // 10's offset even if block 9 was empty.
                    fieldLength = AtiaPacket.GetUShort(ref index, data);

                    if (fieldLength > 0)
                    {
                        fieldLength += sizeOfFirstWord;
                        startIndex = fieldLength;
                        
                        // Block 10 holds 12 bytes: a ushort talkgroup count and a uint subscriber
                        // count, first for the registered site, then for the previous site.
                        apacket.PrimaryRadio.Location.Site.NumberOfTalkgroups = AtiaPacket.GetUShort(ref fieldLength, data);
                        apacket.PrimaryRadio.Location.Site.NumberOfSubscribers = AtiaPacket.GetUInt(ref fieldLength, data);
                        apacket.PrimaryRadio.Location.PreviousSite.NumberOfTalkgroups = AtiaPacket.GetUShort(ref fieldLength, data);
                        apacket.PrimaryRadio.Location.PreviousSite.NumberOfSubscribers = AtiaPacket.GetUInt(ref fieldLength, data);
                    }
                }
                else
                {
                    return apacket;
                }
            }
            // Reached when every block the version allows has been handled; the packet is never
            // null on this path.
            return apacket;
        }

        /// <summary>
        /// Creates Conventional packets for all flex versions
        /// </summary>
        /// <param name="data">Raw packet</param>
        /// <param name="apacket">Mobility update packet</param>
        /// <param name="opcode">Opcode of the packet</param>
        private static MobilityUpdate CreateConventionalMobilityUpdate(byte[] data, MobilityUpdate apacket, UInt16 opcode)
        {
            // Conventional opcodes 1 to 6 are mapped onto the shared enum by name instead of being
            // cast; for example, 5 becomes ChannelAssociation. Any other number returns null, so
            // no packet is produced.
            switch (opcode)
            {
                case 1:
                    apacket.Opcode = MobilityUpdateOpcode.ConsoleRegistration;
                    break;
                case 2:
                    apacket.Opcode = MobilityUpdateOpcode.ChannelAffiliation;
                    break;
                case 3:
                    apacket.Opcode = MobilityUpdateOpcode.ChannelDeaffiliation;
                    break;
                case 4:
                    apacket.Opcode = MobilityUpdateOpcode.Deregistration;
                    break;
                case 5:
                    apacket.Opcode = MobilityUpdateOpcode.ChannelAssociation;
                    break;
                case 6:
                    apacket.Opcode = MobilityUpdateOpcode.ChannelDisassociation;
                    break;
                default:
                    return null;
            }

            UInt16 sizeOfFirstWord = 4;
            UInt16 wstringIndex, startIndex;
            UInt16 blockOfBlocksLength, fieldLength;
            // Same top-level table as the trunking parser: it starts at byte 20, and each block
            // offset gets 4 added to become absolute.
            UInt16 index = (UInt16)(16 + sizeOfFirstWord);

            blockOfBlocksLength = AtiaPacket.GetUShort(ref index, data);
            if (blockOfBlocksLength >= 1)
            {
                // Block 1's offset is consumed only to keep index aligned; nothing is parsed from
                // it.
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 2)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Same start as trunking block 2, but without the 1.80 counts or the 1.100
                    // reject reason.
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref fieldLength, data);
                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.RequestResult = (MobilityRequestResult)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.GenericReason[true] = (MobilityUpdateReason.MobilityUpdateGenericReason)AtiaPacket.GetByte(ref fieldLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 3)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Block 3 order differs from trunking: operating ID, registration type,
                    // device, zone, site, protocol, replace flag, then a 4-byte URID. No fixed IDs
                    // are read.
                    apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                    apacket.PrimaryRadio.RegistrationType = (RegistrationType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.PrimaryRadio.Device = (DeviceType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.PrimaryRadio.Location.Zone.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryRadio.Location.Site.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    // Stored under the true key, matching the Flex command type when it is written
                    // out.
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)AtiaPacket.GetByte(ref fieldLength, data);
                    apacket.ReplacePreviousGroupAffiliation = AtiaPacket.GetByte(ref fieldLength, data) == 1;
                    apacket.PrimaryRadio.UniversalResourceId = AtiaPacket.GetInt(ref fieldLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 4)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;

                    // From 1.51: 4 reserved bytes, then a 2-byte channel group ID. Before 1.51: a
                    // 4-byte WACN, then a 2-byte LACN. Both take 6 bytes, so the zone, site, URID
                    // and channel position that follow sit at the same place in either version.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        AtiaPacket.GetInt(ref fieldLength, data); //reserved
                        apacket.ConventionalChannel.ChannelGroup.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    }
                    else
                    {
                        apacket.ConventionalChannel.Wacn.Id = AtiaPacket.GetUInt(ref fieldLength, data);
                        apacket.ConventionalChannel.Lacn.Id = AtiaPacket.GetUShort(ref fieldLength, data);
                    }
                    apacket.ConventionalChannel.Zone.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.ConventionalChannel.Site.Id = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.ConventionalChannel.UniversalResourceId = AtiaPacket.GetInt(ref fieldLength, data);
                    // The channel position is a signed byte, followed by a service-priority byte
                    // that is discarded.
                    apacket.ConventionalChannel.Channel.Position = AtiaPacket.GetSByte(ref fieldLength, data);
                    AtiaPacket.GetByte(ref fieldLength, data); //operatingServicePriority
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 5)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Only the group's operating ID is read; no fixed ID or announcement group
                    // exists in this layout.
                    apacket.PrimaryGroup.OperatingId.Id = AtiaPacket.GetInt(ref fieldLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 6)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;
                    // Only two security IDs, for the radio and the group, unlike the four in
                    // trunking block 6.
                    apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                    apacket.PrimaryGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref fieldLength, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockOfBlocksLength >= 7)
            {
                fieldLength = AtiaPacket.GetUShort(ref index, data);

                if (fieldLength > 0)
                {
                    fieldLength += sizeOfFirstWord;
                    startIndex = fieldLength;

                    // The same nested alias table as trunking block 7, with a skipped size word
                    // and offsets relative to startIndex, but only the radio and group aliases are
                    // read.
                    AtiaPacket.GetUShort(ref fieldLength, data); //blockOfBlockSize
                    UInt16 blockOfBlocks2Length = AtiaPacket.GetUShort(ref fieldLength, data);
                    if (blockOfBlocks2Length >= 1)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                    if (blockOfBlocks2Length >= 2)
                    {
                        wstringIndex = AtiaPacket.GetUShort(ref fieldLength, data);
                        if (wstringIndex > 0)
                        {
                            wstringIndex += startIndex;
                            UInt16 alias = AtiaPacket.GetUShort(ref wstringIndex, data);
                            apacket.PrimaryGroup.OperatingId.Alias = AtiaPacket.GetString(ref wstringIndex, data, alias);
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            // Reached after block 7. Blocks past 7 are never read for conventional packets,
            // whatever the count says.
            return apacket;
        }
        #endregion
    }
}

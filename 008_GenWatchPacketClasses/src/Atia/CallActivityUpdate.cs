/*
 * Decodes the body of an ATIA call activity update into a CallActivityUpdate object, then flattens
 * that object into named text fields for a GenWatch3 data packet. CreatePacket uses the command
 * type to pick one of four decoders. The two fixed-layout decoders read absolute byte offsets and
 * return null when the block length does not match. The two Flex decoders walk a table of set
 * positions and return early once the declared set count is used up. Many set layouts and output
 * fields also depend on versionmajor and versionminor. ToGenWatch3DataPacket then runs AddFields
 * and AddOtherFields on the decoded object to fill a single output packet.
 */
namespace GenWatchPacketClasses.Atia
{
    using System.Net;
    using GenWatchTools;

    /// <summary>
    /// ATIA Call Activity Update packet class.
    /// </summary>
    public class CallActivityUpdate : AtiaPacket
    {
        /// <summary>
        /// The packet primary radio.
        /// </summary>
        public Radio PrimaryRadio = new Radio();

        /// <summary>
        /// The packet opcode.
        /// </summary>
        public CallActivityUpdateOpcode Opcode;

        /// <summary>
        /// The packet secondary radio.
        /// </summary>
        public Radio SecondaryRadio = new Radio();

        /// <summary>
        /// The packet audio association id.
        /// </summary>
        public int AudioAssociationId;

        /// <summary>
        /// The packet call type.
        /// </summary>
        public CallType CallType;

        /// <summary>
        /// The packet radio type qualifier.
        /// </summary>
        public RadioTypeQualifier RadioTypeQualifier;

        /// <summary>
        /// The packet connection state transition.
        /// </summary>
        public CallStateTransition CallStateTransition;

        /// <summary>
        /// The packet interconnect phone state.
        /// </summary>
        public InterconnectPhoneState PhoneState;

        /// <summary>
        /// The packet voice logging enabled status.
        /// </summary>
        public bool VoiceLoggingEnabled;

        /// <summary>
        /// The packet secure key.
        /// </summary>
        public SecureKey SecureKey;

        /// <summary>
        /// The packet patched audio emergency status.
        /// </summary>
        public bool PatchedAudioEmergencyStatus;

        /// <summary>
        /// The packet call invitation identifier.
        /// </summary>
        public CallId CallNumber = new CallId();

        /// <summary>
        /// The packet call status.
        /// </summary>
        public CallStatus CallStatus;

        /// <summary>
        /// The packet busy reason.
        /// </summary>
        public BusyReason BusyReason;

        /// <summary>
        /// The busy resource bitmap value.
        /// </summary>
        public ResourceBitmap BusyResource;

        /// <summary>
        /// The busy zone contributer status.
        /// </summary>
        public bool BusyZoneContributer;

        /// <summary>
        /// The packet sourcing.
        /// </summary>
        public Location Sourcing;

        /// <summary>
        /// The packet sourcing device type.
        /// </summary>
        public DeviceType SourceDeviceType;

        /// <summary>
        /// The packet requested sites.
        /// </summary>
        public SiteList RequestedSites = new SiteList();

        /// <summary>
        /// The packet busy sites.
        /// </summary>
        public SiteList BusySites = new SiteList();

        /// <summary>
        /// The packet incapable sites.
        /// </summary>
        public SiteList IncapableSites = new SiteList();

        /// <summary>
        /// The packet duplex channel.
        /// </summary>
        public SiteChannel Duplex;

        /// <summary>
        /// The packet active site channels.
        /// </summary>
        public SiteChannelList ActiveSiteChannels = new SiteChannelList();

        /// <summary>
        /// The packet (requested site's) controlling zone.
        /// </summary>
        public Zone LocalZone;

        /// <summary>
        /// The packet conventional channel.
        /// </summary>
        public ConventionalChannel ConventionalChannel;

        /// <summary>
        /// The packet frequency id.
        /// </summary>
        public short FrequencyId;

        /// <summary>
        /// The packet private line code.
        /// </summary>
        public short PrivacyLineCode;

        /// <summary>
        /// The packet monitor state.
        /// </summary>
        public sbyte MonitorState;

        /// <summary>
        /// The packet station control command.
        /// </summary>
        public short StationControlCommand;

        /// <summary>
        /// The packet interzone audio card.
        /// </summary>
        public sbyte InterZoneAudioCard;

        /// <summary>
        /// The packet interconnect device.
        /// </summary>
        public InterconnectDevice InterconnectDevice;

        /// <summary>
        /// The packet console interface unit.
        /// </summary>
        public InterfaceUnit ConsoleInterfaceUnit;

        /// <summary>
        /// The packet digital interface unit.
        /// </summary>
        public InterfaceUnit DigitalInterfaceUnit;

        /// <summary>
        /// The packet mgeg.
        /// </summary>
        public Mgeg Mgeg;

        /// <summary>
        /// The packet secondary mgeg.
        /// </summary>
        public Mgeg SecondaryMgeg;

        /// <summary>
        /// The packet mtig.
        /// </summary>
        public Mtig Mtig;

        /// <summary>
        /// The packet primary multicast ip address.
        /// </summary>
        public IPAddress PrimaryMulticastIpAddress;

        /// <summary>
        /// The packet secondary multicast ip address.
        /// </summary>
        public IPAddress SecondaryMulticastIpAddress;

        /// <summary>
        /// The packet patching console radio.
        /// </summary>
        public Radio PatchingConsole = new Radio();

        /// <summary>
        /// The packet (console requested) sites.
        /// </summary>
        public SiteList ConsoleRequestedSites = new SiteList();

        /// <summary>
        /// The packet (console) busy sites.
        /// </summary>
        public SiteList ConsoleBusySites = new SiteList();

        /// <summary>
        /// The packet (console) incapable sites.
        /// </summary>
        public SiteList ConsoleIncapableSites = new SiteList();
        
        /// <summary>
        /// The packet (console) logging sites.
        /// </summary>
        public SiteList ConsoleLoggingSites = new SiteList();

        /// <summary>
        /// The packet (console) active site call counts.
        /// </summary>
        public SiteCallCountList ConsoleActiveSiteCallCounts = new SiteCallCountList();

        /// <summary>
        /// The packet (console) associated sites.
        /// </summary>
        public SiteList ConsoleAssociatedSites = new SiteList();

        /// <summary>
        /// The list of requested zones.
        /// </summary>
        public ZoneList RequestedZones = new ZoneList();

        /// <summary>
        /// The list of unreachable zones.
        /// </summary>
        public ZoneList UnreachableZones = new ZoneList();

        /// <summary>
        /// The list of user groups.
        /// </summary>
        public UserGroupList UserGroups = new UserGroupList();

        /// <summary>
        /// The list of station control commands.
        /// </summary>
        public StationControlCommandList StationControlCommands = new StationControlCommandList();

        /// <summary>
        /// The access method type.
        /// </summary>
        public AccessMethodType AccessMethodType;

        /// <summary>
        /// The telephony media gateway id.
        /// </summary>
        public byte TelephonyMediaGatewayId;

        /// <summary>
        /// The common key reference id.
        /// </summary>
        public ushort CommonKeyReferenceId;

        /// <summary>
        /// Gets the name of the opcode.
        /// </summary>
        /// <returns>The string name of the opcode.</returns>
        public override string OpcodeToString()
        {
            // Enum ToString gives the member name, or the plain number when the opcode matches no
            // named member. Every decoder casts the raw ushort opcode without a range check, so an
            // undefined value is stored and printed as digits.
            return this.Opcode.ToString();
        }

        /// <summary>
        /// Adds items to the packet fields for the call activity update packet.
        /// </summary>
        /// <param name="rpacket">The raw packet.</param>
        /// <param name="packet">The call activity update packet.</param>
        public void AddFields(GenWatch3DataPacket rpacket, CallActivityUpdate packet)
        {
            // Every SetField call here writes into rpacket.Decoder.Fields and takes its value from
            // packet. Fields behind a version or command-type test are simply not written when the
            // test fails, so a consumer sees them missing rather than empty. ToGenWatch3DataPacket
            // passes this for packet, so tests that use this instance's CommandType and version
            // fields read the same object as tests that use packet.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Block Opcode", packet.Opcode.ToString(), true);

            // The requester fields all describe PrimaryRadio. Numeric ids are written in decimal;
            // only the fixed WACN and system ids further down are written in hexadecimal.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Unit ID", packet.PrimaryRadio.OperatingId.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Unit ID Alias", packet.PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Unit Security ID", packet.PrimaryRadio.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters RF URID", packet.PrimaryRadio.UniversalResourceId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Zone", packet.PrimaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Site", packet.PrimaryRadio.Location.Site.Id.ToString(), true);
            // AffiliationType and Protocol are indexed by the Flex flag. The fixed-layout decoders
            // store under false and the Flex decoders under true, so indexing with
            // packet.CommandType.Flex returns the value that the decoder for this packet actually
            // filled.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliation Type", packet.PrimaryRadio.AffiliationType[packet.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Protocol Type", packet.PrimaryRadio.Protocol[packet.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Device Type", packet.PrimaryRadio.Device.ToString(), true);
            // Flags are written as "1" or "0" rather than True or False, the same convention used
            // for every boolean in this method.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requester Allow Multiple Talkgroup Affiliation", packet.PrimaryRadio.AllowMultipleTalkgroupAffiliation ? "1" : "0", true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Group ID", packet.PrimaryRadio.AffiliatedGroup.GetIdString(), true);
            // The group alias is shown only for a positive group id. For example, a group id of 0,
            // or any negative id, gives an empty alias even if an alias string was decoded for
            // that group.
            if (packet.PrimaryRadio.AffiliatedGroup.OperatingId.Id > 0)
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Group Alias", packet.PrimaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            }
            else
            {
                // Writing an empty string instead of skipping the field keeps the alias name
                // present in the collection for every packet.
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Group Alias", string.Empty, true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Affiliated Group Security ID", packet.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);
            
            // Extra requester ids exist only in Flex packets from version 1.40. The test compares
            // major first, then minor as an integer: 1.51 passes because 51 is at least 40, 2.0
            // passes on the major alone, and 1.32 fails.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 40)))
            {
                // One AdditionalId value is written under one of three labels. Consoles are tested
                // first, so a radio that is both IsConsole and DeviceType.Radio gets the control
                // room head labels, not the permanent id labels.
                if (packet.PrimaryRadio.IsConsole)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Control Room Head ID", packet.PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Control Room Head ID Alias", packet.PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else if (packet.PrimaryRadio.Device == DeviceType.Radio)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Permanent ID", packet.PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Permanent ID Alias", packet.PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Additional ID", packet.PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Additional ID Alias", packet.PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }

                // The call processing id comes from AdditionalId when the CallProcessingId flag
                // decoded from the radio set is true; otherwise it comes from the operating id.
                // Either way the field is always present in this block.
                if (packet.PrimaryRadio.CallProcessingId)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Call Processing ID", packet.PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Call Processing ID Alias", packet.PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Call Processing ID", packet.PrimaryRadio.OperatingId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Call Processing ID Alias", packet.PrimaryRadio.OperatingId.Alias.ToString(), true);
                }

                // Only versionminor is compared here. With major 1 this field therefore appears
                // from 1.70, which is the version from which the radio set decoder reads the
                // capability byte.
                if (packet.versionminor >= 70)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters eTETRA Capability", packet.PrimaryRadio.eTETRACapability.ToString(), true);
                }
            }

            // Fixed WACN and system ids are printed with ToString("X"), so an id of 255 appears as
            // FF; the unit and group fixed ids stay decimal. These values come from the 1.100
            // radio set fields. Minor 100 is compared as a number, so 1.100 counts as later than
            // 1.90.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Fixed WACN ID", packet.PrimaryRadio.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Fixed System ID", packet.PrimaryRadio.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Fixed Unit ID", packet.PrimaryRadio.FixedId.Id.ToString(), true);

                // The requester's affiliated group has its own fixed id, written under separate
                // group labels with the same hex rule for WACN and system.
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Group Fixed WACN ID", packet.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Group Fixed System ID", packet.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requesters Group Fixed ID", packet.PrimaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            // The target fields describe SecondaryRadio. For a foreign id, a display id and a "1"
            // marker are added. When IsForeign is false neither field is written, so the marker is
            // absent rather than "0".
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secondary ID", packet.SecondaryRadio.GetIdString(), true);
            if (packet.SecondaryRadio.IsForeign)
            {
                // GetForeignDisplayId supplies the display form only for foreign targets. The
                // plain id string written just above is present in both cases.
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secondary Display ID", packet.SecondaryRadio.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "IsForeign Secondary ID", "1", true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secondary ID Alias", packet.SecondaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secondary Security ID", packet.SecondaryRadio.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets RF URID", packet.SecondaryRadio.UniversalResourceId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated Zone", packet.SecondaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated Site", packet.SecondaryRadio.Location.Site.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliation Type", packet.SecondaryRadio.AffiliationType[packet.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Protocol Type", packet.SecondaryRadio.Protocol[packet.CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Device Type", packet.SecondaryRadio.Device.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Target Allow Multiple Talkgroup Affiliation", packet.SecondaryRadio.AllowMultipleTalkgroupAffiliation ? "1" : "0", true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated ID", packet.SecondaryRadio.AffiliatedGroup.GetIdString(), true);
            // Same positive-id rule as for the requester: a target group id of 0 or less gives an
            // empty target group alias.
            if (packet.SecondaryRadio.AffiliatedGroup.OperatingId.Id > 0)
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated Group Alias", packet.SecondaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            }
            else
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated Group Alias", string.Empty, true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Affiliated Security ID", packet.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);

            // The target's extra ids use the same Flex and 1.40 test as the requester block, but
            // read the version through this instance instead of packet. Reached from
            // ToGenWatch3DataPacket, both refer to the same object.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 40)))
            {
                // As for the requester, consoles are checked before DeviceType.Radio, so the label
                // order is the same for both radios.
                if (packet.SecondaryRadio.IsConsole)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Control Room Head ID", packet.SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Control Room Head ID Alias", packet.SecondaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else if (packet.SecondaryRadio.Device == DeviceType.Radio)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Permanent ID", packet.SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Permanent ID Alias", packet.SecondaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Additional ID", packet.SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Additional ID Alias", packet.SecondaryRadio.AdditionalId.Alias.ToString(), true);
                }

                // When the flag is false, the target's call processing id is built with
                // GetIdString, whereas the requester path writes the raw operating id. Foreign
                // targets also get the extra display id and marker fields.
                if (packet.SecondaryRadio.CallProcessingId)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Call Processing ID", packet.SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Call Processing ID Alias", packet.SecondaryRadio.AdditionalId.Alias.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Call Processing ID", packet.SecondaryRadio.GetIdString(), true);
                    if (packet.SecondaryRadio.IsForeign)
                    {
                        RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Call Processing Display ID", packet.SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(rpacket.Decoder.Fields, "IsForeign Targets Call Processing ID", "1", true);
                    }

                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Call Processing ID Alias", packet.SecondaryRadio.OperatingId.Alias.ToString(), true);
                }

                // Same minor-only comparison as in the requester block, matching the 1.70 point
                // from which the second radio set stores its eTETRA byte.
                if (packet.versionminor >= 70)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets eTETRA Capability", packet.SecondaryRadio.eTETRACapability.ToString(), true);
                }
            }

            // From 1.100 the label for the target's own fixed id depends on its device type.
            // DeviceType.Group writes "Targets Fixed Group ID" and any other type writes "Targets
            // Fixed Unit ID", so only one of the two names is set for a packet.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Fixed WACN ID", packet.SecondaryRadio.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Fixed System ID", packet.SecondaryRadio.FixedId.Lacn.Id.ToString("X"), true);
                if (SecondaryRadio.Device == DeviceType.Group)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Fixed Group ID", packet.SecondaryRadio.FixedId.Id.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Fixed Unit ID", packet.SecondaryRadio.FixedId.Id.ToString(), true);
                }

                // The target's affiliated group fixed id follows the same hex-then-decimal pattern
                // as the requester's group.
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Group Fixed WACN ID", packet.SecondaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Group Fixed System ID", packet.SecondaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Targets Group Fixed ID", packet.SecondaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            // The patching console fields are always written from PatchingConsole. Only the
            // additional element sets of the two Flex decoders and the alias sets fill it, so
            // fixed-layout packets show its initial values.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console ID", packet.PatchingConsole.GetIdString(), true);
            if (packet.PatchingConsole.IsForeign)
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Display ID", packet.PatchingConsole.GetForeignDisplayId(), true);
                // As with the target, the display id and marker are added only for a foreign
                // patching console.
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "IsForeign Patching Console ID", "1", true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Alias", packet.PatchingConsole.OperatingId.Alias, true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Security ID", packet.PatchingConsole.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Site ID", packet.PatchingConsole.Location.Site.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Zone ID", packet.PatchingConsole.Location.Zone.Id.ToString(), true);

            // The console URID is shown for Flex from 1.51. Only the conventional decoder's
            // additional element set reads it, from that same version on.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 51)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console URID", packet.PatchingConsole.UniversalResourceId.ToString(), true);
            }

            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Fixed WACN ID", packet.PatchingConsole.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Fixed System ID", packet.PatchingConsole.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patching Console Fixed Unit ID", packet.PatchingConsole.FixedId.Id.ToString(), true);
            }

            // User groups, audio association id and call type are written for every command type.
            // Only the Flex decoder's user group set fills UserGroups, so other packets print the
            // list as it was constructed.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "User Groups", packet.UserGroups.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Audio Association ID", packet.AudioAssociationId.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call Type", packet.CallType.ToString(), true);
            // "Radio Data" is set to "1" for the two data call types and left unset otherwise, so
            // consumers must test whether the name is present.
            if (packet.CallType == GenWatchPacketClasses.Atia.CallType.Data || packet.CallType == GenWatchPacketClasses.Atia.CallType.ControlledChannelAccessData)
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Radio Data", "1", true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Radio Type Qualifiers", packet.RadioTypeQualifier.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call State Transition", packet.CallStateTransition.ToString(), true);

            // The phone state is shown only for Flex packets with major 1 and minor below 32, for
            // example 1.20 but not 1.32 or 2.0. The Flex interconnect set still decodes it for
            // every version.
            if (CommandType.Flex && (packet.versionmajor == 1 && packet.versionminor < 32))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Interconnect Phone State", packet.PhoneState.ToString(), true);
            }

            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Voice Logging Enabled", packet.VoiceLoggingEnabled ? "1" : "0", true);

            // Access method type is shown for Flex from 1.51, the version from which the call set
            // stores that byte. "Multislot" is then added as "1" only for TDMA and is otherwise
            // absent.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 51)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Access Method Type", packet.AccessMethodType.ToString(), true);
                if (packet.AccessMethodType == AccessMethodType.TDMA)
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Multislot", "1", true);
                }
            }

            // Secure key, busy, sourcing and duplex fields are written unconditionally. Wherever
            // the packet's decoder did not fill a member, its initial value is printed; for
            // example, only the extended fixed layout reads the duplex channel.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secure Key Number", packet.SecureKey.Number.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secure Key Index", packet.SecureKey.Index.ToString(), true);
            // The patched audio emergency status comes only from the additional element set that
            // both Flex decoders read.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Patched Audio Emergency Status", packet.PatchedAudioEmergencyStatus ? "1" : "0", true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Busy Zone Contributer", packet.BusyZoneContributer ? "1" : "0", true);
            // The sourcing device type is filled only by the conventional call set.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Sourcing Device Type", packet.SourceDeviceType.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Duplex Channel ID", packet.Duplex.Channel.Position.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Duplex Site ID", packet.Duplex.Site.Id.ToString(), true);

            // The controlling-zone flag was decoded by comparing a byte with 1, so it prints "1"
            // only when that byte was exactly 1 on the wire.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Predetermined Controlling Zone Controlled", packet.CallNumber.ControllingZoneControlled ? "1" : "0", true);
            // Only the two Flex decoders fill the console site lists. The logging list is gated on
            // 1.40, matching the check for the fifth element of the Flex console site set.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Requested Sites", packet.ConsoleRequestedSites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Busy Sites", packet.ConsoleBusySites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Incapable Sites", packet.ConsoleIncapableSites.ToString(), true);

            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 40)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Logging Sites", packet.ConsoleLoggingSites.ToString(), true);
            }

            // Call counts, associated sites and both zone lists are written for every packet.
            // Associated sites and the zone lists are filled only by the conventional decoder.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Active Site/Call Counts", packet.ConsoleActiveSiteCallCounts.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Console Associated Sites", packet.ConsoleAssociatedSites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requested Zones", packet.RequestedZones.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Unreachable Zones", packet.UnreachableZones.ToString(), true);

            // Conventional channel details need both the Conventional and the Flex flags, the same
            // combination CreatePacket uses to choose CreateConventionalCallActivityUpdate.
            if (packet.CommandType.Conventional && CommandType.Flex)
            {
                // From 1.51 the channel set carries a channel group id; before that it carries a
                // WACN and system id pair. Exactly one form is written, matching what the decoder
                // read for the same version.
                if (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 51))
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Channel Group ID", packet.ConventionalChannel.ChannelGroup.Id.ToString(), true);
                }
                else
                {
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Channel WACN ID", packet.ConventionalChannel.Wacn.Id.ToString("X"), true);
                    RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Channel System ID", packet.ConventionalChannel.Lacn.Id.ToString("X"), true);
                }

                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Channel Zone ID", packet.ConventionalChannel.Zone.Id.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Site ID", packet.ConventionalChannel.Site.Id.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF URID", packet.ConventionalChannel.UniversalResourceId.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Conventional RF Channel Number", packet.ConventionalChannel.Channel.Position.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Frequency ID", packet.FrequencyId.ToString(), true);
            }

            // These channel, interconnect and interface fields are written for every packet,
            // although each decoder fills only some of them. Privacy line code, monitor state and
            // station control command come only from the conventional channel set.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Privacy Line Code", packet.PrivacyLineCode.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Monitor State", packet.MonitorState.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Station Control Command", packet.StationControlCommand.ToString(), true);
            // The interzone audio card number is decoded only by the fixed layouts, at byte 170.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "InterZone Audio Card Number", packet.InterZoneAudioCard.ToString(), true);
            // The fixed layouts fill all six interconnect device numbers. The Flex interconnect
            // set fills only the device number and the TRIC number.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Interconnect Device Number", packet.InterconnectDevice.DeviceNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Interconnect PLIC Number", packet.InterconnectDevice.PhoneLineInterfaceCard.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Interconnect TRIC Number", packet.InterconnectDevice.TrunkedRepeaterInterfaceCard.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Decentrallized Device Number", packet.InterconnectDevice.DecentralizedDeviceNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Decentrallized Phone Line Number", packet.InterconnectDevice.DecentralizedPhoneLineNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Decentrallized Interconnect Channel Number", packet.InterconnectDevice.DecentralizedInterconnectChannelNumber.ToString(), true);
            // Console and digital interface unit numbers and links are decoded only by the fixed
            // layouts, at bytes 62 to 65.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "CIU Number", packet.ConsoleInterfaceUnit.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "CDL Number", packet.ConsoleInterfaceUnit.Link.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "DIU Number", packet.DigitalInterfaceUnit.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "DBL Number", packet.DigitalInterfaceUnit.Link.ToString(), true);
            // The basic fixed layout fills only the first MGEG. The extended layout and the Flex
            // MGEG set fill both the first and the second.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "MGEG Number", packet.Mgeg.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "MGEG AEB Number", packet.Mgeg.Aeb.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "MGEG TLine Number", packet.Mgeg.Tline.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "MGEG Slot Number", packet.Mgeg.Slot.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Second MGEG Number", packet.SecondaryMgeg.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Second MGEG AEB Number", packet.SecondaryMgeg.Aeb.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Second MGEG TLine Number", packet.SecondaryMgeg.Tline.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Second MGEG Slot Number", packet.SecondaryMgeg.Slot.ToString(), true);

            // MTIG fields need Flex from 1.40 and a RadioTypeQualifier exactly equal to
            // Interconnect. The comparison uses ==, so any other stored value leaves these three
            // fields unwritten.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 40)) && packet.RadioTypeQualifier == RadioTypeQualifier.Interconnect)
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "MTIG Number", packet.Mtig.Id.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "MTIG TLine Number", packet.Mtig.Tline.ToString(), true);
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "MTIG Slot Number", packet.Mtig.Slot.ToString(), true);
            }

            // The telephony media gateway id is shown from 1.80, the version from which the
            // fifteenth Flex set is read.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 80)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Telephony Media Gateway ID", packet.TelephonyMediaGatewayId.ToString(), true);
            }

            // The multicast addresses are reference fields with no initializer, so they stay null
            // when no decoder set them, for example a Flex packet whose call set is absent. A null
            // address is written as an empty string rather than calling ToString on it.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Primary Multicast IP Address", packet.PrimaryMulticastIpAddress != null ? packet.PrimaryMulticastIpAddress.ToString() : string.Empty, true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Secondary Multicast IP Address", packet.SecondaryMulticastIpAddress != null ? packet.SecondaryMulticastIpAddress.ToString() : string.Empty, true);

            // The common key reference id is decoded only by the conventional secure set from
            // 1.90, but it is shown for any Flex packet from that version.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 90)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Common Key Reference Id", packet.CommonKeyReferenceId.ToString(), true);
            }
        }

        /// <summary>
        /// Adds other items to the packet fields for the call activity update packet.
        /// </summary>
        /// <param name="rpacket">The raw packet.</param>
        /// <param name="packet">The call activity update packet.</param>
        public void AddOtherFields(GenWatch3DataPacket rpacket, CallActivityUpdate packet)
        {
            // Writes call identity, busy state, zones and site lists. ToGenWatch3DataPacket calls
            // it after AddFields on the same output collection, so a name set in both methods
            // would end with this method's value.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call Number", packet.CallNumber.CallNumber.ToString(), true);
            // Universal, sequence and event numbers come from the Flex call set or from bytes 162
            // to 169 of the fixed layouts. The plain call number above is filled only by the fixed
            // layouts, from byte 52.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Universal Call Number", packet.CallNumber.UniversalCallNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call Sequence Number", packet.CallNumber.SequenceNumber.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Call Event Number", packet.CallNumber.EventNumber.ToString(), true);

            // CallStatus is written under the name "Active Busy Status".
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Active Busy Status", packet.CallStatus.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Busy Reason", packet.BusyReason.ToString(), true);
            // BusyResource is printed with enum ToString. The fixed layouts decode it from two
            // bytes and the Flex busy set from four.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Busy Resource Bitmap", packet.BusyResource.ToString(), true);

            // Only the Flex decoders fill the sourcing zone; the fixed layouts read just a
            // sourcing site, at byte 54.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Sourcing Zone ID", packet.Sourcing.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Sourcing Site ID", packet.Sourcing.Site.Id.ToString(), true);

            // The local zone is its own field, and the controlling zone lives inside CallNumber.
            // In the fixed layouts they are single bytes at 175 and 161.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Local Zone ID", packet.LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Controlling Zone ID", packet.CallNumber.ControllingZone.Id.ToString(), true);

            // Each site list is written twice, under two names with identical text, so code
            // reading either name sees the same value.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Requested Sites", packet.RequestedSites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Site ID List", packet.RequestedSites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Busy Sites", packet.BusySites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Busy Site ID List", packet.BusySites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Incapable Sites", packet.IncapableSites.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Incapable Site ID List", packet.IncapableSites.ToString(), true);

            // The active channel list is filled from single values by the fixed layouts and from
            // pairs by the Flex site set. Both names here get the same text.
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Active Site/Channels", packet.ActiveSiteChannels.ToString(), true);
            RawDataDecoder.SetField(rpacket.Decoder.Fields, "Site Channel List", packet.ActiveSiteChannels.ToString(), true);

            // The slot form of the active channels is added for Flex from 1.51, the version from
            // which the site set may fill slot bitmaps. It uses the ToString(true) overload of the
            // same list.
            if (CommandType.Flex && (packet.versionmajor > 1 || (packet.versionmajor == 1 && packet.versionminor >= 51)))
            {
                RawDataDecoder.SetField(rpacket.Decoder.Fields, "Site Channel (Slot) List", packet.ActiveSiteChannels.ToString(true), true);
            }
        }

        /// <summary>
        /// Converts the packet to a list of GenWatch3 data packets.
        /// </summary>
        /// <returns>List of received GenWatch3 Data packets.</returns>
        public override System.Collections.Generic.List<GenWatch3DataPacket> ToGenWatch3DataPacket()
        {
            // NewGenWatch3DataPacket supplies the output packet. Its Decoder.Fields collection is
            // the target of every SetField call in this method and in the two helpers.
            GenWatch3DataPacket npacket = NewGenWatch3DataPacket();

            System.Collections.Specialized.NameValueCollection nvc = npacket.Decoder.Fields;

            // Both packet type names get the same command type text. Word count and second word
            // are fixed at "1" and "0" for this packet.
            RawDataDecoder.SetField(nvc, "Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(nvc, "ATIA Packet Type", this.CommandType.ToString(), true);
            RawDataDecoder.SetField(nvc, "Word Count", "1", true);
            RawDataDecoder.SetField(nvc, "Second Word", "0", true);

            // AddFields runs before AddOtherFields, and both receive this as the source, so the
            // checks inside them that use this instance and those that use packet agree.
            this.AddFields(npacket, this);
            this.AddOtherFields(npacket, this);

            // The returned list always holds exactly one packet.
            System.Collections.Generic.List<GenWatch3DataPacket> npackets = new System.Collections.Generic.List<GenWatch3DataPacket>();
            npackets.Add(npacket);

            return npackets;
        }

        /// <summary>
        /// Create a ATIA Call Activity Update packet from an ATIA data packet body.
        /// </summary>
        /// <param name="data">ATIA data packet body.</param>
        /// <param name="header">ATIA data packet header.</param>
        /// <param name="opcode">ATIA packet opcode.</param>
        /// <returns>ATIA Call Activity Update packet.</returns>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
        {
            // The header is attached before CommandType is read, and the command type alone
            // selects the decoder. Flex plus Conventional goes to the conventional decoder, Flex
            // alone to the Flex decoder, Extended to the extended fixed layout, and anything else
            // to the basic fixed layout. Flex is tested first, so a header that reports both Flex
            // and Extended is decoded as Flex.
            CallActivityUpdate cau = new CallActivityUpdate();
            cau.PacketHeader = header;

            if (cau.CommandType.Flex)
            {
                if (cau.CommandType.Conventional)
                {
                    return CreateConventionalCallActivityUpdate(data, cau, opcode);
                }

                return CreateCallActivityUpdateFlex(data, cau, opcode);
            }
            else if (cau.CommandType.Extended)
            {
                return CreateCallActivityUpdateExtended(data, cau, opcode);
            }
            else
            {
                // The two fixed-layout decoders return null on a wrong block length, so a caller
                // of CreatePacket must handle null. The two Flex decoders always return the
                // packet.
                return CreateCallActivityUpdate(data, cau, opcode);
            }
        }

        /// <summary>
        /// Creates a ATIA Call Activity Update packet from an ATIA data packet body.
        /// </summary>
        /// <param name="data">ATIA data packet body.</param>
        /// <param name="apacket">ATIA Call Activity Update packet.</param>
        /// <param name="opcode">ATIA packet opcode.</param>
        /// <returns>ATIA Call Activity Update packet.</returns>
        private static CallActivityUpdate CreateCallActivityUpdate(byte[] data, CallActivityUpdate apacket, ushort opcode)
        {
            // Only a block length of 0x118, which is 280, is accepted. The last field of this
            // layout, a short at offset 278, ends exactly at byte 280. Any other length returns
            // null before a single field is read.
            if (apacket.BlockLength == 0x118)
            {
                // The cast is not range-checked, so an opcode with no matching enum member is
                // still stored.
                apacket.Opcode = (CallActivityUpdateOpcode)opcode;
            }
            else
            {
                return null;
            }

            // Offsets are absolute positions in data, and this layout starts reading at byte 12.
            // Each offset follows from the widths before it: the int at 12 ends at 16, where the
            // one-byte affiliation type sits.
            apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);
            // Fixed layouts store affiliation and protocol under the false index, which is the
            // index AddFields uses for non-Flex packets.
            apacket.PrimaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 18);
            apacket.PrimaryRadio.Location.Zone.Id = GetSByte(data, 22);
            apacket.PrimaryRadio.Location.Site.Id = GetSByte(data, 23);
            apacket.PrimaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 24);
            apacket.PrimaryRadio.Device = (DeviceType)GetByte(data, 25);
            // The radio type qualifier takes four bytes, 26 to 29, so the secondary radio starts
            // at 30.
            apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 26);
            
            apacket.SecondaryRadio.OperatingId.Id = GetInt(data, 30);
            apacket.SecondaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 34);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 36);
            apacket.SecondaryRadio.Location.Zone.Id = GetSByte(data, 40);
            apacket.SecondaryRadio.Location.Site.Id = GetSByte(data, 41);
            apacket.SecondaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 42);
            
            // The timestamp covers bytes 44 to 51, and the call number follows at 52.
            apacket.Timestamp = GetDateTime(data, 44);
            
            apacket.CallNumber.CallNumber = GetUShort(data, 52);

            // This layout carries only a sourcing site, with no sourcing zone.
            apacket.Sourcing.Site.Id = GetSByte(data, 54);
            apacket.CallType = (CallType)GetByte(data, 55);

            apacket.InterconnectDevice.DeviceNumber = GetSByte(data, 56);
            apacket.InterconnectDevice.PhoneLineInterfaceCard = GetSByte(data, 57);
            apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = GetSByte(data, 58);
            apacket.InterconnectDevice.DecentralizedDeviceNumber = GetSByte(data, 59);
            apacket.InterconnectDevice.DecentralizedPhoneLineNumber = GetSByte(data, 60);
            apacket.InterconnectDevice.DecentralizedInterconnectChannelNumber = GetSByte(data, 61);

            apacket.ConsoleInterfaceUnit.Id = GetSByte(data, 62);
            apacket.ConsoleInterfaceUnit.Link = GetSByte(data, 63);
            apacket.DigitalInterfaceUnit.Id = GetSByte(data, 64);
            apacket.DigitalInterfaceUnit.Link = GetSByte(data, 65);
            
            apacket.SecureKey.Number = GetShort(data, 66);
            apacket.SecureKey.Index = GetSByte(data, 68);
            apacket.CallStatus = (CallStatus)GetByte(data, 69);
            apacket.BusyReason = (BusyReason)GetByte(data, 70);
            apacket.CallStateTransition = (CallStateTransition)GetByte(data, 71);

            // Each site bitmap is 8 bytes long, at 72, 80 and 88, and every bitmap in this layout
            // gets 1 as its final argument.
            AtiaPacket.GetSiteBitmap(apacket.RequestedSites, data, 72, 8, 1);
            AtiaPacket.GetSiteBitmap(apacket.BusySites, data, 80, 8, 1);
            AtiaPacket.GetSiteBitmap(apacket.IncapableSites, data, 88, 8, 1);

            // The active site channels take 64 bytes from 96, ending at 160 where the
            // controlling-zone flag is read.
            AtiaPacket.FillSiteChannelsFromSingles(apacket.ActiveSiteChannels, data, 96, 64, false);
            
            // Only a byte of exactly 1 counts as true; 0, 2 or any other value gives false. The
            // other flags decoded with == 1 follow the same rule.
            apacket.CallNumber.ControllingZoneControlled = GetByte(data, 160) == 1;
            apacket.CallNumber.ControllingZone.Id = GetSByte(data, 161);
            apacket.CallNumber.UniversalCallNumber = GetUInt(data, 162);
            apacket.CallNumber.SequenceNumber = GetShort(data, 166);
            apacket.CallNumber.EventNumber = GetShort(data, 168);
            apacket.InterZoneAudioCard = GetSByte(data, 170);
            apacket.PhoneState = (InterconnectPhoneState)GetByte(data, 171);
            // BusyResource is read from two bytes in this layout.
            apacket.BusyResource = (ResourceBitmap)GetUShort(data, 172);
            apacket.BusyZoneContributer = GetByte(data, 174) == 1;
            apacket.LocalZone.Id = GetSByte(data, 175);
            apacket.AudioAssociationId = GetInt(data, 176);
            apacket.Mgeg.Id = GetSByte(data, 180);
            apacket.Mgeg.Aeb = GetSByte(data, 181);
            apacket.Mgeg.Tline = GetSByte(data, 182);
            apacket.Mgeg.Slot = GetSByte(data, 183);
            // The two multicast addresses take four bytes each, at 184 and 188.
            apacket.PrimaryMulticastIpAddress = GetIPAddress(data, 184);
            apacket.SecondaryMulticastIpAddress = GetIPAddress(data, 188);

            // Aliases are fixed 16-byte strings at 208, 224, 240 and 256. Four two-byte security
            // ids follow, from 272 to 279.
            apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 208, 16);
            apacket.SecondaryRadio.OperatingId.Alias = GetString(data, 224, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 240, 16);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 256, 16);
            
            apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 272);
            apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(data, 274);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 276);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 278);
            
            return apacket;
        }

        /// <summary>
        /// Creates an extended ATIA Call Activity Update packet from an ATIA data packet body.
        /// </summary>
        /// <param name="data">ATIA data packet body.</param>
        /// <param name="apacket">ATIA Call Activity Update packet.</param>
        /// <param name="opcode">ATIA packet opcode.</param>
        /// <returns>ATIA Call Activity Update packet.</returns>
        private static CallActivityUpdate CreateCallActivityUpdateExtended(byte[] data, CallActivityUpdate apacket, ushort opcode)
        {
            // The extended layout is accepted only at a block length of 0x1E0, which is 480. Its
            // last read, a short at 478, ends at byte 480. Other lengths return null.
            if (apacket.BlockLength == 0x1E0)
            {
                apacket.Opcode = (CallActivityUpdateOpcode)opcode;
            }
            else
            {
                return null;
            }

            // Bytes 12 to 191 are read at the same offsets and widths as in
            // CreateCallActivityUpdate, so both decoders give the same values for that shared
            // region.
            apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);
            apacket.PrimaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 18);
            apacket.PrimaryRadio.Location.Zone.Id = GetSByte(data, 22);
            apacket.PrimaryRadio.Location.Site.Id = GetSByte(data, 23);
            apacket.PrimaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 24);
            apacket.PrimaryRadio.Device = (DeviceType)GetByte(data, 25);
            apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 26);

            apacket.SecondaryRadio.OperatingId.Id = GetInt(data, 30);
            apacket.SecondaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 34);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 36);
            apacket.SecondaryRadio.Location.Zone.Id = GetSByte(data, 40);
            apacket.SecondaryRadio.Location.Site.Id = GetSByte(data, 41);
            apacket.SecondaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 42);

            apacket.Timestamp = GetDateTime(data, 44);

            apacket.CallNumber.CallNumber = GetUShort(data, 52);

            apacket.Sourcing.Site.Id = GetSByte(data, 54);
            apacket.CallType = (CallType)GetByte(data, 55);

            apacket.InterconnectDevice.DeviceNumber = GetSByte(data, 56);
            apacket.InterconnectDevice.PhoneLineInterfaceCard = GetSByte(data, 57);
            apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = GetSByte(data, 58);
            apacket.InterconnectDevice.DecentralizedDeviceNumber = GetSByte(data, 59);
            apacket.InterconnectDevice.DecentralizedPhoneLineNumber = GetSByte(data, 60);
            apacket.InterconnectDevice.DecentralizedInterconnectChannelNumber = GetSByte(data, 61);

            apacket.ConsoleInterfaceUnit.Id = GetSByte(data, 62);
            apacket.ConsoleInterfaceUnit.Link = GetSByte(data, 63);
            apacket.DigitalInterfaceUnit.Id = GetSByte(data, 64);
            apacket.DigitalInterfaceUnit.Link = GetSByte(data, 65);

            apacket.SecureKey.Number = GetShort(data, 66);
            apacket.SecureKey.Index = GetSByte(data, 68);
            apacket.CallStatus = (CallStatus)GetByte(data, 69);
            apacket.BusyReason = (BusyReason)GetByte(data, 70);
            apacket.CallStateTransition = (CallStateTransition)GetByte(data, 71);

            AtiaPacket.GetSiteBitmap(apacket.RequestedSites, data, 72, 8, 1);
            AtiaPacket.GetSiteBitmap(apacket.BusySites, data, 80, 8, 1);
            AtiaPacket.GetSiteBitmap(apacket.IncapableSites, data, 88, 8, 1);

            AtiaPacket.FillSiteChannelsFromSingles(apacket.ActiveSiteChannels, data, 96, 64, false);
            
            apacket.CallNumber.ControllingZoneControlled = GetByte(data, 160) == 1;
            apacket.CallNumber.ControllingZone.Id = GetSByte(data, 161);
            apacket.CallNumber.UniversalCallNumber = GetUInt(data, 162);
            apacket.CallNumber.SequenceNumber = GetShort(data, 166);
            apacket.CallNumber.EventNumber = GetShort(data, 168);
            apacket.InterZoneAudioCard = GetSByte(data, 170);
            apacket.PhoneState = (InterconnectPhoneState)GetByte(data, 171);
            apacket.BusyResource = (ResourceBitmap)GetUShort(data, 172);
            apacket.BusyZoneContributer = GetByte(data, 174) == 1;
            apacket.LocalZone.Id = GetSByte(data, 175);
            apacket.AudioAssociationId = GetInt(data, 176);
            apacket.Mgeg.Id = GetSByte(data, 180);
            apacket.Mgeg.Aeb = GetSByte(data, 181);
            apacket.Mgeg.Tline = GetSByte(data, 182);
            apacket.Mgeg.Slot = GetSByte(data, 183);
            apacket.PrimaryMulticastIpAddress = GetIPAddress(data, 184);
            apacket.SecondaryMulticastIpAddress = GetIPAddress(data, 188);
            
            // A second group of site bitmaps starts at 192. It is read into the same lists already
            // filled from offset 72, with 0x41 (65) in place of 1; 65 is one past the 64 bits of
            // an 8-byte bitmap.
            AtiaPacket.GetSiteBitmap(apacket.RequestedSites, data, 192, 8, 0x41);
            AtiaPacket.GetSiteBitmap(apacket.BusySites, data, 200, 8, 0x41);
            AtiaPacket.GetSiteBitmap(apacket.IncapableSites, data, 208, 8, 0x41);
            // The second channel block also spans 64 bytes, 216 to 279, and passes true where the
            // first passed false. The duplex channel follows at 280.
            AtiaPacket.FillSiteChannelsFromSingles(apacket.ActiveSiteChannels, data, 216, 64, true);

            // The duplex channel and the second MGEG are read only in this extended layout, at
            // bytes 280 to 285.
            apacket.Duplex.Channel.Position = GetSByte(data, 280);
            apacket.Duplex.Site.Id = GetSByte(data, 281);

            apacket.SecondaryMgeg.Id = GetSByte(data, 282);
            apacket.SecondaryMgeg.Aeb = GetSByte(data, 283);
            apacket.SecondaryMgeg.Tline = GetSByte(data, 284);
            apacket.SecondaryMgeg.Slot = GetSByte(data, 285);

            // The aliases and security ids sit 200 bytes later than in the basic layout, running
            // from 408 to 479.
            apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 408, 16);
            apacket.SecondaryRadio.OperatingId.Alias = GetString(data, 424, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 440, 16);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 456, 16);

            apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 472);
            apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(data, 474);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 476);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 478);
            
            return apacket;
        }

        /// <summary>
        /// Creates an ATIA Call Activity Update packet from an ATIA data packet body.
        /// </summary>
        /// <param name="data">ATIA data packet body.</param>
        /// <param name="apacket">ATIA Call Activity Update packet.</param>
        /// <param name="opcode">ATIA packet opcode.</param>
        /// <returns>ATIA Call Activity Update packet.</returns>
        private static CallActivityUpdate CreateCallActivityUpdateFlex(byte[] data, CallActivityUpdate apacket, ushort opcode)
        {
            // This decoder makes no length check and sets the opcode unconditionally, so it always
            // returns a packet. If the set count is zero, only the header and opcode are filled.
            apacket.Opcode = (CallActivityUpdateOpcode)opcode;

            ushort elementLength;        // Bytes in the current element
            ushort extensionSize = 4;    // Header extension size
            // The set count sits at byte 20, which is 16 plus the 4-byte extension. The position
            // table follows it: entry n is at byte 20 + 2n, so 15 sets give a table covering bytes
            // 22 to 51.
            ushort offset = (ushort)(16 + extensionSize);      // ATIA packet offset

            // Additional Sets
            ushort lengthIndex;     // Read position within the current set
            ushort bufferIndex;     // Start of the current set in data buffer
            // Sets are handled strictly in table order, and each block consumes its table entry
            // from offset even when that entry is 0. Skipping that read would make every later set
            // use the wrong position.
            ushort blockCount = AtiaPacket.GetUShort(ref offset, data);  // Number of blocks in packet
            // Once the count runs out, decoding stops and returns whatever has been filled so far.
            // Each later block repeats this early return.
            if (blockCount >= 1)
            {
                // Call Activity Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                
                // A stored position of 0 means the set is absent. Otherwise the 4-byte extension
                // is added, so a stored 100 starts reading at byte 104. The call activity set is
                // located, but none of its contents are decoded.
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 2)
            {
                // Call Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // Each ref read moves lengthIndex past the value it returns, so the fields
                    // below must stay in exactly this order and with these widths.
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref lengthIndex, data);
                    apacket.CallNumber.UniversalCallNumber = AtiaPacket.GetUInt(ref lengthIndex, data);
                    apacket.CallNumber.SequenceNumber = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.CallNumber.EventNumber = AtiaPacket.GetShort(ref lengthIndex, data);

                    apacket.CallType = (CallType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.CallStateTransition = (CallStateTransition)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.RadioTypeQualifier = (RadioTypeQualifier)AtiaPacket.GetUInt(ref lengthIndex, data);

                    apacket.Sourcing.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.Sourcing.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);

                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.CallNumber.ControllingZone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.CallNumber.ControllingZoneControlled = AtiaPacket.GetByte(ref lengthIndex, data) == 1;

                    apacket.CallStatus = (CallStatus)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.AudioAssociationId = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PrimaryMulticastIpAddress = AtiaPacket.GetIPAddress(ref lengthIndex, data);
                    apacket.SecondaryMulticastIpAddress = AtiaPacket.GetIPAddress(ref lengthIndex, data);
                    // The access method byte is consumed whatever the version, so this set is the
                    // same length for every version. Before 1.51 its value is just not stored.
                    apacket.VoiceLoggingEnabled = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        apacket.AccessMethodType = (AccessMethodType)AtiaPacket.GetByte(ref lengthIndex, data);
                    }
                    else
                    {
                        AtiaPacket.GetByte(ref lengthIndex, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 3)
            {
                // Busy Information Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The busy set gives BusyResource four bytes, where the fixed layouts give it
                    // two.
                    apacket.BusyReason = (BusyReason)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.BusyZoneContributer = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    apacket.BusyResource = (ResourceBitmap)AtiaPacket.GetUInt(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 4)
            {
                // MGEG Information Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The MGEG set is eight single bytes: id, AEB, TLine and slot for the first
                    // MGEG, then the same four for the second.
                    apacket.Mgeg.Id = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.Mgeg.Aeb = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.Mgeg.Tline = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.Mgeg.Slot = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.SecondaryMgeg.Id = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.SecondaryMgeg.Aeb = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.SecondaryMgeg.Tline = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.SecondaryMgeg.Slot = AtiaPacket.GetSByte(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 5)
            {
                // Radio Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The base radio fields take 16 bytes: id 4, affiliation 1, device 1, group id
                    // 4, zone 2, site 2, protocol 1 and the multi-affiliation flag 1. Affiliation
                    // and protocol go under the true index that AddFields uses for Flex packets.
                    apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PrimaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.Device = (DeviceType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PrimaryRadio.Location.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.Location.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.AllowMultipleTalkgroupAffiliation = AtiaPacket.GetByte(ref lengthIndex, data) == 1;

                    // From 1.40 an additional id and a call processing flag follow. Major-1
                    // versions below 1.70 then discard one byte, and 1.70 or later reads that byte
                    // as the eTETRA capability, so both paths consume six bytes. For example, 1.51
                    // reads id, flag and a discarded byte, while 1.70 and 2.0 read id, flag and
                    // the capability byte.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                    {
                        apacket.PrimaryRadio.AdditionalId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.PrimaryRadio.CallProcessingId = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                        if (apacket.versionmajor == 1 && apacket.versionminor < 70)
                        {
                            // Discard byte.
                            AtiaPacket.GetByte(ref lengthIndex, data);
                        }
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
                    {
                        apacket.PrimaryRadio.eTETRACapability = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    }

                    // From 1.100 the radio carries fixed ids: a 4-byte WACN, a 2-byte system id
                    // and a 4-byte id, first for the radio and then for its affiliated group.
                    // SetIsIdFromForeignSystem is called on each only after its three fixed values
                    // are stored.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        apacket.PrimaryRadio.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.PrimaryRadio.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                        apacket.PrimaryRadio.FixedId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.PrimaryRadio.SetIsIdFromForeignSystem();

                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.PrimaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
            {
                return apacket;
            }

            // The sixth set has the same layout and version rules as the fifth but fills
            // SecondaryRadio, so a layout change has to be made in both blocks.
            if (blockCount >= 6)
            {
                // Radio Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    apacket.SecondaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.SecondaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.SecondaryRadio.Device = (DeviceType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.SecondaryRadio.Location.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecondaryRadio.Location.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecondaryRadio.Protocol[true] = (Protocol.ProtocolType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.SecondaryRadio.AllowMultipleTalkgroupAffiliation = AtiaPacket.GetByte(ref lengthIndex, data) == 1;

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                    {
                        apacket.SecondaryRadio.AdditionalId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.SecondaryRadio.CallProcessingId = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                        if (apacket.versionmajor == 1 && apacket.versionminor < 70)
                        {
                            // Discard byte.
                            AtiaPacket.GetByte(ref lengthIndex, data);
                        }
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
                    {
                        apacket.SecondaryRadio.eTETRACapability = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        apacket.SecondaryRadio.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.SecondaryRadio.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                        apacket.SecondaryRadio.FixedId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.SecondaryRadio.SetIsIdFromForeignSystem();

                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.SecondaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 7)
            {
                // Interconnect Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The interconnect set is four bytes: device number, TRIC number, phone state,
                    // and one byte that is read but not stored.
                    apacket.InterconnectDevice.DeviceNumber = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.InterconnectDevice.TrunkedRepeaterInterfaceCard = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.PhoneState = (InterconnectPhoneState)AtiaPacket.GetByte(ref lengthIndex, data);
                    AtiaPacket.GetByte(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 8)
            {
                // Secure Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // Security ids are read in the order requester, target, requester group,
                    // target group. The key number, key index and one unstored byte follow.
                    apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecondaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecureKey.Number = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.SecureKey.Index = AtiaPacket.GetSByte(ref lengthIndex, data);
                    AtiaPacket.GetByte(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 9)
            {
                // Alias Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // The alias set opens with a two-byte value that is read and ignored, then the
                    // element count, then one two-byte position per element.
                    AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort aliasIndex;

                    // Element positions are relative to the start of the set, so bufferIndex is
                    // added. With the set at byte 200 and a stored 12, the length is read at 212
                    // and the text starts at 214. A stored 0 marks an absent alias, but its table
                    // entry is still consumed, so later aliases keep their places.
                    if (elementCount >= 1)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    // Alias elements are fixed by position: requester, target, requester group,
                    // target group, patching console, and from 1.40 the two additional id aliases.
                    if (elementCount >= 2)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.SecondaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    if (elementCount >= 3)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    if (elementCount >= 4)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    if (elementCount >= 5)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PatchingConsole.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    // Elements 6 and 7 are read only from 1.40. In older versions any further
                    // positions are left unread; nothing else in this set is read after them.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                    {
                        if (elementCount >= 6)
                        {
                            aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                            if (aliasIndex > 0)
                            {
                                aliasIndex += bufferIndex;
                                elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                                apacket.PrimaryRadio.AdditionalId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                            }
                        }

                        if (elementCount >= 7)
                        {
                            aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                            if (aliasIndex > 0)
                            {
                                aliasIndex += bufferIndex;
                                elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                                apacket.SecondaryRadio.AdditionalId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                            }
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 10)
            {
                // Site Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // Unlike the alias set, the site set has no leading ignored value: the element
                    // count comes first, then one relative position per element.
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort siteIndex;

                    if (elementCount >= 1)
                    {
                        siteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (siteIndex > 0)
                        {
                            siteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref siteIndex, data);
                            // Each site element begins with its own length, which is passed to the
                            // bitmap reader along with 1 as the final argument.
                            AtiaPacket.GetSiteBitmap(ref siteIndex, apacket.RequestedSites, data, elementLength, 1);
                        }
                    }

                    if (elementCount >= 2)
                    {
                        siteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (siteIndex > 0)
                        {
                            siteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref siteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref siteIndex, apacket.BusySites, data, elementLength, 1);
                        }
                    }

                    if (elementCount >= 3)
                    {
                        siteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (siteIndex > 0)
                        {
                            siteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref siteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref siteIndex, apacket.IncapableSites, data, elementLength, 1);
                        }
                    }

                    if (elementCount >= 4)
                    {
                        siteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (siteIndex > 0)
                        {
                            siteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref siteIndex, data);
                            // Active site channels are read as pairs here, whereas the fixed
                            // layouts fill the same list from single values.
                            AtiaPacket.FillSiteChannelsFromPairs(ref siteIndex, apacket.ActiveSiteChannels, data, elementLength, true);
                        }
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        if (elementCount >= 5)
                        {
                            siteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                            if (siteIndex > 0)
                            {
                                siteIndex += bufferIndex;
                                elementLength = AtiaPacket.GetUShort(ref siteIndex, data);
                                // Slot bitmaps are applied only when the element length equals the
                                // number of active site channels already decoded, for example 3
                                // channels and a length of 3. Any mismatch leaves the slots unset,
                                // which is why the channel element must be decoded first.
                                if (apacket.ActiveSiteChannels.Count == elementLength)
                                {
                                    // Fill slot bitmap array if right length.
                                    AtiaPacket.FillSlotBitmapList(ref siteIndex, apacket.ActiveSiteChannels, data, elementLength);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 11)
            {
                // Console Site Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort consoleSiteIndex;

                    if (elementCount >= 1)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            // The console lists pass an extra true argument that the site set
                            // above does not pass.
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleRequestedSites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 2)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleBusySites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 3)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleIncapableSites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 4)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            // Console call counts are read as pairs into
                            // ConsoleActiveSiteCallCounts.
                            AtiaPacket.FillSiteCallCountsFromPairs(ref consoleSiteIndex, apacket.ConsoleActiveSiteCallCounts, data, elementLength, true);
                        }
                    }

                    // The console logging list is the fifth element and is read only from 1.40.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                    {
                        if (elementCount >= 5)
                        {
                            consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                            if (consoleSiteIndex > 0)
                            {
                                consoleSiteIndex += bufferIndex;
                                elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                                AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleLoggingSites, data, elementLength, 1, true);
                            }
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 12)
            {
                // Additional Element Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The additional element set describes the patching console: id 4 bytes, zone
                    // 2, site 2, security id 2, the emergency flag and one unstored byte, then
                    // from 1.100 its fixed id.
                    apacket.PatchingConsole.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PatchingConsole.Location.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchingConsole.Location.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchingConsole.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchedAudioEmergencyStatus = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    AtiaPacket.GetByte(ref lengthIndex, data);

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
                    {
                        apacket.PatchingConsole.FixedId.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.PatchingConsole.FixedId.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                        apacket.PatchingConsole.FixedId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.PatchingConsole.SetIsIdFromForeignSystem();
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 13)
            {
                // User Group Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // The user group set holds an element count followed directly by the bitmap
                    // data, which GetUserGroupBitmap reads from lengthIndex using that count.
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    AtiaPacket.GetUserGroupBitmap(ref lengthIndex, apacket.UserGroups, data, elementCount, 1);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 14)
            {
                // The MTIG set's table entry is read only from 1.40. Below that version the table
                // cursor does not advance, and set 15 is skipped as well because it needs 1.80.
                if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
                {
                    // MTIG Information Set
                    lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                    if (lengthIndex > 0)
                    {
                        lengthIndex += extensionSize;
                        bufferIndex = lengthIndex;
                        // The MTIG set is id, TLine and slot, followed by one byte that is not
                        // stored.
                        apacket.Mtig.Id = AtiaPacket.GetSByte(ref lengthIndex, data);
                        apacket.Mtig.Tline = AtiaPacket.GetSByte(ref lengthIndex, data);
                        apacket.Mtig.Slot = AtiaPacket.GetSByte(ref lengthIndex, data);
                        AtiaPacket.GetByte(ref lengthIndex, data);
                    }
                }                
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 15)
            {
                // The telephony media gateway id exists from 1.80 and is followed by one unstored
                // byte. It is the last set this decoder reads, so any sets beyond 15 are ignored.
                if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
                {
                    // Telephony Media Gateway ID
                    lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                    if (lengthIndex > 0)
                    {
                        lengthIndex += extensionSize;
                        bufferIndex = lengthIndex;
                        apacket.TelephonyMediaGatewayId = AtiaPacket.GetByte(ref lengthIndex, data);
                        AtiaPacket.GetByte(ref lengthIndex, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            // Reached when 15 or more sets were declared.
            return apacket;
        }

        /// <summary>
        /// Creates a conventional ATIA Call Activity Update packet from an ATIA data packet body.
        /// </summary>
        /// <param name="data">ATIA data packet body.</param>
        /// <param name="apacket">ATIA Call Activity Update packet.</param>
        /// <param name="opcode">ATIA packet opcode.</param>
        /// <returns>ATIA Call Activity Update packet.</returns>
        private static CallActivityUpdate CreateConventionalCallActivityUpdate(byte[] data, CallActivityUpdate apacket, ushort opcode)
        {
            // Opcode 4 maps to CallInfoChange by name, whatever number that member has in the
            // enum. Every other opcode is cast directly, as in the other decoders.
            if (opcode == 4)
            {
                apacket.Opcode = CallActivityUpdateOpcode.CallInfoChange;
            }
            else
            {
                apacket.Opcode = (CallActivityUpdateOpcode)opcode;
            }

            ushort elementLength;        // Bytes in the current element
            ushort extensionSize = 4;    // Header extension size
            // The table layout is the same as in the Flex decoder: the set count at byte 20, then
            // one two-byte position per set, each 4 bytes short of the set's real start.
            ushort offset = (ushort)(16 + extensionSize);      // ATIA packet offset

            // Additional Sets
            ushort lengthIndex;     // Read position within the current set
            ushort bufferIndex;     // Start of the current set in data buffer
            ushort blockCount = AtiaPacket.GetUShort(ref offset, data);  // Number of blocks in packet
            if (blockCount >= 1)
            {
                // Call Activity Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);

                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 2)
            {
                // Call Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);

                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The conventional call set differs from the Flex one. The byte after the call
                    // type is stored as CallStatus, there is no controlling-zone flag or voice
                    // logging byte, and the set ends with the sourcing device type and one
                    // unstored byte.
                    apacket.Timestamp = AtiaPacket.GetDateTime(ref lengthIndex, data);
                    apacket.CallNumber.UniversalCallNumber = AtiaPacket.GetUInt(ref lengthIndex, data);
                    apacket.CallNumber.SequenceNumber = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.CallNumber.EventNumber = AtiaPacket.GetShort(ref lengthIndex, data);

                    apacket.CallType = (CallType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.CallStatus = (CallStatus)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.RadioTypeQualifier = (RadioTypeQualifier)AtiaPacket.GetUInt(ref lengthIndex, data);

                    apacket.Sourcing.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.Sourcing.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);

                    apacket.LocalZone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.CallNumber.ControllingZone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.AudioAssociationId = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PrimaryMulticastIpAddress = AtiaPacket.GetIPAddress(ref lengthIndex, data);
                    apacket.SecondaryMulticastIpAddress = AtiaPacket.GetIPAddress(ref lengthIndex, data);
                    apacket.SourceDeviceType = (DeviceType)AtiaPacket.GetByte(ref lengthIndex, data);
                    AtiaPacket.GetByte(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 3)
            {
                // Radio Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The conventional radio set holds only the requester. It has no affiliated
                    // group id but ends with a four-byte universal resource id.
                    apacket.PrimaryRadio.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PrimaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.Device = (DeviceType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.Location.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.Location.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)AtiaPacket.GetByte(ref lengthIndex, data);
                    apacket.PrimaryRadio.AllowMultipleTalkgroupAffiliation = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    apacket.PrimaryRadio.UniversalResourceId = AtiaPacket.GetInt(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 4)
            {
                // Radio Set (Direct Group for Outbound)
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // The direct group id is stored as the requester's affiliated group and also
                    // copied into SecondaryRadio's operating id, so the target fields in AddFields
                    // show the group.
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.SecondaryRadio.OperatingId.Id = apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id;
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 5)
            {
                // Secure Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // Only the requester and its group have security ids here. From 1.90 a
                    // two-byte common key reference id follows.
                    apacket.PrimaryRadio.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 90))
                    {
                        apacket.CommonKeyReferenceId = AtiaPacket.GetUShort(ref lengthIndex, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 6)
            {
                // Alias Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // This alias set has three elements: requester, group and patching console.
                    // The group alias is also copied to SecondaryRadio, matching the id copy in
                    // the direct group set.
                    AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort aliasIndex;

                    if (elementCount >= 1)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PrimaryRadio.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }

                    if (elementCount >= 2)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                            apacket.SecondaryRadio.OperatingId.Alias = apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias;
                        }
                    }

                    if (elementCount >= 3)
                    {
                        aliasIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (aliasIndex > 0)
                        {
                            aliasIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref aliasIndex, data);
                            apacket.PatchingConsole.OperatingId.Alias = AtiaPacket.GetString(ref aliasIndex, data, elementLength);
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 7)
            {
                // Conventional RF Channel Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // Both forms of the channel set take six bytes before the zone. From 1.51 a
                    // four-byte value is skipped and a two-byte channel group id read; before that
                    // a four-byte WACN and a two-byte system id are read.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        AtiaPacket.GetInt(ref lengthIndex, data);
                        apacket.ConventionalChannel.ChannelGroup.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    }
                    else
                    {
                        apacket.ConventionalChannel.Wacn.Id = AtiaPacket.GetUInt(ref lengthIndex, data);
                        apacket.ConventionalChannel.Lacn.Id = AtiaPacket.GetUShort(ref lengthIndex, data);
                    }

                    // The rest of the channel set is shared by both versions: zone, site,
                    // universal resource id, channel position, monitor state, then frequency,
                    // privacy line code and station control command as two-byte values.
                    apacket.ConventionalChannel.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.ConventionalChannel.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.ConventionalChannel.UniversalResourceId = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.ConventionalChannel.Channel.Position = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.MonitorState = AtiaPacket.GetSByte(ref lengthIndex, data);
                    apacket.FrequencyId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PrivacyLineCode = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.StationControlCommand = AtiaPacket.GetShort(ref lengthIndex, data);
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 8)
            {
                // Site Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // This site set fills the console site lists. From 1.20 it also reads
                    // associated sites as a fifth element.
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort consoleSiteIndex;

                    if (elementCount >= 1)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleRequestedSites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 2)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleBusySites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 3)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleIncapableSites, data, elementLength, 1, true);
                        }
                    }

                    if (elementCount >= 4)
                    {
                        consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (consoleSiteIndex > 0)
                        {
                            consoleSiteIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                            // As in the Flex console site set, call counts are read as pairs.
                            AtiaPacket.FillSiteCallCountsFromPairs(ref consoleSiteIndex, apacket.ConsoleActiveSiteCallCounts, data, elementLength, true);
                        }
                    }

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 20))
                    {
                        if (elementCount >= 5)
                        {
                            consoleSiteIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                            if (consoleSiteIndex > 0)
                            {
                                consoleSiteIndex += bufferIndex;
                                elementLength = AtiaPacket.GetUShort(ref consoleSiteIndex, data);
                                AtiaPacket.GetSiteBitmap(ref consoleSiteIndex, apacket.ConsoleAssociatedSites, data, elementLength, 1, true);
                            }
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 9)
            {
                // Zone Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;

                    // The zone set has two elements, requested and unreachable zones. Each is a
                    // length-prefixed bitmap at a position relative to the set start.
                    ushort elementCount = AtiaPacket.GetUShort(ref lengthIndex, data);
                    ushort zoneIndex;

                    if (elementCount >= 1)
                    {
                        zoneIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (zoneIndex > 0)
                        {
                            zoneIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref zoneIndex, data);
                            // GetZoneBitmap receives the element's own length and 1 as its final
                            // argument.
                            AtiaPacket.GetZoneBitmap(ref zoneIndex, apacket.RequestedZones, data, elementLength, 1);
                        }
                    }

                    if (elementCount >= 2)
                    {
                        zoneIndex = AtiaPacket.GetUShort(ref lengthIndex, data);
                        if (zoneIndex > 0)
                        {
                            zoneIndex += bufferIndex;
                            elementLength = AtiaPacket.GetUShort(ref zoneIndex, data);
                            AtiaPacket.GetZoneBitmap(ref zoneIndex, apacket.UnreachableZones, data, elementLength, 1);
                        }
                    }
                }
            }
            else
            {
                return apacket;
            }

            if (blockCount >= 10)
            {
                // Additional Element Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (lengthIndex > 0)
                {
                    lengthIndex += extensionSize;
                    bufferIndex = lengthIndex;
                    // The patching console layout matches the Flex additional element set, but
                    // from 1.51 it ends with a four-byte universal resource id instead of the
                    // 1.100 fixed id.
                    apacket.PatchingConsole.OperatingId.Id = AtiaPacket.GetInt(ref lengthIndex, data);
                    apacket.PatchingConsole.Location.Zone.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchingConsole.Location.Site.Id = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchingConsole.OperatingId.SecurityId = AtiaPacket.GetShort(ref lengthIndex, data);
                    apacket.PatchedAudioEmergencyStatus = AtiaPacket.GetByte(ref lengthIndex, data) == 1;
                    AtiaPacket.GetByte(ref lengthIndex, data);

                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
                    {
                        // AddFields shows this universal resource id for the same versions from
                        // which it is read here.
                        apacket.PatchingConsole.UniversalResourceId = AtiaPacket.GetInt(ref lengthIndex, data);
                    }
                }
            }
            else
            {
                return apacket;
            }

            // The station control command set exists only from 1.51. Its table entry is read
            // before the set count is compared with 11. If fewer sets were declared, that value is
            // not used and the packet is returned as it stands.
            if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51))
            {
                // Station Control Command Set
                lengthIndex = AtiaPacket.GetUShort(ref offset, data);
                if (blockCount >= 11)
                {
                    if (lengthIndex > 0)
                    {
                        lengthIndex += extensionSize;
                        // This set has no element table. A two-byte length comes first and the
                        // command list is read straight after it, with no bufferIndex base.
                        elementLength = AtiaPacket.GetUShort(ref lengthIndex, data);

                        // An array of stations commands, each one is 4 bytes:
                        // SiteId
                        // ZoneId
                        // StationControlCommand
                        AtiaPacket.FillStationControlCommandList(ref lengthIndex, apacket.StationControlCommands, data, elementLength);
                    }
                }
                else
                {
                    return apacket;
                }
            }

            // Reached for versions below 1.51, or after the station control set has been read.
            return apacket;
        }
    }
}

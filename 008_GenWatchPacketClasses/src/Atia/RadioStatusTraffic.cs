/*
 * Decodes one ATIA radio status traffic record from raw bytes and turns it into a single GenWatch3
 * data packet made of named text fields. CreatePacket picks one of three parsers from the header's
 * command type flags. The first reads a fixed 180-byte layout. The second reads a Flex layout of
 * sub-blocks located through a table of offsets. The third reads a conventional Flex layout whose
 * small wire opcodes are first mapped onto the shared opcode enum. Each parser fills the public
 * fields and the nested Radio objects. ToGenWatch3DataPacket later reads them back: it writes
 * shared requester, target, zone, console and site fields, then a switch on Opcode adds
 * opcode-specific fields inline or through the AddIds helpers. Several version gates appear on
 * both sides, such as 1.80 for additional IDs and 1.100 for fixed IDs, so for those fields the
 * parser and the output agree on which protocol versions carry them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using GenWatchTools;

namespace GenWatchPacketClasses.Atia {
    /// <summary>
    /// Every field is public and is written directly by the static parsers further down. A parser
    /// starts from a new instance that carries only the packet header, so any field its layout does
    /// not supply keeps its initializer or type default. ToGenWatch3DataPacket writes many of those
    /// defaults out unconditionally. For example, a packet from the conventional parser shows a
    /// Patch Group Number of 0, because that parser never reads one.
    /// </summary>
    public class RadioStatusTraffic : AtiaPacket {
        /// <summary>
        /// Created eagerly, like the other radio and list members down to StationControlCommands,
        /// because the parsers assign straight into nested members such as
        /// PrimaryRadio.OperatingId.Id and PrimaryRadio.Location.Site.Id without creating any
        /// object first. PrimaryRadio is the requester in the shared output fields. Depending on
        /// the opcode, the switch shows it either as the unit ID or as the talkgroup.
        /// </summary>
        public Radio PrimaryRadio = new Radio();
        /// <summary>
        /// Second party of the record. The shared output labels it with the Secondary ID and
        /// Targets keys. The opcode switch shows it as a talkgroup, a target unit, a supergroup or
        /// a reported system ID, depending on the opcode. Only the two Flex parsers set its Device,
        /// and AddIds reads that Device to decide whether the secondary is shown as a radio.
        /// </summary>
        public Radio SecondaryRadio = new Radio();
        /// <summary>
        /// Filled only by the Flex parser, from block 10 through GetUserGroupBitmap. In the fixed
        /// and conventional layouts it stays as constructed, yet the output still writes its
        /// ToString text under User Groups.
        /// </summary>
        public UserGroupList UserGroups = new UserGroupList();
        /// <summary>
        /// The fixed layout fills this from two eight-byte bitmaps, and the Flex parser fills it
        /// from the first item of block 8. The conventional parser leaves it as constructed.
        /// </summary>
        public SiteList SitesInStatus = new SiteList();
        /// <summary>
        /// Only the Flex parser fills this, from the second item of block 8. The output writes it
        /// only for protocol version 1.110 or later.
        /// </summary>
        public SiteList SitesRequested = new SiteList();
        /// <summary>
        /// Filled from block 9 by the Flex parser and from block 8 by the conventional parser. Both
        /// pass an extra true argument to GetSiteBitmap that the other site lists do not get.
        /// </summary>
        public SiteList ConsoleSitesInStatus = new SiteList();
        /// <summary>
        /// Groups the universal call number, the controlling zone and the controlled flag. The
        /// fixed and Flex parsers set the zone and the number, only the Flex parser sets the flag,
        /// and the conventional parser sets only the controlling zone.
        /// </summary>
        public CallId CallNumber = new CallId();
        /// <summary>
        /// Filled only by the conventional parser's block 9, and only when the version is 1.51 or
        /// later. It is written out only for packets whose command type is both Flex and
        /// Conventional.
        /// </summary>
        public StationControlCommandList StationControlCommands = new StationControlCommandList();

        /// <summary>
        /// Selects the branch of the switch in ToGenWatch3DataPacket. The fixed and Flex parsers
        /// cast the raw opcode straight to the enum, so a number without a named member lands in
        /// the default case. The conventional parser instead maps codes 1 to 27 through a table and
        /// rejects any other code.
        /// </summary>
        public RadioStatusTrafficOpcode Opcode;
        /// <summary>
        /// Read only by the Flex parser, as a signed byte from block 2; every other layout leaves
        /// it at 0.
        /// </summary>
        public sbyte PatchGroupNumber;
        /// <summary>
        /// Read as a four-byte unsigned value and cast to the enum by all three parsers; the output
        /// shows it only through ToString.
        /// </summary>
        public RadioTypeQualifier RadioTypeQualifier;
        public GenericReason GenericReason;
        public RejectReason RejectReason;
        /// <summary>
        /// Signed, so -1 can occur. For non-Flex packets, the Status case treats -1 as a signal to
        /// show UserStatusNumber instead, while the Message case writes this value as it stands.
        /// Only the fixed layout reads it, from byte 54.
        /// </summary>
        public sbyte StatusMessagePriorityNumber;
        public CallType CallType;
        /// <summary>
        /// Becomes the low byte of FlexRadioStatusTrafficStatusNumber. It is read at byte 76 in the
        /// fixed layout and as the second byte of Flex block 3.
        /// </summary>
        public byte UnitStatusNumber;
        /// <summary>
        /// Shifted into bits 8 to 15 of FlexRadioStatusTrafficStatusNumber when it is neither 0 nor
        /// 255. It is read at byte 77 in the fixed layout and as the first byte of Flex block 3.
        /// </summary>
        public byte UserStatusNumber;
        /// <summary>
        /// This field, EmergencyAlarmAckSource and the two status sets below come only from Flex
        /// block 3. The other layouts leave them at their defaults, and the output still writes
        /// them.
        /// </summary>
        public AckSourceDevice StatusMessageAckSource;
        public AckSourceDevice EmergencyAlarmAckSource;
        public short PrimaryStatusSet;
        public short SecondaryStatusSet;
        /// <summary>
        /// True only when the source byte is exactly 1, so any other value, 255 included, reads as
        /// false. Only the fixed layout sets it, from byte 78.
        /// </summary>
        public bool ShouldRcmAckStatusMessage;
        /// <summary>
        /// RequestingZone is set by every parser. SecondaryZone is set only by the fixed and Flex
        /// parsers, so conventional packets show its default.
        /// </summary>
        public Zone RequestingZone;
        public Zone SecondaryZone;
        /// <summary>
        /// Compared with the primary radio's zone to decide the Interzone flag. Every parser sets
        /// it: byte 71 in the fixed layout, and block 2 in both Flex layouts.
        /// </summary>
        public Zone LocalZone;
        /// <summary>
        /// Aeb, Tline and Slot are read as signed bytes by the fixed and Flex parsers. The
        /// conventional parser does not set them.
        /// </summary>
        public Mgeg Console;
        /// <summary>
        /// A single command number from conventional block 2, kept separate from the
        /// StationControlCommands list that conventional block 9 fills.
        /// </summary>
        public short StationControlCommand;
        /// <summary>
        /// Both channels come from conventional block 3. From version 1.51 a channel is identified
        /// by channel group; before that it is identified by WACN and system ID, and the output
        /// uses the same split. The inactive channel is read only from version 1.32.
        /// </summary>
        public ConventionalChannel ConventionalChannel;
        public ConventionalChannel InactiveConventionalChannel;
        /// <summary>
        /// Read only by the conventional parser, from block 6 at version 1.90 or later. It is
        /// written out for any Flex packet at 1.90 or later, so a non-conventional Flex packet
        /// shows the UInt16 default of 0.
        /// </summary>
        public UInt16 CommonKeyReferenceId;
        /// <summary>
        /// AlertNumber, SiteAlertReason and this flag come only from Flex block 11. The parser
        /// reads that block for any version, but the output writes these three only at version
        /// 1.110 or later. The flag is true only when its byte is exactly 1.
        /// </summary>
        public bool ForceAllAvailableSitesFlag;
        public byte AlertNumber;
        public SiteAlertReason SiteAlertReason;

        /// <summary>
        /// Parameterless so that CreatePacket can attach the header through an object initializer;
        /// all other state comes from the field initializers above.
        /// </summary>
        public RadioStatusTraffic() { }
        /// <summary>
        /// Combines the two P25 status bytes into one number for Flex status output. The user
        /// status goes into bits 8 to 15 and the unit status into bits 0 to 7.
        /// </summary>
        public int FlexRadioStatusTrafficStatusNumber {
            get {
                int statusNumber = 0;

                // Convert.ToInt32 widens the byte to an int, so the shift below cannot overflow.
                // The largest possible result is 254 << 8 | 255 = 65279, because a user status of
                // 255 is excluded.
                int userStatus = Convert.ToInt32(UserStatusNumber);
                // A user status of 0 or 255 is left out, leaving only the unit status. Example:
                // user 3 and unit 5 give 3 << 8 = 768, then 768 | 5 = 773. User 255 and unit 5
                // give 5.
                if (userStatus > 0 && userStatus != Byte.MaxValue) {
                    statusNumber = userStatus << 8; //put status at higher order bits for flex
                }
                statusNumber |= UnitStatusNumber;
                return statusNumber;
            }
        }

        /// <summary>
        /// Enum.ToString gives the member name, or the number as text when the value has no named
        /// member. Both can happen here because two of the parsers cast raw opcodes straight to the
        /// enum.
        /// </summary>
        public override string OpcodeToString() {
            return Opcode.ToString();
        }

        /// <summary>
        /// Converts this ATIA packet into GenWatch3 data packets
        /// </summary>
        public override List<GenWatch3DataPacket> ToGenWatch3DataPacket() {
            // Builds one packet in three stages. First come the fields every opcode shares. Then
            // come the fields gated on command type and protocol version. Finally a switch on
            // Opcode sets Word Count and Packet Type, adds the identity fields that opcode needs,
            // and for some opcodes removes site entries written in the first stage. Because the
            // shared stage runs first, a case can take back the keys it set.
            GenWatch3DataPacket packet = NewGenWatch3DataPacket();
            // Site ID goes into settings, and everything else goes into fields. The cases that
            // call settings.Remove("Site ID") and fields.Remove("Source Site ID") undo the site
            // entries made just below.
            NameValueCollection fields = packet.Decoder.Fields, settings = packet.Decoder.Settings;
            RawDataDecoder.SetField(fields, "ATIA Packet Type",
                                    "Radio Status Traffic", true);
            RawDataDecoder.SetField(fields, "Block Opcode", Opcode.ToString(), true);
            // Starts as "0". The IndividualRoamedZones and ProceedingAckSent cases write the same
            // value again.
            RawDataDecoder.SetField(fields, "Second Word", "0", true);

            // A site ID of -1 is handled as absent. The Flex parser turns a raw 255 into -1. In
            // that case only the Site ID setting is written, as "-1", with no Source Site ID field
            // and no Interzone check.
            if (PrimaryRadio.Location.Site.Id != -1) {
                RawDataDecoder.SetField(settings, "Site ID",
                                        PrimaryRadio.Location.Site.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Source Site ID",
                                        PrimaryRadio.Location.Site.Id.ToString(), true);
                // Interzone is flagged only for a positive zone that differs from the local zone.
                // Example: radio zone 2 with local zone 1 writes "1". Zone 0, or a zone equal to
                // the local zone, writes nothing, so the key stays absent rather than "0".
                if (PrimaryRadio.Location.Zone.Id > 0 && PrimaryRadio.Location.Zone.Id != LocalZone.Id) {
                    RawDataDecoder.SetField(fields, "Interzone", "1", true);
                }
            } else {
                // Reached only when the site ID is -1, so the setting holds the text "-1".
                RawDataDecoder.SetField(settings, "Site ID",
                                        PrimaryRadio.Location.Site.Id.ToString(), true);
            }

            //primary ids
            RawDataDecoder.SetField(fields, "Requesters Unit ID", PrimaryRadio.GetIdString(), true);
            // The display ID and the IsForeign marker are written only for foreign radios. For a
            // local radio these keys are absent rather than set to "0", and the same pattern holds
            // for every foreign check below.
            if (PrimaryRadio.IsForeign) {
                RawDataDecoder.SetField(fields, "Requesters Display ID",
                                        PrimaryRadio.GetForeignDisplayId(), true);
                RawDataDecoder.SetField(fields, "IsForeign Requesters Unit ID", "1", true);
            }
            // The requester alias is written whatever the requester ID is, unlike the group alias
            // below, which depends on a positive group ID.
            RawDataDecoder.SetField(fields, "Requesters Unit ID Alias", PrimaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(fields, "Requesters Unit Security ID",
                                    PrimaryRadio.OperatingId.SecurityId.ToString(), true);
            RawDataDecoder.SetField(fields, "Requesters Affiliated Zone",
                                    PrimaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Requesters Affiliated Site",
                                    PrimaryRadio.Location.Site.Id.ToString(), true);
            // AffiliationType and Protocol are indexed by a bool. The fixed-layout parser stores
            // into [false] and both Flex parsers store into [true], so indexing by
            // CommandType.Flex reads the slot that this packet's parser filled.
            RawDataDecoder.SetField(fields, "Requesters Affiliation Type",
                                    PrimaryRadio.AffiliationType[CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(fields, "Requesters Protocol Type",
                                    PrimaryRadio.Protocol[CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(fields, "Requesters Device Type",
                                    PrimaryRadio.Device.ToString(), true);
            RawDataDecoder.SetField(fields, "Requesters Affiliated Group ID",
                                    PrimaryRadio.AffiliatedGroup.GetIdString(), true);
            // The group alias is shown only for a positive group ID. A group ID of 0 or below
            // yields an empty alias even if an alias string was parsed for it.
            if (PrimaryRadio.AffiliatedGroup.OperatingId.Id > 0) {
                RawDataDecoder.SetField(fields, "Requesters Affiliated Group Alias",
                                        PrimaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            } else {
                RawDataDecoder.SetField(fields, "Requesters Affiliated Group Alias",
                                        String.Empty, true);
            }
            RawDataDecoder.SetField(fields, "Requesters Affiliated Group Security ID",
                                    PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);

            // Additional IDs exist only in Flex packets from version 1.80, the same gate the Flex
            // parser uses when reading them, and only a positive ID is shown. Example: version
            // 1.79, or an ID of 0, writes none of these keys.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 80)) &&
                PrimaryRadio.AdditionalId.Id > 0) {
                // IsConsole is tested before the device type, so a console entry gets the control
                // room head labels even if its Device is Radio. Any device other than Radio falls
                // to the generic Additional ID labels.
                if (PrimaryRadio.IsConsole) {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Control Room Head ID",
                                            PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Control Room Head ID Alias",
                                            PrimaryRadio.AdditionalId.Alias.ToString(), true);
                } else if (PrimaryRadio.Device == DeviceType.Radio) {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Permanent ID",
                                            PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Permanent ID Alias",
                                            PrimaryRadio.AdditionalId.Alias.ToString(), true);
                } else {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Additional ID",
                                            PrimaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Requesters Additional ID Alias",
                                            PrimaryRadio.AdditionalId.Alias.ToString(), true);
                }
            }

            // Fixed IDs are written for Flex packets from version 1.100, matching the parser's
            // gate. The WACN and system parts are formatted as uppercase hexadecimal with "X", and
            // the unit and group parts as decimal. For example, a system part of 4660 appears as
            // "1234".
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100))) {
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Fixed WACN ID",
                                        PrimaryRadio.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Fixed System ID",
                                        PrimaryRadio.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Fixed Unit ID",
                                        PrimaryRadio.FixedId.Id.ToString(), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Group Fixed WACN ID",
                                        PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Group Fixed System ID",
                                        PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Requesters Group Fixed ID",
                                        PrimaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            //secondary ids
            if ((versionmajor > 1 || (versionmajor == 1 && versionminor >= 80)) && CommandType.Flex && CommandType.Conventional) {
                // Computed before the range check, but used only when the ID is above the
                // threshold. Example: an ID of 16707589 gives 5, shown as "5". An ID of exactly
                // 16707584 fails the strict test below and keeps its full value through
                // GetIdString.
                int id = SecondaryRadio.OperatingId.Id - 16707584;
                if (SecondaryRadio.OperatingId.Id > 16707584) {
                    // A foreign secondary above the threshold skips the offset: its full ID goes
                    // out through GetIdString, together with its display ID and marker.
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Secondary ID",
                                                SecondaryRadio.GetIdString(), true);
                        RawDataDecoder.SetField(fields, "Secondary Display ID",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Secondary ID", "1", true);
                    } else {
                        // String.Format("{0}", id) writes the plain decimal of the reduced value.
                        // No display ID or foreign marker is written in this branch.
                        RawDataDecoder.SetField(fields, "Secondary ID",
                                                String.Format("{0}", id), true);
                    }
                } else {
                    // At or below the threshold, the ID goes out unchanged, and the foreign keys
                    // follow the usual pattern.
                    RawDataDecoder.SetField(fields, "Secondary ID",
                                            SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Secondary Display ID",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Secondary ID", "1", true);
                    }
                }
            } else {
                // Packets that are not conventional Flex, or are older than 1.80, write the
                // secondary the same way as the branch just above.
                RawDataDecoder.SetField(fields, "Secondary ID",
                                        SecondaryRadio.GetIdString(), true);
                if (SecondaryRadio.IsForeign) {
                    RawDataDecoder.SetField(fields, "Secondary Display ID",
                                            SecondaryRadio.GetForeignDisplayId(), true);
                    RawDataDecoder.SetField(fields, "IsForeign Secondary ID", "1", true);
                }
            }
            // The secondary alias is written as it stands, while the target's group alias below is
            // blanked for non-positive group IDs.
            RawDataDecoder.SetField(fields, "Secondary ID Alias", SecondaryRadio.OperatingId.Alias, true);
            RawDataDecoder.SetField(fields, "Secondary Security ID",
                                    SecondaryRadio.OperatingId.SecurityId.ToString(), true);
            // The Targets keys from here describe SecondaryRadio, mirroring the Requesters block
            // written for PrimaryRadio.
            RawDataDecoder.SetField(fields, "Targets Affiliated Zone",
                                    SecondaryRadio.Location.Zone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Targets Affiliated Site",
                                    SecondaryRadio.Location.Site.Id.ToString(), true);
            // The same bool-indexed slot rule applies as for the requester, so the value read is
            // the one the packet's own parser stored.
            RawDataDecoder.SetField(fields, "Targets Affiliation Type",
                                    SecondaryRadio.AffiliationType[CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(fields, "Targets Protocol Type",
                                    SecondaryRadio.Protocol[CommandType.Flex].ToString(), true);
            RawDataDecoder.SetField(fields, "Targets Device Type",
                                    SecondaryRadio.Device.ToString(), true);
            // Despite the shorter key names, Targets Affiliated ID and Targets Affiliated Security
            // ID carry the secondary's affiliated group values.
            RawDataDecoder.SetField(fields, "Targets Affiliated ID",
                                    SecondaryRadio.AffiliatedGroup.GetIdString(), true);
            // The same positive-ID rule as for the requester's group alias decides whether the
            // parsed alias or an empty string is written.
            if (SecondaryRadio.AffiliatedGroup.OperatingId.Id > 0) {
                RawDataDecoder.SetField(fields, "Targets Affiliated Group Alias",
                                        SecondaryRadio.AffiliatedGroup.OperatingId.Alias, true);
            } else {
                RawDataDecoder.SetField(fields, "Targets Affiliated Group Alias",
                                        String.Empty, true);
            }
            RawDataDecoder.SetField(fields, "Targets Affiliated Security ID",
                                    SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId.ToString(), true);

            // The same gate and label choice as for the requester's additional ID, applied to
            // SecondaryRadio under Targets keys.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 80)) &&
                SecondaryRadio.AdditionalId.Id > 0) {
                if (SecondaryRadio.IsConsole) {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Control Room Head ID",
                                            SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Control Room Head ID Alias",
                                            SecondaryRadio.AdditionalId.Alias.ToString(), true);
                } else if (SecondaryRadio.Device == DeviceType.Radio) {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Permanent ID",
                                            SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Permanent ID Alias",
                                            SecondaryRadio.AdditionalId.Alias.ToString(), true);
                } else {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Additional ID",
                                            SecondaryRadio.AdditionalId.Id.ToString(), true);
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Additional ID Alias",
                                            SecondaryRadio.AdditionalId.Alias.ToString(), true);
                }
            }

            // Mirrors the requester's fixed IDs, except that the label for the secondary's own
            // fixed ID depends on its device type.
            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100))) {
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Targets Fixed WACN ID",
                                        SecondaryRadio.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Targets Fixed System ID",
                                        SecondaryRadio.FixedId.Lacn.Id.ToString("X"), true);
                // A Device value of 0 labels the fixed ID as a group ID, and any other value
                // labels it as a unit ID. AddIds uses the same Device 0 test on the primary radio.
                if (SecondaryRadio.Device == 0) {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Fixed Group ID",
                                            SecondaryRadio.FixedId.Id.ToString(), true);
                } else {
                    RawDataDecoder.SetField(packet.Decoder.Fields,
                                            "Targets Fixed Unit ID",
                                            SecondaryRadio.FixedId.Id.ToString(), true);
                }
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Targets Group Fixed WACN ID",
                                        SecondaryRadio.AffiliatedGroup.FixedId.Wacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Targets Group Fixed System ID",
                                        SecondaryRadio.AffiliatedGroup.FixedId.Lacn.Id.ToString("X"), true);
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Targets Group Fixed ID",
                                        SecondaryRadio.AffiliatedGroup.FixedId.Id.ToString(), true);
            }

            // Apart from the version-gated Sites Requested, the fields from here through Station
            // Control Command are written for every packet. Where this packet's parser did not
            // fill a value, its type default is written.
            RawDataDecoder.SetField(fields, "Patch Group Number",
                                    PatchGroupNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "User Groups",
                                    UserGroups.ToString(), true);
            RawDataDecoder.SetField(fields, "Radio Type Qualifier",
                                    RadioTypeQualifier.ToString(), true);
            RawDataDecoder.SetField(fields, "Generic Reason",
                                    GenericReason.ToString(), true);
            RawDataDecoder.SetField(fields, "Reject Reason",
                                    RejectReason.ToString(), true);
            // The sbyte prints with its sign, so a value of -1 appears as "-1".
            RawDataDecoder.SetField(fields, "Status/Message/Priority Number",
                                    StatusMessagePriorityNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "Call Type",
                                    CallType.ToString(), true);
            // Both status bytes are written here as separate raw numbers; for Flex packets, the
            // Status case later combines them.
            RawDataDecoder.SetField(fields, "APCO P25 Unit Status Number",
                                    UnitStatusNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "APCO P25 User Status Number",
                                    UserStatusNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "RCM Status/Message Ack Source",
                                    StatusMessageAckSource.ToString(), true);
            RawDataDecoder.SetField(fields, "RCM Emergency Alarm Ack Source",
                                    EmergencyAlarmAckSource.ToString(), true);
            RawDataDecoder.SetField(fields, "Primary Status Set",
                                    PrimaryStatusSet.ToString(), true);
            RawDataDecoder.SetField(fields, "Secondary Status Set",
                                    SecondaryStatusSet.ToString(), true);
            // Flags are written as "1" or "0", like the other boolean keys further on.
            RawDataDecoder.SetField(fields, "RCM Status/Message Ack",
                                    ShouldRcmAckStatusMessage ? "1" : "0", true);
            RawDataDecoder.SetField(fields, "Sites In Status",
                                    SitesInStatus.ToString(), true);
            // Gated at version 1.110. The minor number is compared as a whole number, so 1.100 is
            // excluded (100 < 110), while 1.110 and 2.0 are included.
            if (versionmajor > 1 || (versionmajor == 1 && versionminor >= 110)) {
                RawDataDecoder.SetField(fields, "Sites Requested",
                                        SitesRequested.ToString(), true);
            }
            RawDataDecoder.SetField(fields, "Console Sites In Status",
                                    ConsoleSitesInStatus.ToString(), true);
            RawDataDecoder.SetField(fields, "Requesting Zone ID",
                                    RequestingZone.Id.ToString(), true);
            // The controlled flag is set only by the Flex parser, so fixed and conventional
            // packets write "0" here unless the CallId object holds a different default.
            RawDataDecoder.SetField(fields, "Predeterminied Controlling Zone Controlled",
                                    CallNumber.ControllingZoneControlled ? "1" : "0", true);
            RawDataDecoder.SetField(fields, "Controlling Zone ID",
                                    CallNumber.ControllingZone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Secondary Zone ID",
                                    SecondaryZone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Local Zone ID",
                                    LocalZone.Id.ToString(), true);
            RawDataDecoder.SetField(fields, "Universal Call Number", CallNumber.UniversalCallNumber.ToString(), true);
            RawDataDecoder.SetField(fields, "Console AEB Number",
                                    Console.Aeb.ToString(), true);
            RawDataDecoder.SetField(fields, "Console TLine Number",
                                    Console.Tline.ToString(), true);
            RawDataDecoder.SetField(fields, "Console Slot Number",
                                    Console.Slot.ToString(), true);
            RawDataDecoder.SetField(fields, "Station Control Command",
                                    StationControlCommand.ToString(), true);
            // The alert fields share the 1.110 gate with Sites Requested, although the Flex parser
            // reads block 11 for any version.
            if (versionmajor > 1 || (versionmajor == 1 && versionminor >= 110)) {
                RawDataDecoder.SetField(fields, "Alert Number",
                                        AlertNumber.ToString(), true);
                RawDataDecoder.SetField(fields, "Site Alert Reason",
                                        SiteAlertReason.ToString(), true);
                RawDataDecoder.SetField(fields, "Force All Available Sites Flag",
                                        this.ForceAllAvailableSitesFlag ? "1" : "0", true);
            }

            // Conventional-only channel fields. From version 1.51 each channel is identified by
            // its channel group. Before that it is identified by WACN and system ID in
            // hexadecimal. This is the same split the conventional parser uses when reading block
            // 3.
            if (CommandType.Flex && CommandType.Conventional) {
                RawDataDecoder.SetField(fields, "Station Control Commands",
                                        StationControlCommands.ToString(), true);
                if (versionmajor > 1 || (versionmajor == 1 && versionminor >= 51)) {
                    RawDataDecoder.SetField(fields, "Conventional RF Channel Group ID",
                                            this.ConventionalChannel.ChannelGroup.Id.ToString(), true);
                } else {
                    RawDataDecoder.SetField(fields, "Conventional RF Channel WACN ID",
                                            this.ConventionalChannel.Wacn.Id.ToString("X"), true);
                    RawDataDecoder.SetField(fields, "Conventional RF Channel System ID",
                                            this.ConventionalChannel.Lacn.Id.ToString("X"), true);
                }
                // Zone, site, URID and channel number are written for both versions, since the
                // parser reads them after either identification branch.
                RawDataDecoder.SetField(fields, "Conventional RF Channel Zone ID",
                                        this.ConventionalChannel.Zone.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Conventional RF Site ID",
                                        this.ConventionalChannel.Site.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Conventional RF URID",
                                        this.ConventionalChannel.UniversalResourceId.ToString(), true);
                RawDataDecoder.SetField(fields, "Conventional RF Channel Number",
                                        this.ConventionalChannel.Channel.Position.ToString(), true);

                // The inactive channel follows the same 1.51 split. For versions before 1.32 the
                // parser does not read it, so these keys carry whatever the channel object held
                // after construction.
                if (versionmajor > 1 || (versionmajor == 1 && versionminor >= 51)) {
                    RawDataDecoder.SetField(fields, "Inactive Conventional RF Channel Group ID",
                                            this.InactiveConventionalChannel.ChannelGroup.Id.ToString(), true);
                } else {
                    RawDataDecoder.SetField(fields, "Inactive Conventional RF Channel WACN ID",
                                            this.InactiveConventionalChannel.Wacn.Id.ToString("X"), true);
                    RawDataDecoder.SetField(fields, "Inactive Conventional RF Channel System ID",
                                            this.InactiveConventionalChannel.Lacn.Id.ToString("X"), true);
                }
                RawDataDecoder.SetField(fields, "Inactive Conventional RF Channel Zone ID",
                                        this.InactiveConventionalChannel.Zone.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Inactive Conventional RF Site ID",
                                        this.InactiveConventionalChannel.Site.Id.ToString(), true);
                RawDataDecoder.SetField(fields, "Inactive Conventional RF URID",
                                        this.InactiveConventionalChannel.UniversalResourceId.ToString(), true);
                RawDataDecoder.SetField(fields, "Inactive Conventional RF Channel Number",
                                        this.InactiveConventionalChannel.Channel.Position.ToString(), true);
            }

            if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 90))) {
                RawDataDecoder.SetField(packet.Decoder.Fields,
                                        "Common Key Reference Id",
                                        this.CommonKeyReferenceId.ToString(), true);
            }

            // Each case writes Word Count and Packet Type. The unit-and-talkgroup cases use AddIds
            // or an inline ID and Talkgroup block, with PrimaryRadio as the unit and
            // SecondaryRadio as the talkgroup. The group-only cases write PrimaryRadio as the
            // Talkgroup and usually drop the site entries. Any opcode not listed, including
            // undefined values, reaches the default case.
            switch (Opcode) {
                case RadioStatusTrafficOpcode.NoStatusTrafficType:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "No Status Traffic Type", true);
                    // AddIds without a flag decides from SecondaryRadio's device whether the
                    // second party is shown as a target unit or as a talkgroup.
                    AddIds(fields);
                    break;
                // Written inline rather than through AddIds. The primary ID and the secondary
                // talkgroup are written even when their IDs are 0, and only the talkgroup alias
                // depends on a positive ID. The same inline block recurs in several cases below.
                case RadioStatusTrafficOpcode.RegroupTalkgroupAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Dynamic Regroup", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias", String.Empty, true);
                    }
                    break;
                // Apart from Block Opcode, written earlier, this case produces the same keys and
                // values as RegroupTalkgroupAck. DynamicRegroupAck and CancelRegroupAck do the
                // same, so the four opcodes differ only in that key.
                case RadioStatusTrafficOpcode.RegroupMultigroupAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Dynamic Regroup", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias", String.Empty, true);
                    }
                    break;
                // After AddIds, the site setting and the Source Site ID written by the shared
                // stage are removed, so the packet carries no site key. Interzone and Requesters
                // Affiliated Site remain.
                case RadioStatusTrafficOpcode.RequestForAffiliation:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Console Request Radio To Affiliate", true);
                    AddIds(fields);
                    // NameValueCollection.Remove does nothing for a missing key. This matters when
                    // the primary site was -1 and Source Site ID was never written.
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // The four ack cases from here to UnlockSelectorAck differ only in their Extended
                // Function text. Each sets Ack before calling AddIds.
                case RadioStatusTrafficOpcode.InhibitAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Selective Inhibit", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.CancelInhibitAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Cancel Selective Inhibit", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.LockSelectorAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Selector Lock", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.UnlockSelectorAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Selector Unlock", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                // Emergency alarms set Emergency to "1" and use the inline unit-plus-talkgroup
                // block, so both IDs appear even when one is 0.
                case RadioStatusTrafficOpcode.EmergencyAlarm:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Emergency Alarm", true);
                    RawDataDecoder.SetField(fields, "Emergency", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias", String.Empty, true);
                    }
                    break;
                // The status value depends on the command type. Flex packets use the combined user
                // and unit number. Non-Flex packets use StatusMessagePriorityNumber, or
                // UserStatusNumber when that number is -1.
                case RadioStatusTrafficOpcode.Status:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Status", true);
                    // The first write uses UserStatusNumber alone for Flex packets. The chain
                    // below then writes the Status key again with the combined or fallback value.
                    RawDataDecoder.SetField(fields, "Status",
                                            CommandType.Flex
                                                ? UserStatusNumber.ToString()
                                                : StatusMessagePriorityNumber.ToString(), true);
                    // Example: a Flex packet with user status 3 and unit status 5 writes "773". A
                    // non-Flex packet with priority number -1 and user status 7 writes "7". A
                    // non-Flex packet with priority number 4 writes "4".
                    if (CommandType.Flex) {
                        RawDataDecoder.SetField(fields, "Status",
                                                FlexRadioStatusTrafficStatusNumber.ToString(),
                                                true);
                    } else if (StatusMessagePriorityNumber == -1) {
                        RawDataDecoder.SetField(fields, "Status",
                                                UserStatusNumber.ToString(), true);
                    } else {
                        RawDataDecoder.SetField(fields, "Status",
                                                StatusMessagePriorityNumber.ToString(), true);
                    }

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);

                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }

                    break;
                // Unlike Status, Message uses UserStatusNumber alone for Flex packets and has no
                // -1 fallback, so a non-Flex -1 is written as "-1".
                case RadioStatusTrafficOpcode.Message:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Message", true);
                    RawDataDecoder.SetField(fields, "Message",
                                            CommandType.Flex
                                                ? UserStatusNumber.ToString()
                                                : StatusMessagePriorityNumber.ToString(), true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);

                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                // An affiliation pairs the primary unit with the secondary as its talkgroup
                // through the inline block, not through AddIds.
                case RadioStatusTrafficOpcode.Affiliation:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Affiliation", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                // ChangeMe writes an Extended Function key under the Affiliation Function packet
                // type, rather than an Affiliation Function key.
                case RadioStatusTrafficOpcode.ChangeMe:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "ChangeMe Request", true);
                    AddIds(fields);
                    break;
                // Passing true forces the second party into the Target keys whatever its device
                // type. A call alert names the secondary as a target unit when its ID is positive,
                // otherwise it names the secondary's affiliated group when that ID is positive.
                case RadioStatusTrafficOpcode.CallAlert:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Call Alert", true);
                    AddIds(fields, true);
                    break;
                // Identical to CallAlert except for the Ack key, including the forced Target keys.
                case RadioStatusTrafficOpcode.CallAlertAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Call Alert", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields, true);
                    break;
                // Ack is written after AddIds here, and BusyOverrideReject writes Reject after
                // AddIds. Since AddIds writes neither key, the order does not change the result.
                case RadioStatusTrafficOpcode.BusyOverrideAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Busy Override", true);
                    AddIds(fields);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    break;
                // Private rings set Private to "1". The ack variant below adds Ack, and
                // AssignPriorityRing adds Priority Ring.
                case RadioStatusTrafficOpcode.PrivateCallRing:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Ring", true);
                    RawDataDecoder.SetField(fields, "Private", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.PrivateCallRingAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Ring", true);
                    RawDataDecoder.SetField(fields, "Private", "1", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                // In group regrouping, PrimaryRadio is the talkgroup and SecondaryRadio the
                // supergroup. The talkgroup alias follows the positive-ID rule, while the
                // supergroup alias is written as it stands.
                case RadioStatusTrafficOpcode.StartGroupRegrouping:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Dynamic Regrouping", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (PrimaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                PrimaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    RawDataDecoder.SetField(fields, "Supergroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Supergroup Display ID",
                            SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Supergroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Supergroup Alias", SecondaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Regrouping Type", "Group", true);

                    // The shared stage wrote both radios under requester and secondary unit keys.
                    // These removals leave them only under the talkgroup and supergroup keys.
                    // Other requester and target keys from the shared stage, such as affiliation,
                    // device and display IDs, remain.
                    fields.Remove("Requesters Unit ID");
                    fields.Remove("Requesters Unit ID Alias");
                    fields.Remove("Requesters Unit Security ID");
                    fields.Remove("Secondary ID");
                    fields.Remove("Secondary ID Alias");
                    fields.Remove("Secondary Security ID");
                    break;
                // Ends the regrouping with only the talkgroup. Unlike the start case, it removes
                // the site entries and keeps the requester unit keys.
                case RadioStatusTrafficOpcode.EndGroupRegrouping:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Patch Terminate", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Regrouping Type", "Group", true);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // A subscriber reject is the opcode that conventional code 1 maps to. The identity
                // keys depend on the reject reason below.
                case RadioStatusTrafficOpcode.RadioSubscriberReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Reject Reason",
                                            true);
                    // The reject reason appears twice: as its numeric code through the ushort
                    // cast, and as its enum text under Reason. Example: a reason whose value is 7
                    // gives Reject Code "7" and its member name under Reason.
                    RawDataDecoder.SetField(fields, "Reject Code",
                                            ((ushort)RejectReason).ToString(), true);
                    RawDataDecoder.SetField(fields, "Reason", RejectReason.ToString(), true);
                    // For a site access denial whose secondary ID is neither 0 nor -1, the
                    // secondary is shown as a Reported System ID beside the primary unit. Every
                    // other reason goes through AddIds.
                    if (RejectReason == RejectReason.SiteAccessDenial &&
                        SecondaryRadio.OperatingId.Id != 0 && SecondaryRadio.OperatingId.Id != -1) {
                        RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                        if (PrimaryRadio.IsForeign) {
                            RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                            RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                        }
                        RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                        RawDataDecoder.SetField(fields, "Reported System ID",
                                                SecondaryRadio.GetIdString(), true);
                    } else {
                        AddIds(fields);
                    }
                    break;
                // A group emergency announcement, with Group and Emergency both "1" and the inline
                // unit-plus-talkgroup block.
                case RadioStatusTrafficOpcode.EmergencyIndication:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Emergency Announcement", true);
                    RawDataDecoder.SetField(fields, "Group", "1", true);
                    RawDataDecoder.SetField(fields, "Emergency", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                // Deaffiliation uses the inline unit-and-talkgroup block, so both IDs are written
                // even when 0.
                case RadioStatusTrafficOpcode.Deaffiliation:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Deaffiliation",
                                            true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                // Incorrect-zone deaffiliation uses AddIds instead, which writes identity keys
                // only for positive IDs.
                case RadioStatusTrafficOpcode.IncorrectZoneDeaffiliation:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Incorrect Zone Deaffiliation", true);
                    AddIds(fields);
                    break;
                // The DI ring cases write Word Count "1", as do several one-word events further
                // down.
                case RadioStatusTrafficOpcode.StartDispatcherInterruptRing:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Start DI Ring", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.EndDispatcherInterruptRing:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "End DI Ring", true);
                    AddIds(fields);
                    break;
                // The three RM/RT cases share the Extended Function text per kind. The parameter
                // ack and the command ack set Ack, and the command nack sets Nack instead.
                case RadioStatusTrafficOpcode.RemoteTraceParamAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "RM/RT Parameters", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RemoteTraceAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "RM/RT Command", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RemoteTraceNack:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "RM/RT Command", true);
                    RawDataDecoder.SetField(fields, "Nack", "1", true);
                    AddIds(fields);
                    break;
                // Writes Second Word "0" again. The value does not change, since the shared stage
                // already set it.
                case RadioStatusTrafficOpcode.IndividualRoamedZones:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Second Word", "0", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Ind Roamed Zones", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.TrespassAckSent:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Trespass OSW Sent", true);
                    AddIds(fields);
                    break;
                // Like IndividualRoamedZones, this case rewrites Second Word "0" before adding the
                // IDs.
                case RadioStatusTrafficOpcode.ProceedingAckSent:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Second Word", "0", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Proceeding Ack Sent", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RingUpdate:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Ring Update", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.CancelCallAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Cancel Call Ack", true);
                    AddIds(fields);
                    break;
                // See RegroupTalkgroupAck: these keys and values match it apart from Block Opcode.
                case RadioStatusTrafficOpcode.DynamicRegroupAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Dynamic Regroup", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                case RadioStatusTrafficOpcode.CancelRegroupAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Dynamic Regroup", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    break;
                // RadioCheckAck keeps Word Count "1" despite being an Extended Function. It uses
                // AddIds, while the plain RadioCheck writes only the primary ID.
                case RadioStatusTrafficOpcode.RadioCheckAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Request Radio Affiliation", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RemoteTraceParamGrant:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Remote Trace Param Grant", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RemoteTraceFrequencyGrant:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "RM/RT Authorization", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.IntAutomaticRingAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Int Automatic Ring Ack", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.IntBusyRing:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Int Busy Ring", true);
                    AddIds(fields);
                    break;
                // Patch reservation start and end are reached from conventional codes 2 and 3, and
                // from Flex and fixed packets whose raw opcode matches.
                case RadioStatusTrafficOpcode.StartPatchReservation:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Start Patch Reservation", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.EndPatchReservation:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "End Patch Reservation", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.EmergencyKnockdown:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Emergency Knockdown", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RepeatDisable:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Repeat Disable", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RepeatEnable:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Repeat Enable", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.TacticalState:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Tactical State", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.NormalState:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Normal State", true);
                    AddIds(fields);
                    break;
                // Channel marker enable and disable correspond to conventional codes 5 and 6.
                case RadioStatusTrafficOpcode.EnableChannelMarker:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Enable Channel Marker", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.DisableChannelMarker:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Disable Channel Marker", true);
                    AddIds(fields);
                    break;
                // PermanentDisableAck shows only PrimaryRadio, under the Talkgroup keys, and keeps
                // the site entries.
                case RadioStatusTrafficOpcode.PermanentDisableAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Permanent Disable", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                                            PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    break;
                // Here the site entries are removed before AddIds, elsewhere after it. AddIds does
                // not touch them, so either order gives the same packet.
                case RadioStatusTrafficOpcode.AffiliationAllRadioRequest:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "All Radio Request Affiliation", true);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.DynamicFailsoftAssignAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Dynamic Failsoft Assign",
                                            true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.CancelDynamicFailsoftAssignAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Cancel Dynamic Failsoft Assign", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    break;
                // The gateway open, close and busy cases add IDs through AddIds and then drop the
                // site entries.
                case RadioStatusTrafficOpcode.GatewayOpen:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Gateway Open", true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GatewayClose:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Gateway Close",
                                            true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GatewayBusy:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields, "Extended Function",
                                            "Gateway Busy", true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.DynamicRequestDenied:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Dynamic Request Denied", true);
                    AddIds(fields);
                    break;
                // Both RF link test cases drop the site entries after AddIds, like the gateway
                // cases.
                case RadioStatusTrafficOpcode.RFLink1Test:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "RF Link Test 1", true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.RFLink2Test:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "RF Link Test 2", true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // For fast radio finder pages, the Data and OTAR cases put Low Priority or High
                // Priority in Type, while the AVL cases use Normal and Special.
                case RadioStatusTrafficOpcode.DataPageLow:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Data Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Type", "Low Priority", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.DataPageHigh:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Data Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "High Priority", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.OTARPageLow:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "OTAR Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "Low Priority", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.OTARPageHigh:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "OTAR Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "High Priority", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.AVLPageLow:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Automatic Vehicle Locator Fast Radio Finder Page",
                                            true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "Normal", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.AVLPageHigh:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Automatic Vehicle Locator Fast Radio Finder Page",
                                            true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "Special", true);
                    AddIds(fields);
                    break;
                // A busy fast radio finder page sets Busy and Fast Radio Finder Page to "1".
                // FRFGroupBusy below does the same for a talkgroup.
                case RadioStatusTrafficOpcode.FRFBusy:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Fast Radio Finder Page Busy", true);
                    RawDataDecoder.SetField(fields, "Busy", "1", true);
                    RawDataDecoder.SetField(fields, "Fast Radio Finder Page", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.BusyOverrideReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Busy Override", true);
                    AddIds(fields);
                    RawDataDecoder.SetField(fields, "Reject", "1", true);
                    break;
                case RadioStatusTrafficOpcode.RadioPriorityStatus:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Inquire Radio Priority",
                                            true);
                    AddIds(fields);
                    break;
                // Tactical is set to "1" for a radio here. GroupTactical below uses the same
                // Extended Function text for a talkgroup and drops the site entries.
                case RadioStatusTrafficOpcode.RadioTactical:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Normal/Tactical",
                                            true);
                    RawDataDecoder.SetField(fields, "Tactical", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RadioPriorityReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Priority Request Rejected", true);
                    AddIds(fields);
                    break;
                // A radio data end is a Channel Assignment packet with Radio Data and End both
                // "1". GroupDataEnd below does the same for a talkgroup.
                case RadioStatusTrafficOpcode.RadioDataEnd:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Channel Assignment", true);
                    RawDataDecoder.SetField(fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(fields, "End", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.RadioDataReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Data Reject", true);
                    RawDataDecoder.SetField(fields, "Radio Data", "1", true);
                    AddIds(fields);
                    break;
                // A phone reject for a radio sets Interconnect. RejectPhoneGroup below also sets
                // Group and removes the site entries.
                case RadioStatusTrafficOpcode.RejectPhoneRadio:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Interconnect Disconnect", true);
                    RawDataDecoder.SetField(fields, "Interconnect", "1", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.CodedKeyFailure:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Coded Key Fail", true);
                    AddIds(fields);
                    break;
                // Private and Priority Ring are written after AddIds. AddIds writes neither key,
                // so they are added unchanged.
                case RadioStatusTrafficOpcode.AssignPriorityRing:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type", "Ring", true);
                    AddIds(fields);
                    RawDataDecoder.SetField(fields, "Private", "1", true);
                    RawDataDecoder.SetField(fields, "Priority Ring", "1", true);
                    break;
                // From here to FRFGroupBusy, the group opcodes write PrimaryRadio alone under the
                // Talkgroup keys and remove the site entries. SecondaryRadio appears only in the
                // shared stage.
                case RadioStatusTrafficOpcode.GroupPriorityStatus:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Inquire Group Priority", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // OTARChannelEnd puts Channel Assignment under Extended Function, while
                // GroupDataEnd below uses it as the Packet Type.
                case RadioStatusTrafficOpcode.OTARChannelEnd:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Channel Assignment",
                                            true);
                    RawDataDecoder.SetField(fields, "End", "1", true);
                    RawDataDecoder.SetField(fields, "OTAR", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GroupDataEnd:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Channel Assignment", true);
                    RawDataDecoder.SetField(fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(fields, "End", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GroupDataReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Data Reject", true);
                    RawDataDecoder.SetField(fields, "Radio Data", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.RejectPhoneGroup:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Interconnect Disconnect", true);
                    RawDataDecoder.SetField(fields, "Interconnect", "1", true);
                    RawDataDecoder.SetField(fields, "Group", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.StartLandToGroup:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Start of Land To Talkgroup", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GroupPriorityReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Priority Request Rejected", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.GroupTactical:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Normal/Tactical",
                                            true);
                    RawDataDecoder.SetField(fields, "Tactical", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.EmergencyClear:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Clear Emergency",
                                            true);
                    RawDataDecoder.SetField(fields, "Emergency", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.PatchTerminate:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Patch Terminate",
                                            true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Patch", "1", true);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // Writes the Reject Reason key that the shared stage filled from the RejectReason
                // enum, this time with fixed text.
                case RadioStatusTrafficOpcode.PatchReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Patch Reject",
                                            true);
                    RawDataDecoder.SetField(fields, "Reject Reason",
                                            "ATIA - Patch Failed", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.DissolveReject:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Dissolve Patch Reject", true);
                    RawDataDecoder.SetField(fields, "Talkgroup",
                        PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // DataGroupPage writes no Type key, while OTARGroupPage below writes Type Low
                // Priority.
                case RadioStatusTrafficOpcode.DataGroupPage:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Data Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.OTARGroupPage:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "OTAR Fast Radio Finder Page", true);
                    RawDataDecoder.SetField(fields, "Type",
                                            "Low Priority", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                case RadioStatusTrafficOpcode.FRFGroupBusy:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Fast Radio Finder Page Busy", true);
                    RawDataDecoder.SetField(fields, "Busy", "1", true);
                    RawDataDecoder.SetField(fields, "Fast Radio Finder Page", "1", true);
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // Acknowledges a central console affiliation request with AddIds, then drops the
                // site entries.
                case RadioStatusTrafficOpcode.SystemAffiliationAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Request Central Console Affiliation", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    AddIds(fields);
                    settings.Remove("Site ID");
                    fields.Remove("Source Site ID");
                    break;
                // Station control commands come from conventional code 4. The command value and
                // the command list are written by the shared stage, not here.
                case RadioStatusTrafficOpcode.StationControlCommand:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Station Control Command", true);
                    AddIds(fields);
                    break;
                case RadioStatusTrafficOpcode.MainAltChannelSwitchRequest:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Main Alt Channel Switch Request", true);
                    AddIds(fields);
                    break;
                // The same keys as EmergencyAlarm, with Ack "1" added at the end.
                case RadioStatusTrafficOpcode.EmergencyAlarmAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Affiliation Function", true);
                    RawDataDecoder.SetField(fields, "Affiliation Function",
                                            "Emergency Alarm", true);
                    RawDataDecoder.SetField(fields, "Emergency", "1", true);

                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    if (SecondaryRadio.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                SecondaryRadio.OperatingId.Alias, true);
                    } else {
                        RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                                String.Empty, true);
                    }
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    break;
                // From StatusAck to DestinationGenericAck, every case except RemoteMonitor writes
                // only PrimaryRadio's ID and foreign markers, with no alias or talkgroup.
                case RadioStatusTrafficOpcode.StatusAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Status Update", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.StatusRequest:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Status Request", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.StatusRequestAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Status Request", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.MessageAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Message Update Ack", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.RadioCheck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function",
                                            "Request Radio Affiliation", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.RadioDisable:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Selective Inhibit",
                                            true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.RadioDisableAck:
                    RawDataDecoder.SetField(fields, "Word Count", "2", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Extended Function", true);
                    RawDataDecoder.SetField(fields,
                                            "Extended Function", "Selective Inhibit",
                                            true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.RadioEnable:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Radio Enable", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.RadioEnableAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Radio Enable", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                // RemoteMonitor adds no identity keys beyond those the shared stage wrote.
                case RadioStatusTrafficOpcode.RemoteMonitor:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Remote Monitor TGCMD", true);
                    break;
                case RadioStatusTrafficOpcode.SourceGenericAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Source Generic", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.DestinationGenericAck:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Destination Generic", true);
                    RawDataDecoder.SetField(fields, "Ack", "1", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                // Both site selectable alert cases write only the primary ID. The alert number and
                // reason come from the version-gated shared fields.
                case RadioStatusTrafficOpcode.SiteSelectableAlertGrant:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Site Selectable Alert Grant", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                case RadioStatusTrafficOpcode.SiteSelectableAlertBroadcast:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Site Selectable Alert Broadcast", true);
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                            PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    break;
                // Reached by opcodes without a case of their own, including numeric values that
                // the fixed and Flex parsers cast to the enum without a named member.
                default:
                    RawDataDecoder.SetField(fields, "Word Count", "1", true);
                    RawDataDecoder.SetField(fields, "Packet Type",
                                            "Radio Status Traffic", true);
                    AddIds(fields);
                    break;
            }
            // The list always holds exactly one packet.
            List<GenWatch3DataPacket> packetList = new List<GenWatch3DataPacket>();
            packetList.Add(packet);
            return packetList;
        }

        /// <summary>
        /// Writes identity keys only for positive IDs, unlike the inline blocks in the switch.
        /// PrimaryRadio is shown as a unit or as a talkgroup depending on its device.
        /// SecondaryRadio is shown under Target keys or Talkgroup keys depending on the flag.
        /// </summary>
        private void AddIds(NameValueCollection fields, bool secondaryIsRadioId) {
            // A Device of 0 shows PrimaryRadio under the Talkgroup keys with its own ID. Any other
            // device shows it as a unit under ID, with its affiliated group as the Talkgroup when
            // that group's ID is positive.
            if (PrimaryRadio.Device != 0) {
                if (PrimaryRadio.OperatingId.Id > 0) {
                    RawDataDecoder.SetField(fields, "ID", PrimaryRadio.GetIdString(), true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display ID",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "ID Alias", PrimaryRadio.OperatingId.Alias, true);
                }
                // The primary's affiliated group is written with its foreign markers and its
                // alias. A non-positive group ID writes none of these keys.
                if (PrimaryRadio.AffiliatedGroup.OperatingId.Id > 0) {
                    RawDataDecoder.SetField(fields, "Talkgroup",
                                            PrimaryRadio.AffiliatedGroup.GetIdString(), true);
                    if (PrimaryRadio.AffiliatedGroup.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                PrimaryRadio.AffiliatedGroup.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                            PrimaryRadio.AffiliatedGroup.OperatingId.Alias, true);
                }
            } else {
                // In the group branch the primary's alias goes under Talkgroup Alias, and its
                // affiliated group is not written.
                if (PrimaryRadio.OperatingId.Id > 0) {
                    RawDataDecoder.SetField(fields, "Talkgroup", PrimaryRadio.GetIdString(),
                                            true);
                    if (PrimaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                PrimaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                            PrimaryRadio.OperatingId.Alias, true);
                }
            }
            // With the flag set, the secondary goes under Target keys, so it cannot collide with
            // the primary's Talkgroup keys.
            if (secondaryIsRadioId) {
                if (SecondaryRadio.OperatingId.Id > 0) {
                    RawDataDecoder.SetField(fields, "Target ID", SecondaryRadio.GetIdString(), true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Target Display ID",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Target ID", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Target ID Alias", SecondaryRadio.OperatingId.Alias, true);
                } else {
                    // If the secondary has no positive ID, its affiliated group is tried as the
                    // target talkgroup instead, without foreign markers.
                    if (SecondaryRadio.AffiliatedGroup.OperatingId.Id > 0) {
                        RawDataDecoder.SetField(fields, "Target Talkgroup",
                                                SecondaryRadio.AffiliatedGroup.GetIdString(), true);
                        RawDataDecoder.SetField(fields, "Target Talkgroup Alias",
                                                SecondaryRadio.AffiliatedGroup.OperatingId.Alias, true);
                    }
                }
            } else {
                // Without the flag, the secondary goes under the same Talkgroup keys the primary
                // branch above may have used, and the secondary's writes come last. This branch
                // has no fallback to the secondary's affiliated group.
                if (SecondaryRadio.OperatingId.Id > 0) {
                    RawDataDecoder.SetField(fields, "Talkgroup", SecondaryRadio.GetIdString(),
                                            true);
                    if (SecondaryRadio.IsForeign) {
                        RawDataDecoder.SetField(fields, "Display Talkgroup",
                                                SecondaryRadio.GetForeignDisplayId(), true);
                        RawDataDecoder.SetField(fields, "IsForeign Talkgroup", "1", true);
                    }
                    RawDataDecoder.SetField(fields, "Talkgroup Alias",
                                            SecondaryRadio.OperatingId.Alias, true);
                }
            }
        }
        /// <summary>
        /// Takes the flag from SecondaryRadio.Device: any value other than NoDeviceType shows the
        /// secondary as a target unit. The fixed-layout parser never sets SecondaryRadio.Device, so
        /// for those packets the decision rests on the value the Radio held after construction.
        /// </summary>
        private void AddIds(NameValueCollection fields) {
            bool secondIsRadio = SecondaryRadio.Device != DeviceType.NoDeviceType;
            AddIds(fields, secondIsRadio);
        }

        /// <summary>
        /// Entry point for this record type. It returns null when the chosen parser rejects the
        /// data: the fixed layout rejects a block length other than 180, and the conventional
        /// layout rejects an opcode outside 1 to 27. The Flex parser never returns null.
        /// </summary>
        internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode) {
            RadioStatusTraffic packet = new RadioStatusTraffic { PacketHeader = header };
            // Flex with Conventional uses the conventional parser, Flex alone uses the sub-block
            // parser, and anything else uses the fixed layout.
            if (packet.CommandType.Flex) {
                if (packet.CommandType.Conventional) {
                    return CreateConventionalRadioStatusTrafficUpdate(data, packet, opcode);
                }
                return CreateRadioStatusTrafficFlex(data, packet, opcode);
            } else {
                return CreateRadioStatusTraffic(data, packet, opcode);
            }
        }

        /// <summary>
        /// Reads every value at a fixed byte offset. Zones and sites are single signed bytes, and
        /// the aliases are fixed 16-byte fields.
        /// </summary>
        private static RadioStatusTraffic CreateRadioStatusTraffic(byte[] data, RadioStatusTraffic apacket, ushort opcode) {
            // Only a 180-byte block is accepted. The last value read, a two-byte security ID at
            // 178, ends exactly at byte 180.
            if (apacket.BlockLength == 180) {
                apacket.Opcode = (RadioStatusTrafficOpcode)opcode;
            } else {
                return null;
            }
            // Offsets step by the size of each value: a four-byte ID at 12, a byte at 16, and the
            // next four-byte ID at 18. The byte at 17 is not read.
            apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);
            apacket.PrimaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 18);
            // Zone and site are signed bytes here, while both Flex layouts read them as two-byte
            // shorts.
            apacket.PrimaryRadio.Location.Zone.Id = GetSByte(data, 22);
            apacket.PrimaryRadio.Location.Site.Id = GetSByte(data, 23);
            apacket.PrimaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 24);
            // Only the primary radio's device type is part of this layout. SecondaryRadio.Device
            // is left as constructed, which affects AddIds.
            apacket.PrimaryRadio.Device = (DeviceType)GetByte(data, 25);
            apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 26);
            apacket.SecondaryRadio.OperatingId.Id = GetInt(data, 30);
            apacket.SecondaryRadio.AffiliationType[false] = (Affiliation.AffiliationType)GetByte(data, 34);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(data, 36);
            apacket.SecondaryRadio.Location.Zone.Id = GetSByte(data, 40);
            apacket.SecondaryRadio.Location.Site.Id = GetSByte(data, 41);
            apacket.SecondaryRadio.Protocol[false] = (Protocol.ProtocolType)GetByte(data, 42);
            apacket.GenericReason = (GenericReason)GetByte(data, 43);
            // The timestamp spans eight bytes, 44 to 51, so the reject reason starts at 52.
            apacket.Timestamp = GetDateTime(data, 44);
            apacket.RejectReason = (RejectReason)GetUShort(data, 52);
            apacket.StatusMessagePriorityNumber = GetSByte(data, 54);
            apacket.CallType = (CallType)GetByte(data, 55);
            // Two eight-byte bitmaps are read into the same SitesInStatus list, one at 56 with
            // starting number 1 and one at 80 with starting number 65. 65 is 1 + 8 × 8, the bit
            // count of the first bitmap.
            GetSiteBitmap(apacket.SitesInStatus, data, 56, 8, 1);
            apacket.RequestingZone.Id = GetSByte(data, 64);
            apacket.CallNumber.ControllingZone.Id = GetSByte(data, 65);
            apacket.CallNumber.UniversalCallNumber = GetUInt(data, 66);
            apacket.SecondaryZone.Id = GetSByte(data, 70);
            apacket.LocalZone.Id = GetSByte(data, 71);
            apacket.Console.Aeb = GetSByte(data, 72);
            apacket.Console.Tline = GetSByte(data, 73);
            apacket.Console.Slot = GetSByte(data, 74);
            apacket.UnitStatusNumber = GetByte(data, 76);
            apacket.UserStatusNumber = GetByte(data, 77);
            // The flag is true only for a byte of exactly 1.
            apacket.ShouldRcmAckStatusMessage = GetByte(data, 78) == 1;
            GetSiteBitmap(apacket.SitesInStatus, data, 80, 8, 65);
            // The aliases are four consecutive 16-byte fields from 108 to 171, in the order
            // primary, secondary, primary group, secondary group. The four two-byte security IDs
            // follow in the same order.
            apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 108, 16);
            apacket.SecondaryRadio.OperatingId.Alias = GetString(data, 124, 16);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 140, 16);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(data, 156, 16);
            apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 172);
            apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(data, 174);
            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 176);
            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(data, 178);
            return apacket;
        }

        /// <summary>
        /// The Flex layout begins with a table at byte 20: a block count, then one ushort per
        /// block. Each entry plus 4 gives the absolute start of that block. Blocks are read in a
        /// fixed order, from 1 up to at most 11, and parsing returns as soon as the count runs out.
        /// An entry of 0 skips its block but still moves the table cursor on.
        /// </summary>
        private static RadioStatusTraffic CreateRadioStatusTrafficFlex(byte[] data, RadioStatusTraffic apacket, ushort opcode) {
            // Cast without checking, so an opcode with no named member still yields a packet and
            // later falls to the default case.
            apacket.Opcode = (RadioStatusTrafficOpcode)opcode;
            ushort lengthFieldCount;
            ushort IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET = 4; // bytes
            // The table cursor starts 4 bytes past byte 16. The ushort at 20 is the block count,
            // and block entries follow at 22, 24 and onward as each ref read advances the cursor.
            ushort lengthOffset = (ushort)(16 + IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET);
            ushort varBlockLen;
            ushort subBlockLength;
            ushort blockCount = GetUShort(ref lengthOffset, data);
            // Block 1 carries nothing this parser uses. Its entry is read only so that the cursor
            // moves on to block 2's entry. With a count of 0, the packet returns holding only its
            // opcode and header.
            if (blockCount >= 1) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    // The table value plus 4 is the absolute start of the sub-block. Example: an
                    // entry of 40 means reading starts at byte 44. varBlockLen keeps that start
                    // for offsets given relative to the block.
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                }
            } else {
                return apacket;
            }
            // Block 2 holds the call-wide values: timestamp, call number, qualifier, four zones,
            // console position, reasons, call type, patch group and the controlled flag, read in
            // that order.
            if (blockCount >= 2) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    // From here subBlockLength serves as the read cursor and moves forward with
                    // each ref call, so the order of these reads must match the layout.
                    apacket.Timestamp = GetDateTime(ref subBlockLength, data);
                    apacket.CallNumber.UniversalCallNumber = GetUInt(ref subBlockLength, data);
                    apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(ref subBlockLength, data);
                    apacket.LocalZone.Id = GetShort(ref subBlockLength, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref subBlockLength, data);
                    apacket.RequestingZone.Id = GetShort(ref subBlockLength, data);
                    apacket.SecondaryZone.Id = GetShort(ref subBlockLength, data);
                    apacket.Console.Aeb = GetSByte(ref subBlockLength, data);
                    apacket.Console.Tline = GetSByte(ref subBlockLength, data);
                    apacket.Console.Slot = GetSByte(ref subBlockLength, data);
                    apacket.GenericReason = (GenericReason)GetByte(ref subBlockLength, data);
                    apacket.RejectReason = (RejectReason)GetUShort(ref subBlockLength, data);
                    apacket.CallType = (CallType)GetByte(ref subBlockLength, data);
                    apacket.PatchGroupNumber = GetSByte(ref subBlockLength, data);
                    apacket.CallNumber.ControllingZoneControlled = GetByte(ref subBlockLength, data) == 1;
                    // A trailing byte is read without being stored. Nothing in this block is read
                    // after it.
                    GetByte(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }
            // Block 3 holds the status values: user status first, then unit status, the two ack
            // sources and the two status sets.
            if (blockCount >= 3) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    // In this layout the user status comes before the unit status, the reverse of
                    // the fixed layout's order at bytes 76 and 77.
                    apacket.UserStatusNumber = GetByte(ref subBlockLength, data);
                    apacket.UnitStatusNumber = GetByte(ref subBlockLength, data);
                    apacket.StatusMessageAckSource = (AckSourceDevice)GetByte(ref subBlockLength, data);
                    apacket.EmergencyAlarmAckSource = (AckSourceDevice)GetByte(ref subBlockLength, data);
                    apacket.PrimaryStatusSet = GetShort(ref subBlockLength, data);
                    apacket.SecondaryStatusSet = GetShort(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }
            // Block 4 describes the primary radio: its ID, affiliation, device, group, zone, site
            // and protocol, then version-dependent IDs.
            if (blockCount >= 4) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.PrimaryRadio.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.PrimaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)GetByte(ref subBlockLength, data);
                    apacket.PrimaryRadio.Device = (DeviceType)GetByte(ref subBlockLength, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.PrimaryRadio.Location.Zone.Id = GetShort(ref subBlockLength, data);
                    apacket.PrimaryRadio.Location.Site.Id = GetShort(ref subBlockLength, data);
                    // A raw site of 255 becomes -1, which ToGenWatch3DataPacket treats as absent.
                    // Example: site 255 leaves out Source Site ID and writes the Site ID setting
                    // as "-1". Only the primary's site gets this mapping; the secondary's is kept
                    // as read.
                    if (apacket.PrimaryRadio.Location.Site.Id == 255) {
                        apacket.PrimaryRadio.Location.Site.Id = -1;
                    }
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)GetByte(ref subBlockLength, data);
                    // The discarded byte sits between Protocol and the version-dependent IDs.
                    // Skipping it keeps AdditionalId at the right position.
                    GetByte(ref subBlockLength, data);
                    // AdditionalId is read only from version 1.80, so an older packet is read
                    // without it and the fixed IDs are not attempted either.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80)) {
                        apacket.PrimaryRadio.AdditionalId.Id = GetInt(ref subBlockLength, data);
                    }
                    // Fixed IDs are read only from version 1.100: the radio's WACN, system and
                    // unit parts, then the same three parts for its affiliated group.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100)) {
                        apacket.PrimaryRadio.FixedId.Wacn.Id = GetUInt(ref subBlockLength, data);
                        apacket.PrimaryRadio.FixedId.Lacn.Id = GetUShort(ref subBlockLength, data);
                        apacket.PrimaryRadio.FixedId.Id = GetInt(ref subBlockLength, data);
                        // SetIsIdFromForeignSystem is called on each object right after that
                        // object's three fixed-ID parts have been read.
                        apacket.PrimaryRadio.SetIsIdFromForeignSystem();
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Wacn.Id = GetUInt(ref subBlockLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Lacn.Id = GetUShort(ref subBlockLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.FixedId.Id = GetInt(ref subBlockLength, data);
                        apacket.PrimaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                    }
                }
            } else {
                return apacket;
            }
            // Block 5 uses the same layout as block 4 for SecondaryRadio, without the
            // 255-to-minus-one site mapping.
            if (blockCount >= 5) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.SecondaryRadio.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.SecondaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)GetByte(ref subBlockLength, data);
                    apacket.SecondaryRadio.Device = (DeviceType)GetByte(ref subBlockLength, data);
                    apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.SecondaryRadio.Location.Zone.Id = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.Location.Site.Id = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.Protocol[true] = (Protocol.ProtocolType)GetByte(ref subBlockLength, data);
                    GetByte(ref subBlockLength, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80)) {
                        apacket.SecondaryRadio.AdditionalId.Id = GetInt(ref subBlockLength, data);
                    }
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100)) {
                        apacket.SecondaryRadio.FixedId.Wacn.Id = GetUInt(ref subBlockLength, data);
                        apacket.SecondaryRadio.FixedId.Lacn.Id = GetUShort(ref subBlockLength, data);
                        apacket.SecondaryRadio.FixedId.Id = GetInt(ref subBlockLength, data);
                        apacket.SecondaryRadio.SetIsIdFromForeignSystem();
                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Wacn.Id = GetUInt(ref subBlockLength, data);
                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Lacn.Id = GetUShort(ref subBlockLength, data);
                        apacket.SecondaryRadio.AffiliatedGroup.FixedId.Id = GetInt(ref subBlockLength, data);
                        apacket.SecondaryRadio.AffiliatedGroup.SetIsIdFromForeignSystem();
                    }
                }
            } else {
                return apacket;
            }
            // Block 6 holds four security IDs: primary, secondary, primary group and secondary
            // group.
            if (blockCount >= 6) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                    apacket.PrimaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.AffiliatedGroup.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }

            // Block 7 is an alias list whose string offsets are relative to the block's start
            // rather than absolute.
            if (blockCount >= 7) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    // block count
                    GetUShort(ref subBlockLength, data);
                    // After a leading count that is read and discarded, aliasListCount gives how
                    // many of up to six offsets follow. Their order is primary, secondary, primary
                    // group, secondary group, primary additional and secondary additional. A
                    // missing or zero offset leaves that alias as it was.
                    ushort aliasListCount = GetUShort(ref subBlockLength, data);
                    ushort lengthStringOffset;
                    if (aliasListCount >= 1) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            // Example: if the block starts at 300 and the offset is 12, the length
                            // word is read at 312 and the string follows it.
                            lengthStringOffset += varBlockLen;
                            // A length word is read first, and GetString then reads a string of
                            // that length from just after it.
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.PrimaryRadio.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 2) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.SecondaryRadio.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 3) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.PrimaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 4) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.SecondaryRadio.AffiliatedGroup.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 5) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.PrimaryRadio.AdditionalId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 6) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.SecondaryRadio.AdditionalId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                }
            } else {
                return apacket;
            }
            // Block 8 is an item list whose first offset leads to the SitesInStatus bitmap and
            // whose second offset leads to SitesRequested. Each bitmap is preceded by its own
            // length word.
            if (blockCount >= 8) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    ushort itemListCount = GetUShort(ref subBlockLength, data);
                    ushort itemStringOffset;
                    if (itemListCount >= 1) {
                        itemStringOffset = GetUShort(ref subBlockLength, data);
                        if (itemStringOffset > 0) {
                            itemStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref itemStringOffset, data);
                            GetSiteBitmap(ref itemStringOffset, apacket.SitesInStatus, data, lengthFieldCount, 1);
                        }
                    }
                    if (itemListCount >= 2) {
                        itemStringOffset = GetUShort(ref subBlockLength, data);
                        if (itemStringOffset > 0) {
                            itemStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref itemStringOffset, data);
                            GetSiteBitmap(ref itemStringOffset, apacket.SitesRequested, data, lengthFieldCount, 1);
                        }
                    }
                }
            } else {
                return apacket;
            }
            // Block 9 uses the same item-list form for the console sites, passing the extra true
            // flag.
            if (blockCount >= 9) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    ushort itemListCount = GetUShort(ref subBlockLength, data);
                    ushort itemStringOffset;
                    if (itemListCount >= 1) {
                        itemStringOffset = GetUShort(ref subBlockLength, data);
                        if (itemStringOffset > 0) {
                            itemStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref itemStringOffset, data);
                            GetSiteBitmap(ref itemStringOffset, apacket.ConsoleSitesInStatus, data, lengthFieldCount,
                                          1, true);
                        }
                    }
                }
            } else {
                return apacket;
            }
            // Block 10 has no offset list: its length word sits at the block's start, and the user
            // group bitmap follows it directly.
            if (blockCount >= 10) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    lengthFieldCount = GetUShort(ref subBlockLength, data);
                    GetUserGroupBitmap(ref subBlockLength, apacket.UserGroups, data, lengthFieldCount,
                                           1);
                }
            } else {
                return apacket;
            }

            // Block 11 holds the alert number, the site alert reason, the force-all-sites flag and
            // a trailing byte that is read without being stored.
            if (blockCount >= 11) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.AlertNumber = GetByte(ref subBlockLength, data);
                    apacket.SiteAlertReason = (SiteAlertReason)GetByte(ref subBlockLength, data);
                    apacket.ForceAllAvailableSitesFlag = GetByte(ref subBlockLength, data) == 1;
                    GetByte(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }

            // Any blocks beyond the eleventh are ignored, even if the table lists more.
            return apacket;
        }

        /// <summary>
        /// The same table-of-blocks scheme as the Flex parser, but with conventional contents:
        /// channel data in block 3, fewer radio fields, two aliases and a station control command
        /// list.
        /// </summary>
        private static RadioStatusTraffic CreateConventionalRadioStatusTrafficUpdate(byte[] data, RadioStatusTraffic apacket, ushort opcode) {
            ushort lengthFieldCount;
            ushort lengthStringOffset;
            ushort IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET = 4; // bytes

            // Maps conventional wire codes 1 to 27 onto the shared opcode enum. This table is the
            // only place these codes are tied to enum members. Example: code 12 becomes Status and
            // code 25 becomes RemoteTraceAck.
            switch (opcode) {
                case 1:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioSubscriberReject;
                    break;
                case 2:
                    apacket.Opcode = RadioStatusTrafficOpcode.StartPatchReservation;
                    break;
                case 3:
                    apacket.Opcode = RadioStatusTrafficOpcode.EndPatchReservation;
                    break;
                case 4:
                    apacket.Opcode = RadioStatusTrafficOpcode.StationControlCommand;
                    break;
                case 5:
                    apacket.Opcode = RadioStatusTrafficOpcode.EnableChannelMarker;
                    break;
                case 6:
                    apacket.Opcode = RadioStatusTrafficOpcode.DisableChannelMarker;
                    break;
                case 7:
                    apacket.Opcode = RadioStatusTrafficOpcode.MainAltChannelSwitchRequest;
                    break;
                case 8:
                    apacket.Opcode = RadioStatusTrafficOpcode.CallAlert;
                    break;
                case 9:
                    apacket.Opcode = RadioStatusTrafficOpcode.CallAlertAck;
                    break;
                case 10:
                    apacket.Opcode = RadioStatusTrafficOpcode.EmergencyAlarm;
                    break;
                case 11:
                    apacket.Opcode = RadioStatusTrafficOpcode.EmergencyAlarmAck;
                    break;
                case 12:
                    apacket.Opcode = RadioStatusTrafficOpcode.Status;
                    break;
                case 13:
                    apacket.Opcode = RadioStatusTrafficOpcode.StatusAck;
                    break;
                case 14:
                    apacket.Opcode = RadioStatusTrafficOpcode.StatusRequest;
                    break;
                case 15:
                    apacket.Opcode = RadioStatusTrafficOpcode.StatusRequestAck;
                    break;
                case 16:
                    apacket.Opcode = RadioStatusTrafficOpcode.Message;
                    break;
                case 17:
                    apacket.Opcode = RadioStatusTrafficOpcode.MessageAck;
                    break;
                case 18:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioCheck;
                    break;
                case 19:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioCheckAck;
                    break;
                case 20:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioDisable;
                    break;
                case 21:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioDisableAck;
                    break;
                case 22:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioEnable;
                    break;
                case 23:
                    apacket.Opcode = RadioStatusTrafficOpcode.RadioEnableAck;
                    break;
                case 24:
                    apacket.Opcode = RadioStatusTrafficOpcode.RemoteMonitor;
                    break;
                case 25:
                    apacket.Opcode = RadioStatusTrafficOpcode.RemoteTraceAck;
                    break;
                case 26:
                    apacket.Opcode = RadioStatusTrafficOpcode.SourceGenericAck;
                    break;
                case 27:
                    apacket.Opcode = RadioStatusTrafficOpcode.DestinationGenericAck;
                    break;
                // Any other code, 0 included, returns null, and CreatePacket passes that null on.
                default:
                    return null;
            }

            ushort varBlockLen;
            ushort subBlockLength;
            // The table starts at byte 20, the same position as in the Flex layout.
            ushort lengthOffset = (ushort)(16 + IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET);
            ushort blockCount = GetUShort(ref lengthOffset, data);
            // As in the Flex parser, block 1 is only stepped over to reach block 2's entry.
            if (blockCount >= 1) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                }
            } else {
                return apacket;
            }

            // Block 2 carries fewer values than its Flex counterpart: no call number, console
            // position or generic reason. It adds the single StationControlCommand.
            if (blockCount >= 2) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.Timestamp = GetDateTime(ref subBlockLength, data);
                    apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(ref subBlockLength, data);
                    apacket.LocalZone.Id = GetShort(ref subBlockLength, data);
                    apacket.CallNumber.ControllingZone.Id = GetShort(ref subBlockLength, data);
                    apacket.RequestingZone.Id = GetShort(ref subBlockLength, data);
                    apacket.RejectReason = (RejectReason)GetUShort(ref subBlockLength, data);
                    apacket.StationControlCommand = GetShort(ref subBlockLength, data);
                    apacket.CallType = (CallType)GetByte(ref subBlockLength, data);
                    // A trailing byte is read without being stored.
                    GetByte(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }

            // Block 3 holds the active channel and, from version 1.32, the inactive one.
            if (blockCount >= 3) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    // From version 1.51, four bytes are skipped and a short channel group is read.
                    // Before 1.51, a WACN uint and a system ushort are read. Both branches consume
                    // six bytes, so the zone that follows sits at the same place in either
                    // version.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51)) {
                        GetInt(ref subBlockLength, data); // Old Group Id
                        apacket.ConventionalChannel.ChannelGroup.Id = GetShort(ref subBlockLength, data);
                    } else {
                        apacket.ConventionalChannel.Wacn.Id = GetUInt(ref subBlockLength, data);
                        apacket.ConventionalChannel.Lacn.Id = GetUShort(ref subBlockLength, data);
                    }
                    apacket.ConventionalChannel.Zone.Id = GetShort(ref subBlockLength, data);
                    apacket.ConventionalChannel.Site.Id = GetShort(ref subBlockLength, data);
                    apacket.ConventionalChannel.UniversalResourceId = GetInt(ref subBlockLength, data);
                    apacket.ConventionalChannel.Channel.Position = GetSByte(ref subBlockLength, data);
                    // A padding byte is read without being stored, so that the inactive channel
                    // starts at the right position.
                    GetByte(ref subBlockLength, data);
                    // The inactive channel is read only from version 1.32, with the same 1.51
                    // split nested inside.
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 32)) {
                        if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51)) {
                            GetInt(ref subBlockLength, data); // Old Group Id
                            apacket.InactiveConventionalChannel.ChannelGroup.Id = GetShort(ref subBlockLength, data);
                        } else {
                            apacket.InactiveConventionalChannel.Wacn.Id = GetUInt(ref subBlockLength, data);
                            apacket.InactiveConventionalChannel.Lacn.Id = GetUShort(ref subBlockLength, data);
                        }
                        apacket.InactiveConventionalChannel.Zone.Id = GetShort(ref subBlockLength, data);
                        apacket.InactiveConventionalChannel.Site.Id = GetShort(ref subBlockLength, data);
                        apacket.InactiveConventionalChannel.UniversalResourceId = GetInt(ref subBlockLength, data);
                        apacket.InactiveConventionalChannel.Channel.Position = GetSByte(ref subBlockLength, data);
                        GetByte(ref subBlockLength, data);
                    }
                }
            } else {
                return apacket;
            }

            // Block 4 describes the primary radio without an affiliated group. It ends with the
            // radio's UniversalResourceId after a byte that is read without being stored.
            if (blockCount >= 4) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.PrimaryRadio.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.PrimaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)GetByte(ref subBlockLength, data);
                    apacket.PrimaryRadio.Device = (DeviceType)GetByte(ref subBlockLength, data);
                    apacket.PrimaryRadio.Location.Zone.Id = GetShort(ref subBlockLength, data);
                    apacket.PrimaryRadio.Location.Site.Id = GetShort(ref subBlockLength, data);
                    apacket.PrimaryRadio.Protocol[true] = (Protocol.ProtocolType)GetByte(ref subBlockLength, data);
                    GetByte(ref subBlockLength, data);
                    apacket.PrimaryRadio.UniversalResourceId = GetInt(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }

            // Block 5 mirrors block 4 for SecondaryRadio, without a resource ID.
            if (blockCount >= 5) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.SecondaryRadio.OperatingId.Id = GetInt(ref subBlockLength, data);
                    apacket.SecondaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)GetByte(ref subBlockLength, data);
                    apacket.SecondaryRadio.Device = (DeviceType)GetByte(ref subBlockLength, data);
                    apacket.SecondaryRadio.Location.Zone.Id = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.Location.Site.Id = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.Protocol[true] = (Protocol.ProtocolType)GetByte(ref subBlockLength, data);
                    GetByte(ref subBlockLength, data);
                }
            } else {
                return apacket;
            }

            // Block 6 holds only the two radio security IDs, with no group security IDs. From
            // version 1.90 it also holds the Common Key Reference Id.
            if (blockCount >= 6) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                    apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(ref subBlockLength, data);
                    if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 90)) {
                        apacket.CommonKeyReferenceId = GetUShort(ref subBlockLength, data);
                    }
                }
            } else {
                return apacket;
            }

            // Only two alias slots are read here, primary and secondary. Any further offsets the
            // list declares are ignored.
            if (blockCount >= 7) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    // block count
                    GetUShort(ref subBlockLength, data);
                    ushort aliasListCount = GetUShort(ref subBlockLength, data);
                    if (aliasListCount >= 1) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.PrimaryRadio.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                    if (aliasListCount >= 2) {
                        lengthStringOffset = GetUShort(ref subBlockLength, data);
                        if (lengthStringOffset > 0) {
                            lengthStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref lengthStringOffset, data);
                            apacket.SecondaryRadio.OperatingId.Alias = GetString(ref lengthStringOffset, data, lengthFieldCount);
                        }
                    }
                }
            } else {
                return apacket;
            }

            // Block 8 leads through its first item offset to the console site bitmap, read with
            // the extra true flag.
            if (blockCount >= 8) {
                subBlockLength = GetUShort(ref lengthOffset, data);
                if (subBlockLength > 0) {
                    subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                    varBlockLen = subBlockLength;
                    ushort itemListCount = GetUShort(ref subBlockLength, data);
                    ushort itemStringOffset;
                    if (itemListCount >= 1) {
                        itemStringOffset = GetUShort(ref subBlockLength, data);
                        if (itemStringOffset > 0) {
                            itemStringOffset += varBlockLen;
                            lengthFieldCount = GetUShort(ref itemStringOffset, data);
                            GetSiteBitmap(ref itemStringOffset, apacket.ConsoleSitesInStatus, data, lengthFieldCount,
                                          1, true);
                        }
                    }
                }
            } else {
                return apacket;
            }

            // Block 9 is read only from version 1.51. For older versions its table entry is never
            // read, and nothing follows it.
            if (blockCount >= 9) {
                if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 51)) {
                    subBlockLength = GetUShort(ref lengthOffset, data);
                    if (subBlockLength > 0) {
                        subBlockLength += IND_ORGANIZATIONAL_BLOCK_LEN_OFFSET;
                        lengthOffset = subBlockLength;
                        // The count at the block's start is passed to
                        // FillStationControlCommandList together with the cursor just past it.
                        lengthFieldCount = GetUShort(ref subBlockLength, data);
                        FillStationControlCommandList(ref subBlockLength, apacket.StationControlCommands, data, lengthFieldCount);
                    }
                }
            } else {
                return apacket;
            }

            // Reached once all nine blocks have been handled. Any further table entries are
            // ignored.
            return apacket;
        }
    }
}

/*
 * Turns one decoded P25 trunking control packet into one or two GenWatch3DataPacket records, fills
 * their named fields and hands each record to SendPacket. Both output records get the same raw
 * bytes and corruption flag. Packets from unlisted manufacturers take a short proprietary path;
 * every other packet is dispatched on its outbound opcode. The cases share class state: the
 * corruption flag, the channels table that identifier updates write and grants read, the call
 * tracking behind FirstSOC, BeginCall, UpdateCall and BusyPacket, and currentEmergencies,
 * SuperGroups, BSICall and the reported site identity. Grants can only resolve frequencies for
 * banks that earlier identifier updates filled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Text.RegularExpressions;
using System.Collections;

using SylaRen;
using GenWatchPacketClasses;
using GenWatchTools;
using GenWatchTools.P25;
using GenWatchHelper;
using ModuleSettingsHelper = global::GenWatchHelper.ModuleSettingsHelper;

using System.Linq;
using System.Xml.Linq;


namespace SylaRen
{
    partial class FitRSP25 : SylaRen.FitConnection
    {
        /// <summary>
        /// Handles one received signalling packet and writes nothing back through the ref
        /// parameter. The data unit is cast to TrunkingPacket, so a data unit of any other type
        /// throws InvalidCastException before anything is sent. Every branch works on the two
        /// records created below. The corruption flag set at the start gates call creation, channel
        /// bank writes and site identity updates, but not the regrouping, emergency or BSI
        /// bookkeeping.
        /// </summary>
        public void ProcessSignallingPacket(ref SignallingPacket signallingPacket)
        {
            // The same DataUnit object is cast to the decoded packet here and is also indexed and
            // counted as a list further down, where element 0 supplies the raw bytes and every
            // element supplies display text.
            TrunkingPacket packet = (TrunkingPacket)signallingPacket.DataUnit;

            // Set Tme Stamp
            packet.Timestamp = signallingPacket.Timestamp;

            //setup the Genesis3 packet
            GenWatch3DataPacket g3Packet_1 = CreatePacket(packet.Timestamp);
            // Both records are built up front with the same timestamp because several opcodes
            // describe two channel or group entries. The emergency acknowledgement also needs a
            // second record. The second record is sent only by the cases that need it; in every
            // other case it is dropped when the method returns.
            GenWatch3DataPacket g3Packet_2 = CreatePacket(packet.Timestamp);

            // convert the payload data into bytes so that we can examine data
            try
            {
                // Clear corruption flag
                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Corrupt", "0");
                // Each new record starts marked clean, so the Corrupt field reads "0" unless the
                // decoder flagged the packet or a later orphan check forces it to "1".
                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Corrupt", "0");
                // corruption is a class field read by later cases and left set after this method
                // returns, so it is cleared here for every packet. If either SetField call above
                // throws, the catch logs the message and skips this line, and the flag keeps the
                // value the previous packet left.
                corruption = false;
                // A packet the decoder marked corrupt still goes through the opcode switch and is
                // still sent. The flag only labels the records and makes the steps guarded by
                // !corruption skip their state changes.
                if (packet.Corrupt)
                {
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Corrupt", "1");
                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Corrupt", "1");
                    // The decoder's corruption reason goes into Reason on both records. The
                    // proprietary path writes its opcode into Reason only for clean packets, so on
                    // a corrupt packet this text survives.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", packet.CorruptReason);
                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Reason", packet.CorruptReason);
                    // From here on any case can read this flag. The identifier update cases can
                    // also set it for an out-of-range bank number.
                    corruption = true;
                }
            }
            catch (Exception Ex) { LogError(Ex.Message); }

            // Get the list of bytes that make this packet
            byte[] bytes = signallingPacket.DataUnit[0].data;

            // Write the bytes to the statement array
            int row, column, index;
            // Copies up to 21 bytes into a 3-by-7 grid row by row, so cell [row, column] holds
            // byte row*7+column. For example, cell [1, 2] receives byte 9 and cell [2, 6] receives
            // byte 20, the last one copied.
            for (row = 0; row < 3; row++)
            {
                for (column = 0; column < 7; column++)
                {
                    index = (row * 7) + column;
                    // Short payloads leave the remaining cells as CreatePacket set them. With a
                    // 12-byte array the upper bound is 11, so cells for indexes 12 to 20, from [1,
                    // 5] onward, are not written. Bytes past index 20 are never copied.
                    if (index <= bytes.GetUpperBound(0))
                    {
                        // Both records receive the same bytes. Later cases zero selected cells in
                        // one record or the other before sending, so the two grids can differ by
                        // the time they go out.
                        g3Packet_1.rawStatement[row, column] = bytes[index];
                        g3Packet_2.rawStatement[row, column] = bytes[index];
                    }
                }
            }
            // Set bits 7 and 8 of the first byte to 0 as we are not using them to send P1-P2 error data
            g3Packet_1.rawStatement[0, 0] = (byte)(g3Packet_1.rawStatement[0, 0] & 0x3f);
            // Masking with 0x3f clears the two high bits and keeps the low six. For example, 0xC5
            // becomes 0x05, while 0x3A is already below 0x40 and is unchanged. Both records are
            // masked the same way.
            g3Packet_2.rawStatement[0, 0] = (byte)(g3Packet_2.rawStatement[0, 0] & 0x3f);

            // Get the decoded header for display
            StringBuilder sb = new StringBuilder();
            // The display text is built with the header first and then each data unit in list
            // order. A null Header adds nothing and the loop below starts the text with the first
            // data unit.
            if (signallingPacket.Header != null) { sb.Append(signallingPacket.Header[0].ToString()); }

            // Get the decoded datablocks for display
            int dataUnitIndex;
            // The loop runs DataUnit.Count times and appends each unit's ToString output with no
            // separator, so an empty list adds nothing.
            for (dataUnitIndex = 0; dataUnitIndex < signallingPacket.DataUnit.Count; dataUnitIndex++)
            { sb.Append(signallingPacket.DataUnit[dataUnitIndex].ToString()); };

            // Start parsing the packet
            int OpCode;

            //for manufacturer specific packets
            string ManufacturerSpecificPacketType = string.Empty;

            // Add Manufacturer ID field
            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Manufacturer ID", ((MFID)packet.ManufacturersID).ToString());

            // Check if packet contains an OpCode
            if (packet.ManufacturersID != StandardMFID.None
                && packet.ManufacturersID != (byte)MFID.Motorola
                && packet.ManufacturersID != StandardMFID.RFS
               )
            {
                // MFID is valid, but different than what is normally seen
                ManufacturerSpecificPacketType = ((MFID)packet.ManufacturersID).ToString();
                // Enum.ToString returns digits only when the MFID value has no named member, so a
                // successful TryParse marks a manufacturer the enum does not list. For example, an
                // unnamed value 85 gives "85" and is relabelled "Other". A parsed zero is left as
                // "0".
                if (int.TryParse(ManufacturerSpecificPacketType, out OpCode) && OpCode != 0)
                {
                    ManufacturerSpecificPacketType = "Other";
                }
                // OpCode givens
                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Opcode", ((Int32)packet.OutBoundOpcode).ToString());
                // The label becomes the manufacturer name followed by " Proprietary", for example
                // "Other Proprietary" for an unnamed manufacturer. The numeric opcode is written
                // as a decimal Int32 in Opcode.
                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", ManufacturerSpecificPacketType + " Proprietary");
                if (!corruption)
                {
                    // The numeric opcode is used as the Reason text only for clean packets, so a
                    // corrupt proprietary packet keeps the corruption reason written at the start.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", ((Int32)packet.OutBoundOpcode).ToString());
                }

                // Proprietary packets are not archived
                g3Packet_1.Archive = false;

                // Proprietary packets are sent at once and the method returns. The opcode switch
                // below therefore only sees packets whose manufacturer ID is None, Motorola or
                // RFS. The second record is never used on this path.
                SendPacket(ref g3Packet_1);
                // The flag is cleared before this early return. The normal path ends without
                // clearing it, so after any other packet it stays as set until the next packet's
                // reset.
                corruption = false;
                return;
            }
            // Each case fills fields on g3Packet_1, and sometimes on g3Packet_2, by name and ends
            // in SendPacket. The exceptions send nothing from here: the reserved opcodes, the
            // adjacent-site search hold-off, a repeated BSI packet and an emergency alarm
            // acknowledged again within one second.
            switch (packet.OutBoundOpcode)
            {
                // GROUP_VOICE_CHANNEL_GRANT
                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT:
                    {
                        // A new call object describes the granted call. It only joins the tracked
                        // calls through BeginCall below, and only when the packet is clean and
                        // FirstSOC returns true.
                        ICallObject channelCall = new CallObject();
                        // The frequency is recomputed from the channel bank only when ValidChannel
                        // accepts the identifier. ValidChannel also receives the output record by
                        // reference. When it returns false, packet.Frequency keeps whatever value
                        // it already held, and that value feeds the call key and the Frequency
                        // field.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // Source, target and first group address are copied as decoded. Setting
                        // Group to 1 below marks this as a group call; the unit-to-unit and
                        // interconnect grants set Private or Interconnect instead.
                        channelCall.UnitId = packet.SourceAddress;
                        channelCall.TargetID = packet.TargetAddress;
                        channelCall.GroupId = packet.GroupAddress1;
                        channelCall.CallActivityReceived = false;
                        // StartTime and LastContact start at the same packet timestamp. The update
                        // cases later call AddElapsedTime with these two values from the call that
                        // UpdateCall returns.
                        channelCall.StartTime = packet.Timestamp;
                        channelCall.LastContact = packet.Timestamp;
                        channelCall.Frequency = packet.Frequency;
                        channelCall.ServiceOptions = packet.ServiceOptions;
                        // Priority is copied only in the group and patch grants. The unit-to-unit
                        // and interconnect grants leave it at the CallObject default.
                        channelCall.Priority = packet.ServiceOptions.Priority;
                        channelCall.Emergency = packet.ServiceOptions.Emergency;
                        channelCall.Coded = packet.ServiceOptions.Protected;
                        channelCall.Duplex = packet.ServiceOptions.Duplex;
                        channelCall.Mode = packet.ServiceOptions.Mode;
                        channelCall.Group = 1;
                        // System, zone and site are read from the output record's identity as
                        // created. The system number is converted to hex text through IntToHex,
                        // and zone and site are written as decimal text.
                        channelCall.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                        channelCall.RFSS = g3Packet_1.ZoneID.ToString();
                        channelCall.Site = g3Packet_1.SiteID.ToString();
                        // GetSlots chooses the call's slot data. With more than one slot,
                        // SetCallChannelType sets the channel type and GetSlotNumber maps the
                        // channel number to a slot; otherwise the call is a single-slot FDMA call
                        // in slot 1. The identifier indexes channels directly, so it has to be
                        // within that collection.
                        if (channels[packet.Channel1.ChannelIdentifier].GetSlots() > 1)
                        {
                            SetCallChannelType(packet.Channel1.ChannelIdentifier, ref channelCall);
                            channelCall.Multislot = true;
                            // The slot comes from the channel bank's mapping of the channel
                            // number. It is fixed here, before the key is built, so two slots of
                            // one frequency give different keys.
                            channelCall.SlotNumber = channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber);
                        }
                        else
                        {	// Set the default here
                            channelCall.ChannelType = ChannelTypes.FDMA125Khz1SlotFullRate;
                            channelCall.Multislot = false;
                            channelCall.SlotNumber = 1;
                        }

                        //make call unique
                        channelCall.Key = packet.Frequency.ToString() + "-" + channelCall.SlotNumber;

                        //we may receive this packet more than once, but should only add a call the first time.
                        if (!corruption)
                        {
                            // On a corrupt packet, FirstSOC and BeginCall are skipped and First
                            // Start Of Call is not written, so the Call Index sent below is
                            // whatever the new call object holds. FirstSOC gets the call by
                            // reference, and its result alone decides whether BeginCall runs.
                            if (FirstSOC(ref channelCall))
                            {
                                // BeginCall receives the call by reference and runs before Call
                                // Index is read below, so whatever index the call holds afterwards
                                // is the one reported.
                                BeginCall(packet.Timestamp, ref channelCall);
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");
                            }
                            else
                            {
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "0");
                            }
                        }

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "0");
                        // Word Count is "2" in nearly every case, and Second Word is "0" here
                        // because this is the initial grant; the update cases write "1".
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_V_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Voice Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        // ID is the requesting unit and Talkgroup is the first group address.
                        // Group is written as the text "1" to match the call object's Group flag.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        // Call Index is read from the call object rather than the decoded packet,
                        // because this grant is the one that may have just started the call.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", channelCall.CallIndex.ToString());
                        // IsMultislot, not GetSlots, decides whether these fields are written.
                        // Slot Number is looked up again from the channel bank rather than taken
                        // from the call. Channel Type is the byte value of the call's ChannelType,
                        // so it reflects SetCallChannelType.
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channelCall.ChannelType).ToString());
                        }
                        // Service option fields come from the call's copy of the options, which is
                        // the packet's ServiceOptions assigned above.
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        // Only g3Packet_1 is sent for a group grant, because the grant describes a
                        // single channel entry.
                        break;
                    }


                // GROUP_CHANNEL_GRANT_UPDATE
                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT_UPDT:
                    {
                        // Setup channel(1)
                        // Need to clear a few data blocks
                        g3Packet_1.rawStatement[1, 1] = 0;
                        // Grid cells [1, 1] and [1, 2] of the first record and [0, 4] and [0, 5]
                        // of the second are zeroed after the shared copy. Neither record keeps
                        // those bytes of the original statement when it is sent.
                        g3Packet_1.rawStatement[1, 2] = 0;
                        g3Packet_2.rawStatement[0, 4] = 0;
                        g3Packet_2.rawStatement[0, 5] = 0;

                        // Channel 1's frequency is resolved before UpdateCall receives the packet
                        // by reference, so UpdateCall sees the resolved frequency whenever
                        // ValidChannel accepted the identifier.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // UpdateCall(1, ...) returns the call for the first channel entry. Because
                        // the packet is passed by reference, every packet field read after this
                        // line, including CallIndex, is read as UpdateCall left it.
                        ICallObject channelCall = UpdateCall(1, ref packet);
                        // Elapsed time is added to the first record from the StartTime and
                        // LastContact of the call returned just above.
                        GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_1);

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                        // Unlike the initial grant, an update writes Second Word "1" and First
                        // Start of Call "0", so it is recorded as a follow-up and never as a call
                        // start.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_V_CH_GRANT_UPDT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Voice Channel Grant Update");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start of Call", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        // Call Index comes from the packet, not from the returned call, unlike the
                        // initial grant, which reads its own call object.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            // Channel Type comes straight from the channel bank's channeltype,
                            // because no new call object is built for an update.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // A zero call index is reported as orphan call activity and forces Corrupt
                        // to "1", even when the decoder passed the packet as clean. The record is
                        // still sent.
                        if (packet.CallIndex == 0)
                        {
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Orphan Call Activity", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Corrupt", "1");
                        }
                        // Service options come from the call UpdateCall returned, not from the
                        // packet.
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);

                        // is there a 2nd group receing a grant?
                        if (packet.GroupAddress1 != packet.GroupAddress2)
                        {
                            // The frequency is zeroed before channel 2 is resolved, so when
                            // channel 2's identifier fails ValidChannel the second record reports
                            // 0 rather than channel 1's frequency. This block only runs when the
                            // second group address differs from the first.
                            packet.Frequency = 0;
                            // Setup channel(2)
                            if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_2))
                                packet.Frequency = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                            // The same packet is passed with entry 2, and channelCall now refers
                            // to the second entry's call. A returned call with CallIndex 0 causes
                            // no second record to be sent.
                            channelCall = UpdateCall(2, ref packet);
                            // Does the last channel exist?
                            if (channelCall.CallIndex != 0)
                            {
                                // The second record's elapsed time uses the second call's own
                                // start and last-contact times.
                                GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_2);
                                // fill in special details
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Second Word", "1");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Word Count", "2");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Code", "GRP_V_CH_GRANT_UPDT");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Type", "Group Voice Channel Grant Update");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Packet Type", "Channel Assignment");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "First Start of Call", "0");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Group", "1");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Bank ID", packet.Channel2.ChannelIdentifier.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Number", packet.Channel2.ChannelNumber.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                                // Talkgroup on the second record is the second group address. ID
                                // and Call Index are the same packet fields the first record used.
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Talkgroup", packet.GroupAddress2.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                                if (channels[packet.Channel2.ChannelIdentifier].IsMultislot)
                                {
                                    // Set appropriate fields
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Multislot", "1");
                                    // The second record takes its slot from the returned call
                                    // rather than from the channel bank, and it gets no Channel
                                    // Type field.
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Slot Number", channelCall.SlotNumber.ToString());
                                }
                                // packet.CallIndex is read again after the second UpdateCall, so
                                // it reflects the packet as that call left it. It is checked
                                // independently of the returned call's index tested above.
                                if (packet.CallIndex == 0)
                                {
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Orphan Call Activity", "1");
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Corrupt", "1");
                                }
                                SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_2);

                                // Send the packet for processing
                                SendPacket(ref g3Packet_2);
                            }
                        }
                        // The first record always goes out; the second goes out only for a
                        // differing group address whose call has a non-zero index.
                        break;
                    }


                // GROUP_CHANNEL_GRANT_UPDATE_EXPLICIT
                case OutBoundPacketOpcodeType.GRP_V_CH_GRANT_UPDT_EXP:
                    {
                        // The explicit update handles one channel entry only. It clears no grid
                        // cells and sends no second record; otherwise it writes the same fields as
                        // the plain group update.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // The packet is passed by reference here too, so the Call Index and orphan
                        // check below read the packet as UpdateCall left it.
                        ICallObject channelCall = UpdateCall(1, ref packet);
                        GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_1);
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_V_CH_GRANT_UPDT_EXP");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Voice Channel Update Explicit");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start of Call", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // The same orphan rule as the plain update applies: a zero packet call
                        // index flags orphan activity and Corrupt "1".
                        if (packet.CallIndex == 0)
                        {
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Orphan Call Activity", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Corrupt", "1");
                        }
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // UNIT_TO_UNIT_VOICE_CHANNEL_GRANT
                case OutBoundPacketOpcodeType.UU_V_CH_GRANT:
                    {
                        // Built the same way as the group grant but marked Private. GroupId still
                        // takes the first group address, and Priority is not copied.
                        ICallObject channelCall = new CallObject();
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        channelCall.UnitId = packet.SourceAddress;
                        channelCall.TargetID = packet.TargetAddress;
                        channelCall.GroupId = packet.GroupAddress1;
                        channelCall.CallActivityReceived = false;
                        channelCall.StartTime = packet.Timestamp;
                        channelCall.LastContact = packet.Timestamp;
                        channelCall.Frequency = packet.Frequency;
                        channelCall.ServiceOptions = packet.ServiceOptions;
                        channelCall.Emergency = packet.ServiceOptions.Emergency;
                        channelCall.Coded = packet.ServiceOptions.Protected;
                        channelCall.Duplex = packet.ServiceOptions.Duplex;
                        channelCall.Mode = packet.ServiceOptions.Mode;
                        // Private set to 1 is what marks this call as unit-to-unit. Group is not
                        // set.
                        channelCall.Private = 1;
                        channelCall.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                        channelCall.RFSS = g3Packet_1.ZoneID.ToString();
                        channelCall.Site = g3Packet_1.SiteID.ToString();
                        // The slot choice follows the group grant: GetSlots above one gives a
                        // multislot call; otherwise the call is single-slot in slot 1.
                        if (channels[packet.Channel1.ChannelIdentifier].GetSlots() > 1)
                        {
                            SetCallChannelType(packet.Channel1.ChannelIdentifier, ref channelCall);
                            channelCall.Multislot = true;
                            channelCall.SlotNumber = channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber);
                        }
                        else
                        {	// Set the default here
                            channelCall.ChannelType = ChannelTypes.FDMA125Khz1SlotFullRate;
                            channelCall.Multislot = false;
                            channelCall.SlotNumber = 1;
                        }

                        //make call unique
                        channelCall.Key = packet.Frequency.ToString() + "-" + channelCall.SlotNumber;

                        // As in the group grant, a corrupt packet skips call creation and leaves
                        // First Start Of Call unwritten.
                        if (!corruption)
                        {
                            //we may receive this packet more than once, but should only add a call the first time.
                            if (FirstSOC(ref channelCall))
                            {
                                // BeginCall runs before Call Index is read for the record, so the
                                // reported index is whatever the call holds after BeginCall.
                                BeginCall(packet.Timestamp, ref channelCall);
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");
                            }
                            else
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "0");
                        }

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "UU_V_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit To Unit Voice Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        // Private "1" on the record matches the call's flag. ID is the calling
                        // unit and Target ID the called unit, with no Talkgroup field.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", channelCall.CallIndex.ToString());
                        // The multislot fields follow the group grant's pattern. This grant is
                        // then sent without SetServiceOptionFields, unlike the group and
                        // interconnect grants.
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channelCall.ChannelType).ToString());
                        }

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // UNIT_TO_UNIT_ANSWER_REQUEST
                case OutBoundPacketOpcodeType.UU_ANS_REQ:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // An answer request starts no call and builds no call object; it only records
                    // the ring as a private event.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "UU_ANS_REQ");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit To Unit Answer Request");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Ring");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                    // ID and Source ID both take SourceID rather than SourceAddress. Target ID is
                    // the unit being asked to answer.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Source ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // Service options come straight from the packet, since no call object exists
                    // for a ring.
                    SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;


                // UNIT_TO_UNIT_VOICE_CHANNEL_GRANT_UPDATE
                case OutBoundPacketOpcodeType.UU_V_CH_GRANT_UPDT:
                    {
                        // This follows the group update for one channel entry, with Private and
                        // Target ID in place of Group and Talkgroup. No orphan check is made on a
                        // zero call index here.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // The packet is passed by reference, so the Call Index written below is
                        // the packet's value after UpdateCall.
                        ICallObject channelCall = UpdateCall(1, ref packet);
                        GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_1);
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "UU_V_CH_GRANT_UPDT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit To Unit Voice Channel Grant Update");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start of Call", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        // Call Index comes from the packet rather than the returned call, matching
                        // the group update.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }
                // TELEPHONE_INTERCONNECT_GRANT
                case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT:
                    {
                        // An interconnect grant uses the same call construction as the
                        // unit-to-unit grant, but is flagged with Interconnect set to 1.
                        ICallObject channelCall = new CallObject();
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        channelCall.UnitId = packet.SourceAddress;
                        channelCall.TargetID = packet.TargetAddress;
                        channelCall.GroupId = packet.GroupAddress1;
                        channelCall.CallActivityReceived = false;
                        channelCall.StartTime = packet.Timestamp;
                        channelCall.LastContact = packet.Timestamp;
                        channelCall.Frequency = packet.Frequency;
                        channelCall.ServiceOptions = packet.ServiceOptions;
                        channelCall.Emergency = packet.ServiceOptions.Emergency;
                        channelCall.Coded = packet.ServiceOptions.Protected;
                        channelCall.Duplex = packet.ServiceOptions.Duplex;
                        channelCall.Mode = packet.ServiceOptions.Mode;
                        // Interconnect set to 1 is the only flag that distinguishes this call from
                        // the unit-to-unit grant. Group and Private are not set.
                        channelCall.Interconnect = 1;
                        channelCall.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                        channelCall.RFSS = g3Packet_1.ZoneID.ToString();
                        channelCall.Site = g3Packet_1.SiteID.ToString();
                        if (channels[packet.Channel1.ChannelIdentifier].GetSlots() > 1)
                        {
                            SetCallChannelType(packet.Channel1.ChannelIdentifier, ref channelCall);
                            channelCall.Multislot = true;
                            channelCall.SlotNumber = channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber);
                        }
                        else
                        {	// Set the default here
                            channelCall.ChannelType = ChannelTypes.FDMA125Khz1SlotFullRate;
                            channelCall.Multislot = false;
                            channelCall.SlotNumber = 1;
                        }
                        //make call unique
                        channelCall.Key = packet.Frequency.ToString() + "-" + channelCall.SlotNumber;

                        // A corrupt packet skips FirstSOC and BeginCall, and the record goes out
                        // without First Start Of Call.
                        if (!corruption)
                        {
                            //we may receive this packet more than once, but should only add a call the first time.
                            if (FirstSOC(ref channelCall))
                            {
                                BeginCall(packet.Timestamp, ref channelCall);
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");
                            }
                            else
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "0");
                        }

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "TELE_INT_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Telephone Interconnect Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Interconnect", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        // CallTimer is reported as decoded. Only the interconnect grant and its
                        // update write this field.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CallTimer", packet.CallTimer.ToString());
                        // Call Index is read from the call object after any BeginCall, as in the
                        // other initial grants.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", channelCall.CallIndex.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channelCall.ChannelType).ToString());
                        }
                        // Service options come from the call's copy, so this grant reports them
                        // like the group grant does.
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // TELEPHONE_INTERCONNECT_GRANT_UPDATE
                case OutBoundPacketOpcodeType.TELE_INT_CH_GRANT_UPDT:
                    {
                        // One channel entry, like the unit-to-unit update, with Interconnect and
                        // CallTimer added. A zero call index is not flagged as orphan activity
                        // here.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // The packet is passed by reference, so CallTimer and Call Index below are
                        // read as UpdateCall left the packet.
                        ICallObject channelCall = UpdateCall(1, ref packet);
                        GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_1);
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "TELE_INT_CH_GRANT_UPDT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Telephone Interconnect Channel Grant Update");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start of Call", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Interconnect", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CallTimer", packet.CallTimer.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // Service options come from the call UpdateCall returned.
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // TELEPHONE_INTERCONNECT_ANSWER_REQUEST
                case OutBoundPacketOpcodeType.TELE_INT_ANS_REQ:
                    // Variables
                    Int64 Phone = 0;

                    // Decode the phone number
                    try
                    {
                        // Digits is not decoded for a corrupt packet, so Phone stays 0 and the
                        // Incomming Phone Number field reads "0".
                        if (!corruption)
                        {
                            // Convert.ToInt64 with base 2 reads the text of Digits as a binary
                            // number; for example, "101101" gives 45. Any character other than 0
                            // or 1 throws FormatException, and more than 64 digits throws
                            // OverflowException. Both are logged and Phone stays 0.
                            Phone = Convert.ToInt64(packet.Digits.ToString(), 2);
                        }
                    }
                    catch (Exception Ex) { LogError("Unable to decode digits: " + Ex.Message); }

                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // The record is still sent after a failed decode, with the number shown as 0.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "TELE_INT_ANS_REQ");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Telephone Interconnect Answer Request");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Ring");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Interconnect", "1");
                    // ID is the target unit being rung, taken from TargetAddress; no source unit
                    // is reported for an incoming call.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Incomming Phone Number", Phone.ToString());

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;


                // INDIVIDUAL_DATA_CHANNEL_GRANT
                case OutBoundPacketOpcodeType.IND_DATA_CH_GRANT:
                    {
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            // The frequency is resolved only when ValidChannel accepts the
                            // identifier; otherwise the decoded value is reported.
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // Data grants report the channel but build no call object, so nothing is
                        // tracked and no Call Index is written.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "IND_DATA_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Individual Data Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Data Channel Assignment");
                        // This is the individual variant: Private "1", the source unit as ID and
                        // the addressed unit as Target ID.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // GROUP_DATA_CHANNEL_GRANT
                case OutBoundPacketOpcodeType.GRP_DATA_CH_GRANT:
                    {
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            // The frequency lookup is the same as in the individual data grant.
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_DATA_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Data Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Data Channel Assignment");
                        // The group variant of the data grant writes Group and Talkgroup in place
                        // of Private and Target ID. There is still no call tracking and no service
                        // option fields.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // GROUP_DATA_CHANNEL_ANNOUNCEMENT
                case OutBoundPacketOpcodeType.GRP_DATA_CH_ANN:
                    {
                        // Setup channel(1)
                        // Need to clear a few data blocks
                        g3Packet_1.rawStatement[1, 1] = 0;
                        // The same cells as in the group voice update are zeroed before either
                        // announcement record is filled.
                        g3Packet_1.rawStatement[1, 2] = 0;
                        g3Packet_2.rawStatement[0, 4] = 0;
                        g3Packet_2.rawStatement[0, 5] = 0;
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // Filler Packet "1" marks the record, and Double Packet labels the two
                        // halves "A" and "B".
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Double Packet", "A");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_DATA_CH_ANN");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Data Channel Announcement");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Group Data Channel Announcement");
                        // The first record reports channel 1 with the first group address as
                        // Talkgroup; no source unit is involved in an announcement.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);

                        // is there a 2nd group receing a grant?
                        if (packet.GroupAddress1 != packet.GroupAddress2)
                        {
                            // Setup channel(2)
                            if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                            {
                                packet.Frequency = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                            }
                            // The B record mirrors the A record with channel 2 and the second
                            // group address. It is built only when the two group addresses differ.
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Word Count", "2");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Filler Packet", "1");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Double Packet", "B");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Code", "GRP_DATA_CH_ANN");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Type", "Group Data Channel Announcement");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Packet Type", "Group Data Channel Announcement");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Bank ID", packet.Channel2.ChannelIdentifier.ToString());
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Number", packet.Channel2.ChannelNumber.ToString());
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Talkgroup", packet.GroupAddress2.ToString());
                            if (channels[packet.Channel2.ChannelIdentifier].IsMultislot)
                            {
                                // Set appropriate fields
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Multislot", "1");
                                // Slot data for the B record is looked up from channel 2's bank
                                // entry.
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Slot Number", channels[packet.Channel2.ChannelIdentifier].GetSlotNumber(packet.Channel2.ChannelNumber).ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel2.ChannelIdentifier].channeltype).ToString());
                            }

                            // Send the packet for processing
                            SendPacket(ref g3Packet_2);
                        }
                        break;
                    }
                // GROUP_DATA_CHANNEL_ANNOUNCEMENT_EXPLICIT
                case OutBoundPacketOpcodeType.GRP_DATA_CH_ANN_EXP:
                    {
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            // Both channels are resolved, into Frequency and Frequency2. Only
                            // channel 1's values and the first group address are written to the
                            // record.
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency2 = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // Filler Packet "1" marks this record, but no Double Packet label is
                        // written because only one record is produced.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_DATA_CH_ANN_EXP");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Data Channel Announcement Explicit");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Group Data Channel Announcement");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }

                        // Service options are taken from the packet, since no call object exists
                        // for a data announcement.
                        SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // SNDCP_DATA_CHANNEL_GRANT 
                case OutBoundPacketOpcodeType.SN_DATA_CH_GRANT:
                    {
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            // Both lookups below write packet.Frequency. When channel 2 validates,
                            // its frequency replaces channel 1's and is the one reported; when
                            // only channel 1 validates, channel 1's stays.
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SN_DATA_CH_GRANT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "SNDCP Data Channel Grant");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Data Channel Assignment");
                        // ID is the target address. Both channel identifiers and numbers are
                        // reported under transmit (T) and receive (R) labels.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_3 Chan(T) ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_4 Chan(T) Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_5 Chan(R) ID", packet.Channel2.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_6 Chan(R) Number", packet.Channel2.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        // Slot data follows channel 2's bank entry, the same entry whose frequency
                        // wins above when it validates.
                        if (channels[packet.Channel2.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel2.ChannelIdentifier].GetSlotNumber(packet.Channel2.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel2.ChannelIdentifier].channeltype).ToString());
                        }
                        // Service options come from the packet, and no call is tracked for an
                        // SNDCP grant.
                        SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // SNDCP_DATA_PAGE_REQUEST
                case OutBoundPacketOpcodeType.SN_DATA_PAGE_REQ:
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // A page request carries no channel, so only labels, the data access
                        // control value and the target unit are reported.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SN_DATA_PAGE_REQ");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "SNDCP Data Page Request");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Data Page Request");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Data Access Control", packet.DataAccessControl.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // SNDCP_DATA_CHANNEL_ANNOUNCEMENT_EXPLICIT
                case OutBoundPacketOpcodeType.SN_DATA_CH_ANN_EXP:
                    {
                        // setup additional details and datablock fields
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            // Transmit and receive frequencies go into separate properties,
                            // Frequency1 and Frequency2, so neither lookup overwrites the other.
                            packet.Frequency1 = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency2 = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                        }
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SN_DATA_CH_ANN_EXP");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "SNDCP Data Channel Announcement Explicit");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Data Channel Announcement");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_4 Chan(T) ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_5 Chan(T) Number", packet.Channel1.ChannelNumber.ToString());
                        // The (T) and (R) frequency fields are always written, even when the value
                        // is 0.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_Frequency (T)", packet.Frequency1.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_6 Chan(R) ID", packet.Channel2.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_7 Chan(R) Number", packet.Channel2.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_Frequency (R)", packet.Frequency2.ToString());
                        // check the transmit frequency
                        if (packet.Frequency1 != 0)
                        {
                            // The generic Frequency field and slot data are written only when the
                            // transmit frequency is non-zero. A zero transmit frequency leaves
                            // them out while the labelled (T) and (R) fields are still present.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency1.ToString());
                            if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                            {
                                // Set appropriate fields
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                            }
                        }
                        // The access values are written with each property's own ToString output.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Data Access Control", packet.DataAccessControl.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "AutonomousAccess", packet.AutonomousAccess.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "RequestedAccess", packet.RequestedAccess.ToString());
                        SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // STATUS_UPDATE
                case OutBoundPacketOpcodeType.STS_UPDT:
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // A status update reports the decoded status values with no lookup. ID is
                        // the source unit and Target ID the addressed unit.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "STS_UPDT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Status Update");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Status");
                        // Status and RadioStatus are reported as two separate fields, both from
                        // the decoded packet.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Status", packet.Status.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Radio Status", packet.RadioStatus.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // STATUS_QUERY
                case OutBoundPacketOpcodeType.STS_Q:
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // A status query carries no status value, only the two units.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "STS_Q");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Status Query");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Status");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // MESSAGE_UPDATE
                case OutBoundPacketOpcodeType.MSG_UPDT:
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "MSG_UPDT");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Message Update");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Message");
                        // The message value is written with its ToString output. ID and Target ID
                        // follow the status update's convention.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Message", packet.Message.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // RADIO_UNIT_MONITOR_COMMAND
                case OutBoundPacketOpcodeType.RAD_MON_CMD:
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "RAD_MON_CMD");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Radio Unit Monitor Command");
                        // The Packet Type text carries a "P25: " prefix here, unlike the OSP Type
                        // label on the line above.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "P25: Radio Monitor Command");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }


                // CALL_ALERT
                case OutBoundPacketOpcodeType.CALL_ALRT:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // A call alert builds no call object and starts no call tracking.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "CALL_ALRT");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Call Alert");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Call Alert");
                    // As in the answer request, ID and Source ID both take SourceID. Target ID is
                    // the alerted unit.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Source ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;


                // ACKNOWLEDGE_RESPONSE
                case OutBoundPacketOpcodeType.ACK_RSP_FNE:
                    // Setup

                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());

                    // ServiceType names the inbound request being acknowledged. Cast to
                    // InBoundPacketOpcodeType, it selects the Packet Type label, and an unlisted
                    // service gets the generic Acknowledgement label.
                    switch ((InBoundPacketOpcodeType)packet.ServiceType)
                    {
                        case InBoundPacketOpcodeType.TELE_INT_PSTN_REQ:
                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "ACK_RSP_FNE");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Acknowledge Response FNE");
                            // An acknowledged interconnect PSTN request is labelled Ack Call
                            // Alert.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Ack Call Alert");
                            break;

                        case InBoundPacketOpcodeType.CAN_SRV_REQ:
                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "ACK_RSP_FNE");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Acknowledge Response FNE");
                            // An acknowledged cancel request gets its own label and no further
                            // fields.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Ack Cancel Service Request");
                            break;

                        // An emergency alarm acknowledgement produces two records: an Affiliation
                        // Function record on g3Packet_2 sent first, then the Extended Function
                        // record on g3Packet_1 after the switch. Duplicates are filtered first
                        // through currentEmergencies.
                        case InBoundPacketOpcodeType.EMRG_ALRM_REQ:
                            // Since we cannot always trust our timestamp from a call that retransmits frequently, we will
                            // check our SortedList to see if this is a true emergency alert.

                            // Do we already have an emergency for this call on hand?
                            if (currentEmergencies.ContainsKey(packet.TargetAddress.ToString()))
                            {
                                // Parse the time from this alert
                                DateTime tmpTime = currentEmergencies[packet.TargetAddress.ToString()];
                                // Entries are keyed by the target address text and hold the first
                                // accepted timestamp. A repeat within 1 second returns from the
                                // whole method and sends nothing. The stored time is not
                                // refreshed: alarms every 0.5 s from 10:00:00.0 pass at 0.0, drop
                                // at 0.5 and at 1.0 (exactly 1 is not above 1), and pass again at
                                // 1.5.
                                if ((packet.Timestamp - tmpTime).TotalSeconds > 1)
                                {
                                    // An entry older than 1 second is removed so the Add below
                                    // stores this packet's time.
                                    currentEmergencies.Remove(packet.TargetAddress.ToString());
                                }
                                else
                                {
                                    // This return skips every record, including the
                                    // acknowledgement on g3Packet_1.
                                    return;
                                }
                            }
                            // By this point the key is never present: a recent entry returned and
                            // an older one was removed. The test still keeps Add from throwing
                            // ArgumentException on a duplicate key.
                            if (!currentEmergencies.ContainsKey(packet.TargetAddress.ToString()))
                            {
                                // The stored time starts the next one-second window for this
                                // target.
                                currentEmergencies.Add(packet.TargetAddress.ToString(), packet.Timestamp);
                            }

                            // Create the Affiliation Function packet that will preceed this data
                            g3Packet_2.rawStatement[0, 5] = 0;
                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Word Count", "2");
                            // The companion record reuses the shared raw bytes with cell [0, 5]
                            // cleared just above. It is labelled as an affiliation-function
                            // emergency for the target unit.
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Code", "ACK_RSP_FNE");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Type", "Acknowledge Response FNE");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Packet Type", "Affiliation Function");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Affiliation Function", "Emergency Alarm");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Emergency", "1");
                            // ID on the companion record is the target address, the same unit the
                            // duplicate filter is keyed on.
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                            // Send the packet for processing
                            SendPacket(ref g3Packet_2);

                            // Sleep here to let the packet process before sending the 2nd one
                            Thread.Sleep(500);

                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                            // g3Packet_2 has already gone out, and the 500 ms sleep above blocks
                            // this thread before the second record is labelled and sent at the end
                            // of the case. Every emergency acknowledgement that passes the filter
                            // therefore delays the method by half a second.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "ACK_RSP_FNE");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Acknowledge Response FNE");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Emergency Alarm");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Emergency", "1");
                            // ACK "1" marks this second record as the acknowledgement half of the
                            // pair.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ACK", "1");
                            break;

                        default:
                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "ACK_RSP_FNE");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Acknowledge Response FNE");
                            // Any other acknowledged service gets the generic Acknowledgement
                            // label; its name still goes into Service below.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Acknowledgement");
                            break;
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Service",
                                                                ((InBoundPacketOpcodeType)packet.ServiceType).ToString());
                    // With valid additional information and an extended address, the WACN, system
                    // and target identifiers are added. Valid information without an extended
                    // address adds nothing, and invalid information puts the service name in
                    // Reason instead.
                    if (packet.AdditionalInformationValid == true)
                    {
                        if (packet.ExtendedAddress == true)
                        {
                            // fill in special details
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 WACN", packet.WACNID.ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                            // Target ID here comes from TargetID, a different property from the
                            // TargetAddress already written as ID.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetID.ToString());
                        }
                    }
                    else
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", ((InBoundPacketOpcodeType)packet.ServiceType).ToString());

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // QUEUED_RESPONSE
                case OutBoundPacketOpcodeType.QUE_RSP:
                    {
                        // Create call object so we can log the details
                        ICallObject queuedCallObject = new CallObject();
                        // A corrupt queued response builds no call details. Only the generic
                        // fields below are written, and the Call Index is that of the empty call
                        // object.
                        if (!corruption)
                        {
                            bool busyCall = false;

                            // fill in the call object
                            queuedCallObject.UnitId = packet.TargetAddress;
                            queuedCallObject.CallActivityReceived = false;
                            queuedCallObject.StartTime = packet.Timestamp;
                            // LastContact is set half a second after StartTime, so a queued or
                            // busy record spans 500 ms from the start.
                            queuedCallObject.LastContact = packet.Timestamp.AddMilliseconds(500);
                            queuedCallObject.ServiceOptions = packet.ServiceOptions;
                            queuedCallObject.Emergency = packet.ServiceOptions.Emergency;
                            queuedCallObject.Coded = packet.ServiceOptions.Protected;
                            queuedCallObject.Duplex = packet.ServiceOptions.Duplex;
                            queuedCallObject.Mode = packet.ServiceOptions.Mode;
                            // Busy records are keyed by the waiting unit's address, not by
                            // frequency and slot as granted calls are.
                            queuedCallObject.Key = queuedCallObject.UnitId.ToString();
                            queuedCallObject.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                            queuedCallObject.RFSS = g3Packet_1.ZoneID.ToString();
                            queuedCallObject.Site = g3Packet_1.SiteID.ToString();
                            // The requested service decides which of Group, Private or
                            // Interconnect is set. Any other service sets none of them, and the
                            // additional-information block below then writes nothing.
                            switch ((InBoundPacketOpcodeType)packet.ServiceType)
                            {
                                // GROUP CALLS
                                case InBoundPacketOpcodeType.GRP_V_REQ:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                                    queuedCallObject.Group = 1;
                                    break;

                                // PRIVATE CALLS
                                case InBoundPacketOpcodeType.UU_V_REQ:
                                case InBoundPacketOpcodeType.UU_ANS_RSP:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                                    queuedCallObject.Private = 1;
                                    break;

                                // INTERCONNECT CALLS
                                case InBoundPacketOpcodeType.TELE_INT_DIAL_REQ:
                                case InBoundPacketOpcodeType.TELE_INT_ANS_RSP:
                                case InBoundPacketOpcodeType.TELE_INT_PSTN_REQ:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Interconnect", "1");
                                    queuedCallObject.Interconnect = 1;
                                    break;
                            }
                            // Codes 0x40 to 0x42 are the only ones treated as busy. The other
                            // listed codes only set Reason, and codes that are not listed set
                            // neither Reason nor the busy flag.
                            switch (packet.ReasonCode)
                            {
                                case 0x10:		// REQUESTING_UNIT_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The requesting unit is active in another service");
                                    break;
                                case 0x20:		// TARGET_UNIT_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The target unit is active in another service");
                                    break;
                                case 0x2F:		// REMOTE_UNIT_QUEUED_CALL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target unit has queued this call");
                                    break;
                                case 0x30:		// TARGET_GROUP_ALREADY_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target group is currently active");
                                    break;
                                case 0x40:		// CHANNEL_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Channel resources are not currently available");
                                    // The busy flag sends the record through BusyPacket below
                                    // instead of labelling it as a plain Queued Response.
                                    busyCall = true;
                                    break;
                                case 0x41:		// TELEPHONE_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Telephone resources are not currently available");
                                    busyCall = true;
                                    break;
                                case 0x42:		// DATA_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Data resources are not corrently available");
                                    busyCall = true;
                                    break;
                                case 0x50:		// SUPERSEDING_SERVICE_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Superseding service currently active");
                                    break;
                            }

                            // This block depends on the flags the service switch set. The chain
                            // checks Group first, then Private, then Interconnect, so only the
                            // first match writes anything.
                            if (packet.AdditionalInformationValid == true)
                            {
                                if (queuedCallObject.Group == 1)
                                {
                                    queuedCallObject.GroupId = packet.GroupAddress1;
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                                }
                                else if (queuedCallObject.Private == 1)
                                {
                                    // For a private call the target comes from SourceAddress,
                                    // since UnitId already holds the waiting unit from
                                    // TargetAddress.
                                    queuedCallObject.TargetID = packet.SourceAddress;
                                }
                                else if (queuedCallObject.Interconnect == 1)
                                {
                                    // Only interconnect requests report the expected queue time,
                                    // under Est. Busy Time.
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Est. Busy Time", packet.ExpectedQTime.ToString());
                                }
                            }

                            if (busyCall)
                            {
                                // BusyPacket takes the call by reference. A true result marks the
                                // first busy record for this unit, with First Start Of Call "1"
                                // and Second Word "0"; false marks a repeat, with Second Word "1".
                                // Both are labelled Busy.
                                if (BusyPacket(ref queuedCallObject))
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");

                                    // fill in the generic fields
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "0");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Busy");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Busy", "1");
                                }
                                else
                                {
                                    // fill in the generic fields
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Busy");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Busy", "1");
                                }
                            }
                            else
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Queued Response");
                        }
                        // fill in the generic fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        // These generic fields are written for clean and corrupt packets alike,
                        // after any busy or queued labelling.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "QUE_RSP");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Queue Response");

                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                        // Call Index is read after BusyPacket, which received the call by
                        // reference. For non-busy or corrupt responses it is the index of the new,
                        // untracked object.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", queuedCallObject.CallIndex.ToString());

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // EXTENDED_FUNCTION_COMMAND
                case OutBoundPacketOpcodeType.EXT_FNCT_CMD:
                    // Only the unit control-command class is decoded. Any other class goes
                    // straight to Target ID and is sent with none of the fields below, not even
                    // Word Count.
                    switch (packet.ExtendedFunctionClass)
                    {
                        case ExtendedFunctionClassType.ControlCommand_Unit:
                            // Each operand sets its own label. The ACK variants add Ack "1", the
                            // detach operands use their own Packet Type instead of Extended
                            // Function, and ID is always the extended function's source address.
                            switch (packet.ExtendedFunctionOperand)
                            {
                                // reset
                                case ExtendedFunctionOperandType.RadioCheck:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    // A radio check is labelled as a request for radio
                                    // affiliation. Its ACK form below uses the same label plus
                                    // Ack.
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Request Radio Affiliation");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioDetach:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    // Detach uses a "P25: " Packet Type and writes no Extended
                                    // Function field.
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "P25: Radio Detach");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioUninhibit:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioInhibit:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Selective Inhibit");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioCheckACK:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Request Radio Affiliation");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Ack", "1");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioDetachACK:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "P25: Radio Detach ACK");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioUninhibitACK:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Cancel Selective Inhibit");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Ack", "1");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                case ExtendedFunctionOperandType.RadioInhibitACK:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Selective Inhibit");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Ack", "1");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                                // An unrecognised operand still produces an Extended Function
                                // record, labelled Unknown, with the source address as ID.
                                default:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Unknown");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.ExtendedFunctionSourceAddress.ToString());
                                    break;
                            }
                            // After the class switch, every extended function record gets the
                            // target address as Target ID and is sent.
                            break;
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // DENY_RESPONSE
                case OutBoundPacketOpcodeType.DENY_RSP:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "DENY_RSP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Deny Response");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Reject Reason");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    // The raw reason code is always written as Reject Code, so an unlisted code
                    // still leaves a trace even though the table below writes no Reason for it.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reject Code", packet.ReasonCode.ToString());

                    // With valid additional information, a group request reports its talkgroup and
                    // service options, while private and interconnect requests report the source
                    // address as Target ID. Any other service adds nothing here.
                    switch ((InBoundPacketOpcodeType)packet.ServiceType)
                    {
                        // GROUP CALLS
                        case InBoundPacketOpcodeType.GRP_V_REQ:
                            if (packet.AdditionalInformationValid == true)
                            {
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                                SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                            }
                            break;

                        // PRIVATE CALLS
                        case InBoundPacketOpcodeType.UU_V_REQ:
                        case InBoundPacketOpcodeType.UU_ANS_RSP:
                        // INTERCONNECT CALLS
                        case InBoundPacketOpcodeType.TELE_INT_DIAL_REQ:
                        case InBoundPacketOpcodeType.TELE_INT_ANS_RSP:
                        case InBoundPacketOpcodeType.TELE_INT_PSTN_REQ:
                            // The five private and interconnect services share one branch, so all
                            // of them report the requester the same way.
                            if (packet.AdditionalInformationValid == true)
                            {
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.SourceAddress.ToString());
                            }
                            break;
                    }

                    //from P25 Table 5.167
                    switch (packet.ReasonCode)
                    {
                        // Each listed code writes a short mnemonic under P25 Reason and readable
                        // text under Reason. Codes that are not listed, such as 0x05, write
                        // neither, and only Reject Code remains.
                        case 0x10:		// INVALID_REQUESTING_UNIT_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INV_REQ_ID_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid requesting ID");
                            break;
                        case 0x11:		// DISABLED_REQUESTING_UNIT_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DISABLED_REQ_ID_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Requesting unit is not authorized for this service");
                            break;
                        case 0x20:		// INVALID_TARGET_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INV_TARGET_ID_REJ_");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid target ID");
                            break;
                        case 0x21:		// DISABLED_TARGET_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DISABLED_TARGET_ID_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Disabled target ID");
                            break;
                        case 0x2F:		// TARGET_REFUSED_CALL_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_REFUSED_CALL_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target refused call");
                            break;
                        case 0x30:		// INVALID_TARGET_GROUP_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_TG_INVALId_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid target group");
                            break;
                        case 0x31:		// DISABLED_TARGET_GROUP_ID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_TG_DISABLED_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Disabled target group");
                            break;
                        case 0x40:		// INVALID_PHONE_NUMBER_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INVALID_PHONE_NUM_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid phone number");
                            break;
                        case 0x41:		// DIALING_RULES_VIOLATION_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DIALING_RULES_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Telephone number not authorized");
                            break;
                        case 0x42:		// PSTN_ADDRESS_INVALID_REJ
                            // The mnemonic and the text for 0x42 are written exactly as given
                            // here; the record shows both strings.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INT_SERVER_FAILURE_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "PSTN address is not valid");
                            break;
                        case 0x50:		// CALL_TIMEOUT_TR_TIMER_EXP_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "CALL_TIMEOUT_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Call time-out has occurred");
                            break;
                        case 0x51:		// LANDLINE_DISCONNECT_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "LANDLINE_TERMINATED_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Landline has terminated this call");
                            break;
                        case 0x52:		// CALL_TERM_BY_INDIVIDUAL_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "IND_TERMINATED_CALL_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Subscriber unit has terminated call");
                            break;
                        case 0x5F:		// RESOURCE_PREEMPTION_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "RSRC_PREEMPTION_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Call has been pre-empted");
                            break;
                        case 0x60:		// SITE_ACCESS_DENIAL
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "SITE_ACCESS_DENIAL");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Site access denial");
                            break;
                        case 0xF0:		// CALL_OPTIONS_NOT_VALID_REJ
                            // The 0xF0 to 0xF3 codes use "P25: " prefixed texts as their mnemonic
                            // rather than an upper-case code.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Call options not valid");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The call options are not valid for this service");
                            break;
                        case 0xF1:		// PROTECTION_OPTION_NOT_VALID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Protection options not valid");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "protection service option is not valid");
                            break;
                        case 0xF2:		// DUPLEX_OPTION_NOT_VALID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Duplex options not valid");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "duplex service optio is not valid");
                            break;
                        case 0xF3:		// CIRCUIT_PACKET_OPTION_NOT_VALID_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Circuit/Packet option is not valid");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Circuit/Packet option is not valid");
                            break;
                        case 0xFF:		// FEATURE_NOT_SUPPORTED_REJ
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "FEATURE_NOT_SUPPORTED_REJ");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The system does not support this service");
                            break;
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    // A deny response is always sent, with or without a Reason field.
                    break;

                // GROUP_AFFILIATION_RESPONSE
                case OutBoundPacketOpcodeType.GRP_AFF_RSP:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_AFF_RSP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Affiliation Response");
                    // Packet Type is the string that GWEnumerations.StringValueOf gives for the
                    // affiliation value, so the label follows that enum's mapping.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", GWEnumerations.StringValueOf(packet.GroupAffiliationValue));
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                    // The announcement group is reported next to the affiliated talkgroup, with
                    // the target unit as ID.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Announcement Group", packet.AnnouncementGroupAddress.ToString());
                    // LocalGlobal is written as "1" or "0" from the boolean.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "LocalGlobal", packet.LocalGlobal ? "1" : "0");
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // SECONDARY_CONTROL_CHANNEL_BROADCAST_EXPLICIT
                case OutBoundPacketOpcodeType.SCCB_EXP:
                    // Setup
                    // fill in site specific details
                    if (!corruption)
                    {
                        // On a clean packet the broadcast RFSS and site become the class's
                        // reported identity and this record's zone and site, both on the record
                        // and in its decoder settings. Convert.ToUInt16 throws OverflowException
                        // for values outside 0 to 65535.
                        ReportedRFSS = packet.RFSubSystemID.ToString();
                        g3Packet_1.ZoneID = Convert.ToUInt16(packet.RFSubSystemID);
                        g3Packet_1.Decoder.SetSettingByName("Zone ID", g3Packet_1.ZoneID.ToString());
                        ReportedSite = packet.SiteID.ToString();
                        g3Packet_1.SiteID = packet.SiteID;
                        g3Packet_1.Decoder.SetSettingByName("Site ID", g3Packet_1.SiteID.ToString());
                    }
                    // Both channels' frequencies are kept separately, in Frequency1 and
                    // Frequency2, and reported as (T) and (R).
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency1 = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency2 = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // Filler Packet "1" marks this broadcast. RFSS and site are written twice,
                    // under the P25 and the Reported labels.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SCCB_EXP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Secondary Control Channel Broadcast Explicit");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Secondary Control Channel");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 RFSS", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Site", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_4 Chan(T) Identifier", packet.Channel1.ChannelIdentifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_5 Chan(T) Number", packet.Channel1.ChannelNumber.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_Frequency (T)", packet.Frequency1.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_7 Chan(T) Identifier", packet.Channel2.ChannelIdentifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_8 Chan(T) Number", packet.Channel2.ChannelNumber.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25_Frequency (R)", packet.Frequency2.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // GROUP_AFFILIATION_QUERY
                case OutBoundPacketOpcodeType.GRP_AFF_Q:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "GRP_AFF_Q");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Group Affiliation Query");
                    // A group affiliation query reports the querying source and the queried
                    // target, with no talkgroup.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Group Affiliation Query");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // LOCATION_REGISTRATION_RESPONSE
                case OutBoundPacketOpcodeType.LOC_REG_RSP:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "LOC_REG_RSP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Location Registration Response");
                    // Packet Type comes from the registration value's string mapping, which the
                    // unit registration response also uses.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", GWEnumerations.StringValueOf(packet.RegistrationValue));
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Site", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 RFSS", packet.RFSubSystemID.ToString());
                    // ID is the target unit, reported with the registration area's site and RFSS
                    // under both P25 and Reported labels.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // UNIT_REGISTRATION_RESPONSE
                case OutBoundPacketOpcodeType.U_REG_RSP:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "U_REG_RSP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit Registration Response");
                    // Packet Type follows the registration value, so different outcomes show
                    // different labels.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", GWEnumerations.StringValueOf(packet.RegistrationValue));
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Source ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Source Address", packet.SourceAddress.ToString());
                    // Reason, ID and Source Address all carry SourceAddress, while Source ID
                    // carries SourceID.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", packet.SourceAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", packet.SystemID.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // UNIT_REGISTRATION_COMMAND
                case OutBoundPacketOpcodeType.U_REG_CMD:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "U_REG_CMD");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit Registration Command");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Registration Command");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                    // Target ID comes from TargetID, while ID is the source address.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetID.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // AUTHENTICATION_COMMAND
                case OutBoundPacketOpcodeType.AUTH_CMD:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "AUTH_CMD");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Authentication Command");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Authentication Command");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // The target address is written twice, as Target ID and as Display Target ID.
                    // The system is written under both Reported and P25 labels.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Display Target ID", packet.TargetAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 WACN", packet.WACNID.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // UNIT_DEREGISTRATION_ACK
                case OutBoundPacketOpcodeType.U_DE_REG_ACK:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "U_DE_REG_ACK");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Unit De-Registration ACK");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Deaffiliation");
                    // A de-registration acknowledgement is recorded as a Deaffiliation extended
                    // function, with the flag written as its own field.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Deaffiliation", "1");
                    // ID and Source ID both take SourceID. The system and WACN follow, as in the
                    // authentication command.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Source ID", packet.SourceID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 WACN", packet.WACNID.ToString());

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // SYSTEM_IDENTIFIER_UPDATE
                case OutBoundPacketOpcodeType.MOT_IDEN_UP_TDMA:
                    // Setup
                    // set the archive flag
                    g3Packet_1.Archive = false;
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // The archive flag set just above keeps channel bank records out of the
                    // archive. Double Packet and Channel Bank ID both carry the bank identifier.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Double Packet", packet.Identifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Identification Update");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Identifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", packet.ChannelType.ToString());
                    // The transmit offset is written under Transmit Offset TDMA, separate from the
                    // Transmit Offset field used by the other identifier updates.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Transmit Offset TDMA", packet.TransmitOffset.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Spacing", packet.ChannelSpacing.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Base Frequency", packet.BaseFrequency.ToString());
                    // fill in special details
                    if (packet.Identifier < 0 || packet.Identifier > 15)
                    {
                        // Identifiers outside 0 to 15, such as 16 or -1, mark the packet corrupt.
                        // The channel bank below is then left unchanged while the record and its
                        // fields are still sent. An in-range identifier on a packet already marked
                        // corrupt is skipped as well.
                        corruption = true;
                    }
                    if (!corruption)
                    {
                        // save the parameters 
                        channels[packet.Identifier].source = "system";
                        // This update stores the channel type along with spacing and base
                        // frequency, and sets source to "system". Later grants read this bank
                        // entry through GetFrequency, GetSlots, GetSlotNumber and IsMultislot.
                        channels[packet.Identifier].channeltype = (ChannelTypes)packet.ChannelType;
                        channels[packet.Identifier].channelSpacing = packet.ChannelSpacing;
                        channels[packet.Identifier].baseFrequency = packet.BaseFrequency;
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // IDENTIFIER_UPDATE_VU
                case OutBoundPacketOpcodeType.IDEN_UP_VU:
                    // The VHF/UHF bank update reports bandwidth and transmit offset from their
                    // VU-specific properties.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "IDEN_UP_VU");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Identification Update VHF/UHF");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Identifier Update VHF/UHF");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Identifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "BandWidth", packet.BandWidthVU.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Transmit Offset", packet.TransmitOffsetVU.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Spacing", packet.ChannelSpacing.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Base Frequency", packet.BaseFrequency.ToString());
                    try
                    {
                        // No 0 to 15 check runs here. Any exception from indexing channels is
                        // caught and logged, and the record is still sent. This update does not
                        // change the bank's channel type.
                        if (!corruption)
                        {
                            channels[packet.Identifier].source = "System";
                            // Only spacing and base frequency are stored, with source "System".
                            channels[packet.Identifier].channelSpacing = packet.ChannelSpacing;
                            channels[packet.Identifier].baseFrequency = packet.BaseFrequency;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex.Message);
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // TIME_DATE_ANNOUNCEMENT
                case OutBoundPacketOpcodeType.TIME_DATE_ANN:
                    // Setup

                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "TIME_DATE_ANN");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Time Date Announcement");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Date Time");
                    // Each part of the reported timestamp is written as its own number with no
                    // zero padding. For example, 5 March gives System Day "5" and System Month
                    // "3"; 09:07:03 gives Hour "9", Minute "7" and Second "3".
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Day", packet.ReportedTimestamp.Day.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Month", packet.ReportedTimestamp.Month.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Year", packet.ReportedTimestamp.Year.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Minute", packet.ReportedTimestamp.Minute.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Hour", packet.ReportedTimestamp.Hour.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Second", packet.ReportedTimestamp.Second.ToString());

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;


                // ROAMING_ADDRESS_COMMAND
                case OutBoundPacketOpcodeType.ROAM_ADDR_CMD:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "ROAM_ADDR_CMD");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Roaming Address Command");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "P25: Roaming Address Command");
                    // The roaming command reports TargetID, the system under both Reported and P25
                    // labels, the WACN, and the stack operation.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 WACN", packet.WACNID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Stack operation", packet.StackOperation.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // SYSTEM_SERVICE_BROADCAST
                case OutBoundPacketOpcodeType.SYS_SRV_BCST:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SYS_SRV_BCST");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "System Service Broadcast");
                    // Only labels are written. The broadcast's service contents are not decoded
                    // into fields.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "System Status");
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // SECONDARY_CONTROL_CHANNEL_BROADCAST
                case OutBoundPacketOpcodeType.SCCB:
                    // Setup
                    // Need to clear a few data blocks
                    g3Packet_1.rawStatement[1, 0] = 0;
                    // This opcode clears cells [1, 0] and [1, 1] of the first record, a different
                    // pair from the voice and data announcement cases, plus [0, 4] and [0, 5] of
                    // the second.
                    g3Packet_1.rawStatement[1, 1] = 0;
                    g3Packet_2.rawStatement[0, 4] = 0;
                    g3Packet_2.rawStatement[0, 5] = 0;

                    if (!corruption)
                    {
                        // On a clean packet both records take the broadcast RFSS and site, so the
                        // optional second record carries the same identity as the first.
                        ReportedRFSS = packet.RFSubSystemID.ToString();
                        g3Packet_1.ZoneID = Convert.ToUInt16(packet.RFSubSystemID);
                        g3Packet_2.ZoneID = Convert.ToUInt16(packet.RFSubSystemID);
                        g3Packet_1.Decoder.SetSettingByName("Zone ID", g3Packet_1.ZoneID.ToString());
                        g3Packet_2.Decoder.SetSettingByName("Zone ID", g3Packet_2.ZoneID.ToString());
                        ReportedSite = packet.SiteID.ToString();
                        g3Packet_1.SiteID = packet.SiteID;
                        g3Packet_2.SiteID = packet.SiteID;
                        g3Packet_1.Decoder.SetSettingByName("Site ID", g3Packet_1.SiteID.ToString());
                        g3Packet_2.Decoder.SetSettingByName("Site ID", g3Packet_2.SiteID.ToString());
                    }
                    // Both lookups use the first record for ValidChannel. Their results go into
                    // Frequency1 and Frequency2, which decide below whether a second record is
                    // sent.
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency1 = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency2 = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                    }

                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // Auto "0" and Double Packet "A" mark this as the first record of a possible
                    // pair.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Auto", "0");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Double Packet", "A");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "SCCB");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Secondary Control Channel Broadcast");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Secondary Control Channel");
                    // Reported System ID comes from the class's SystemID, not from the packet.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 RFSS", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency1.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                    if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                    {
                        // Set appropriate fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                    }

                    // Each bit of SystemServiceClass turns on one field: 0x80 authentication, 0x40
                    // registration, 0x20 voice, 0x10 data, 0x04 backup only, 0x02 update, 0x01
                    // composite. For example, 0x70 sets the registration, voice and data fields.
                    // Bit 0x08 is not tested, and a clear bit writes no field at all rather than
                    // "0".
                    if (((int)packet.Channel1.SystemServiceClass & 0x80) == 0x80)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Authentication Service", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x4) == 0x4)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Backup Control Channel Only", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x1) == 0x1)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Composite Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x10) == 0x10)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Data Service Requests", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x40) == 0x40)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Registration Services", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x2) == 0x2)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Update Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x20) == 0x20)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Voice Service Requests", "1");
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);

                    // is there a 2nd frequency that is different from the first one
                    if (packet.Frequency1 != packet.Frequency2)
                    {
                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Word Count", "2");
                        // The B record is built only when the two frequencies differ. When they
                        // are equal, including both 0, only the A record goes out.
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Filler Packet", "1");
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Double Packet", "B");
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Code", "SCCB");
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 OSP Type", "Secondary Control Channel Broadcast");
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Packet Type", "Secondary Control Channel");
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 RFSS", packet.RFSubSystemID.ToString());
                        // The B record reports the packet's SystemID under P25 System, where the A
                        // record reported the class's SystemID under Reported System ID.
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "P25 System", packet.SystemID.ToString());
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Frequency", packet.Frequency2.ToString());
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Bank ID", packet.Channel2.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Number", packet.Channel2.ChannelNumber.ToString());
                        //check channels for multislot and set info if required
                        if (channels[packet.Channel2.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Slot Number", channels[packet.Channel2.ChannelIdentifier].GetSlotNumber(packet.Channel2.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel2.ChannelIdentifier].channeltype).ToString());
                        }
                        // Channel 2's own service class bits drive the B record's flags, with the
                        // same bit mapping as channel 1.
                        if (((int)packet.Channel2.SystemServiceClass & 0x80) == 0x80)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Authentication Service", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x4) == 0x4)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Backup Control Channel Only", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x1) == 0x1)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Composite Control Channel", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x10) == 0x10)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Data Service Requests", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x40) == 0x40)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Registration Services", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x2) == 0x2)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Update Control Channel", "1");
                        }
                        if (((int)packet.Channel2.SystemServiceClass & 0x20) == 0x20)
                        {
                            RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "CC Voice Service Requests", "1");
                        }
                        // Send the packet for processing
                        SendPacket(ref g3Packet_2);
                    }
                    break;

                // NETWORK_STATUS_BROADCAST
                case OutBoundPacketOpcodeType.NET_STS_BCST:
                    // Setup
                    // set the system and WACN ID
                    if (!corruption)
                    {
                        // WACN and system are stored as upper-case hex without padding; for
                        // example, 255 becomes "FF". A corrupt packet does not update them, and
                        // the fields below then report the values stored by an earlier broadcast.
                        ReportedWACN = packet.WACNID.ToString("X");
                        ReportedSystem = packet.SystemID.ToString("X");
                        // Only this record's SystemID is updated. Convert.ToUInt16 throws
                        // OverflowException for values outside 0 to 65535.
                        g3Packet_1.SystemID = Convert.ToUInt16(packet.SystemID);
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "NET_STS_BCST");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Network Status Broadcast");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "System Identification");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 WACN", ReportedWACN);
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", ReportedSystem);
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Local Registration Area", packet.LocationRegistrationArea.ToString());
                    // The whole service class is also written as a decimal number before the
                    // per-bit flags; 0x70 gives "112".
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "System Service Class", ((int)packet.Channel1.SystemServiceClass).ToString());
                    // The per-bit flags use the same mapping as the secondary control channel
                    // broadcast.
                    if (((int)packet.Channel1.SystemServiceClass & 0x80) == 0x80)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Authentication Service", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x4) == 0x4)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Backup Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x1) == 0x1)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Composite Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x10) == 0x10)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Data Service Requests", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x40) == 0x40)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Registration Services", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x2) == 0x2)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Update Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x20) == 0x20)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Voice Service Requests", "1");
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // RF_SUBSYSTEM_STATUS_BROADCAST
                case OutBoundPacketOpcodeType.RFSS_STS_BCST:
                    // Setup
                    // fill in site specific details
                    if (!corruption)
                    {
                        ReportedRFSS = packet.RFSubSystemID.ToString();
                        g3Packet_1.ZoneID = Convert.ToUInt16(packet.RFSubSystemID);
                        g3Packet_1.Decoder.SetSettingByName("Zone ID", g3Packet_1.ZoneID.ToString());
                        ReportedSite = packet.SiteID.ToString();
                        g3Packet_1.SiteID = packet.SiteID;
                        g3Packet_1.Decoder.SetSettingByName("Site ID", g3Packet_1.SiteID.ToString());
                        // The channel lookup sits inside the clean-packet block, so a corrupt
                        // broadcast reports its decoded Frequency unchanged.
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // packet.WACNID is replaced by the class's WACNID text converted with
                        // FitHelper.HexToInt and then Convert.ToInt32. Only clean packets do this.
                        packet.WACNID = Convert.ToInt32(FitHelper.HexToInt(WACNID));
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "RFSS_STS_BCST");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "RF Subsystem Broadcast");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Current Control Channel");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Auto", "0");
                    // X3 pads the system to at least three hex digits; for example, 42 gives "02A"
                    // and 4095 gives "FFF".
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 System", packet.SystemID.ToString("X3"));
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Site", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 RFSS", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Local Registration Area", packet.LocationRegistrationArea.ToString());
                    // Active Network Connection is written as "1" or "0", and the same flag
                    // chooses the Reason text below.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Active Network Connection", packet.ActiveNetworkConnection ? "1" : "0");
                    //check channels for multislot and set info if required
                    if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                    {
                        // Set appropriate fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                    }
                    // Reason reads Online when the network connection is active and Offline
                    // otherwise.
                    if (packet.ActiveNetworkConnection)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Online");
                    }
                    else
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Offline");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x80) == 0x80)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Authentication Service", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x4) == 0x4)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Backup Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x1) == 0x1)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Composite Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x10) == 0x10)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Data Service Requests", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x40) == 0x40)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Registration Services", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x2) == 0x2)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Update Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x20) == 0x20)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Voice Service Requests", "1");
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // ADJACENT_STATUS_BROADCAST
                case OutBoundPacketOpcodeType.ADJ_STS_BCST:
                    // Setup
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        // An adjacent site's frequency comes from this site's channel banks, so it
                        // resolves only when the identifier is valid here.
                        packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Site Identification");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Adjacent Site", "1");
                    // The WACN is reported only when positive, so a zero WACNID leaves the field
                    // out.
                    if (packet.WACNID > 0)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported WACN ID", packet.WACNID.ToString());
                    }
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Location Registration Area", packet.LocationRegistrationArea.ToString());
                    // Conventional Channel, Failure Condition and Valid are written with each
                    // property's ToString output.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Conventional Channel", packet.ConventionalChannel.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Failure Condition", packet.FailureCondition.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Valid", packet.Valid.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Active Network Connection", packet.ActiveNetworkConnection ? "1" : "0");
                    if (((int)packet.Channel1.SystemServiceClass & 0x80) == 0x80)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Authentication Service", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x4) == 0x4)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Backup Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x1) == 0x1)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Composite Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x10) == 0x10)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Data Service Requests", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x40) == 0x40)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Registration Services", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x2) == 0x2)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Update Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x20) == 0x20)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Voice Service Requests", "1");
                    }
                    // Frequency and slot data are written only for a non-zero frequency.
                    if (packet.Frequency != 0)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // IDENTIFIER_UPDATE
                case OutBoundPacketOpcodeType.IDEN_UP:
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    // Double Packet and Channel Bank ID carry the bank identifier, followed by its
                    // bandwidth, transmit offset, spacing and base frequency.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Double Packet", packet.Identifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Code", "IDEN_UP");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", "Identifier Update");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Identification Update");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Identifier.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "BandWidth", packet.BandWidth.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Transmit Offset", packet.TransmitOffset.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Spacing", packet.ChannelSpacing.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Base Frequency", packet.BaseFrequency.ToString());
                    // The same 0 to 15 identifier rule as the TDMA bank update applies. Here an
                    // exception from the indexer is also caught and logged, and the record is
                    // still sent.
                    if (packet.Identifier < 0 || packet.Identifier > 15)
                    {
                        corruption = true;
                    }
                    try
                    {
                        if (!corruption)
                        {
                            // save the parameters 
                            channels[packet.Identifier].source = "system";
                            channels[packet.Identifier].channelSpacing = packet.ChannelSpacing;
                            channels[packet.Identifier].baseFrequency = packet.BaseFrequency;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogError(ex.Message);
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // ADJACENT_STATUS_BROADCAST_IMPLICIT
                case OutBoundPacketOpcodeType.ADJ_STS_BCST_UNC:
                    // Setup
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Site Identification");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Adjacent Site", "1");
                    // The record is marked Uncoordinated. Unlike the coordinated broadcast, it
                    // looks up no channel and writes no frequency.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Uncoordinated", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    // As in the coordinated broadcast, a WACN of zero or below leaves the field
                    // out.
                    if (packet.WACNID > 0)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported WACN ID", packet.WACNID.ToString());
                    }
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Location Registration Area", packet.LocationRegistrationArea.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Conventional Channel", packet.ConventionalChannel.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Failure Condition", packet.FailureCondition.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Valid", packet.Valid.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Active Network Connection", packet.ActiveNetworkConnection ? "1" : "0");
                    if (((int)packet.Channel1.SystemServiceClass & 0x80) == 0x80)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Authentication Service", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x4) == 0x4)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Backup Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x1) == 0x1)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Composite Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x10) == 0x10)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Data Service Requests", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x40) == 0x40)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Registration Services", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x2) == 0x2)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Update Control Channel", "1");
                    }
                    if (((int)packet.Channel1.SystemServiceClass & 0x20) == 0x20)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CC Voice Service Requests", "1");
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // MOTOROLA_CALL_ALERT_ACK
                case OutBoundPacketOpcodeType.MOT_ACK_RSP_FNE:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Call Alert");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Ack", "1");
                    // Target ID takes SourceAddress. No ID or OSP code fields are written for this
                    // Motorola acknowledgement.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.SourceAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // MOTOROLA_ADJACENT_STATUS_BCAST
                case OutBoundPacketOpcodeType.MOT_ADJ_STS_BCST_SHRT_EXP:
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Filler Packet", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Site Identification");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Adjacent Site", "1");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Location Registration Area", packet.LocationRegistrationArea.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported RFSS ID", packet.RFSubSystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported Site ID", packet.SiteID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Conventional Channel", packet.ConventionalChannel.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Failure Condition", packet.FailureCondition.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Valid", packet.Valid.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Active Network Connection", packet.ActiveNetworkConnection ? "1" : "0");
                    // Frequency is written whatever its value here, unlike the standard adjacent
                    // broadcast, which leaves out a zero frequency.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                    // Slot data is still looked up from channel 1's bank entry, even when the
                    // frequency is 0.
                    if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                    {
                        // Set appropriate fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber).ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // MOTOROLA_SEARCH_HOLD
                case OutBoundPacketOpcodeType.MOT_ADJ_SITE_SRCH_HO:
                    // Setup
                    // fill in special details; this packet is not sent for processing
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Adjacent Site Search Hold Off");
                    // These fields are dropped with the record when the method returns.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Site Search Hold Off", packet.SiteSearchHoldOff.ToString());
                    break;

                // MOTOROLA_POWER_CONTROL
                case OutBoundPacketOpcodeType.MOT_ADPT_PWR_CNTRL:
                    // Setup
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Power Control");
                    // The record reports RF level, bit error rate and the target unit as ID.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "RF Level", packet.RFLevel.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Bit Error Rate", packet.BitErrorRate.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // MOTOROLA_BASE_STATION_IDENTIFICATION
                case OutBoundPacketOpcodeType.MOT_BSI_GRANT:
                    // Setup
                    // fill in the generic fields
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // Word Count and Packet Type are written before the BSI branch, but only the
                    // first BSI record sends them.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Base Station Identification");
                    // Build the unique call identifier
                    if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                    {
                        packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                    }
                    // Check to see if we have had a call initialized first
                    if (BSICall == null)
                    {
                        // Create the base station identification object
                        BSICall = new CallObject();
                        // BSICall is a single class-level object, so only a BSI packet that
                        // arrives while it is null builds a record. The key is the BSI character
                        // text itself.
                        BSICall.Key = packet.BSIChars;
                        BSICall.Frequency = packet.Frequency;
                        BSICall.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                        BSICall.RFSS = g3Packet_1.ZoneID.ToString();
                        BSICall.Site = g3Packet_1.SiteID.ToString();
                        // Process channel timeslots if frequency is valid
                        if (BSICall.Frequency > 0)
                        {
                            // This payload packet is not sent on the main channel.
                            if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                            {
                                // Slot data is filled only for a positive frequency. Otherwise
                                // Multislot and SlotNumber keep the new object's defaults, and the
                                // Multislot test below reads those.
                                BSICall.Multislot = true;
                                BSICall.SlotNumber = channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber);
                            }
                            else
                            {
                                BSICall.Multislot = false;
                                BSICall.SlotNumber = 1;
                            }
                        }
                        // start tracking the base station identification
                        BeginBSI();
                        // fill in the generic fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Start", "1");
                        // Start "1" is written only on this first record. BeginBSI runs before
                        // these fields are filled, so tracking has begun by the time the record is
                        // sent.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "BSI", packet.BSIChars);
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        // include details on multislot operations
                        if (BSICall.Multislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", BSICall.SlotNumber.ToString());
                            // Channel Type is written only for a multislot BSI, taken from channel
                            // 1's bank entry.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }
                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                    }
                    else
                    {	// This Motorola BSI message is sent throughout the duration of the call
                        // While BSICall is set, later BSI packets go to UpdateBSI by reference,
                        // and g3Packet_1 is not sent from this case.
                        UpdateBSI(ref packet);
                    }
                    break;

                // EXTENDED_FUNCTION
                case OutBoundPacketOpcodeType.MOT_DENY_RSP:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Extended Function", "Reject Reason");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                    // This works like the standard deny response, but the service-type details
                    // need STP set and the reason table needs ReasonCodeBit set. Without
                    // ReasonCodeBit, only Reject Code describes the reason.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reject Code", packet.ReasonCode.ToString());

                    //check individual STP
                    if (packet.STP)
                    {
                        switch ((InBoundPacketOpcodeType)packet.ServiceType)
                        {
                            // GROUP CALLS
                            case InBoundPacketOpcodeType.GRP_V_REQ:
                                if (packet.AdditionalInformationValid == true)
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                                    SetServiceOptionFields(packet.ServiceOptions, ref g3Packet_1);
                                }
                                break;

                            // PRIVATE CALLS
                            case InBoundPacketOpcodeType.UU_V_REQ:
                            case InBoundPacketOpcodeType.UU_ANS_RSP:
                            // INTERCONNECT CALLS
                            case InBoundPacketOpcodeType.TELE_INT_DIAL_REQ:
                            case InBoundPacketOpcodeType.TELE_INT_ANS_RSP:
                            case InBoundPacketOpcodeType.TELE_INT_PSTN_REQ:
                                // Private and interconnect services report the requester under
                                // Target ID, as in the standard deny response.
                                if (packet.AdditionalInformationValid == true)
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.SourceAddress.ToString());
                                }
                                break;

                        }
                    }

                    //doesn't always include reasoncode, needed for channel grant update
                    if (packet.ReasonCodeBit == true)
                    {
                        //from P25 Table 5.167
                        switch (packet.ReasonCode)
                        {
                            case 0x10:		// INVALID_REQUESTING_UNIT_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INV_REQ_ID_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid requesting ID");
                                break;
                            case 0x11:		// DISABLED_REQUESTING_UNIT_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DISABLED_REQ_ID_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Requesting unit is not authorized for this service");
                                break;
                            case 0x20:		// INVALID_TARGET_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INV_TARGET_ID_REJ_");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid target ID");
                                break;
                            case 0x21:		// DISABLED_TARGET_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DISABLED_TARGET_ID_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Disabled target ID");
                                break;
                            case 0x2F:		// TARGET_REFUSED_CALL_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_REFUSED_CALL_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target refused call");
                                break;
                            case 0x30:		// INVALID_TARGET_GROUP_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_TG_INVALId_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid target group");
                                break;
                            case 0x31:		// DISABLED_TARGET_GROUP_ID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "TARGET_TG_DISABLED_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Disabled target group");
                                break;
                            case 0x40:		// INVALID_PHONE_NUMBER_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INVALID_PHONE_NUM_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Invalid phone number");
                                break;
                            case 0x41:		// DIALING_RULES_VIOLATION_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "DIALING_RULES_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Telephone number not authorized");
                                break;
                            case 0x42:		// PSTN_ADDRESS_INVALID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "INT_SERVER_FAILURE_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "PSTN address is not valid");
                                break;
                            case 0x50:		// CALL_TIMEOUT_TR_TIMER_EXP_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "CALL_TIMEOUT_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Call time-out has occurred");
                                break;
                            case 0x51:		// LANDLINE_DISCONNECT_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "LANDLINE_TERMINATED_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Landline has terminated this call");
                                break;
                            case 0x52:		// CALL_TERM_BY_INDIVIDUAL_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "IND_TERMINATED_CALL_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Subscriber unit has terminated call");
                                break;
                            case 0x5F:		// RESOURCE_PREEMPTION_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "RSRC_PREEMPTION_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Call has been pre-empted");
                                break;
                            case 0x60:		// SITE_ACCESS_DENIAL
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "SITE_ACCESS_DENIAL");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Site access denial");
                                break;
                            case 0xF0:		// CALL_OPTIONS_NOT_VALID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Call options not valid");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The call options are not valid for this service");
                                break;
                            case 0xF1:		// PROTECTION_OPTION_NOT_VALID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Protection options not valid");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "protection service option is not valid");
                                break;
                            case 0xF2:		// DUPLEX_OPTION_NOT_VALID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Duplex options not valid");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "duplex service optio is not valid");
                                break;
                            case 0xF3:		// CIRCUIT_PACKET_OPTION_NOT_VALID_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "P25: Circuit/Packet option is not valid");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Circuit/Packet option is not valid");
                                break;
                            case 0xFF:		// FEATURE_NOT_SUPPORTED_REJ
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 Reason", "FEATURE_NOT_SUPPORTED_REJ");
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The system does not support this service");
                                break;
                            default:
                                string s = string.Empty;

                                // Codes 0x61 to 0xEF and 0xF4 to 0xFE are looked up in the
                                // ReasonCodes settings under Deny, in the child named by WACNID, a
                                // dash and SystemID, keyed by the decimal code. For example, 0x70
                                // is looked up as "112". Other unlisted codes, such as 0x05, skip
                                // the lookup.
                                if ((packet.ReasonCode >= 0x61 && packet.ReasonCode <= 0xEF) || (packet.ReasonCode >= 0xF4 && packet.ReasonCode <= 0xFE))
                                {
                                    ModuleSettingsHelper.Setting s1;
                                    s1 = ReasonCodes.GetChildSetting("Deny", WACNID + "-" + SystemID);
                                    // A missing settings child leaves the text empty, so the
                                    // fallback below is used.
                                    if (s1 != null)
                                    {
                                        s = s1.GetChildSettingValue(packet.ReasonCode.ToString());
                                    }
                                }
                                // An empty or missing text, whether the lookup found nothing or
                                // never ran, falls back to Unknown Reason Code with the decimal
                                // number, for example "Unknown Reason Code: 5".
                                if (!string.IsNullOrEmpty(s))
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", s);
                                }
                                else
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Unknown Reason Code: " + packet.ReasonCode.ToString());
                                }
                                break;
                        }
                    }

                    // The deny record is sent whether or not any reason text was written.
                    SendPacket(ref g3Packet_1);
                    break;

                // EMERGENCY_ALARM
                case OutBoundPacketOpcodeType.MOT_EMR_ALRM:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Affiliation Function");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Affiliation Function", "Emergency Alarm");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                    // Unlike the acknowledged alarm, this alarm has no duplicate filter and sends
                    // a single Affiliation Function record with the source unit and the talkgroup.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Emergency", "1");
                    if (packet.WACNID > 0)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported WACN ID", packet.WACNID.ToString());
                    }
                    // The system ID, like the WACN above it, is reported only when positive.
                    if (packet.SystemID > 0)
                    {
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", packet.SystemID.ToString());
                    }
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // RESERVED
                case OutBoundPacketOpcodeType.MOT_EXT_FNCT_CMD:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Extended Function");
                    // Only a generic Extended Function label and the target are written; no
                    // operand is decoded.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Target ID", packet.TargetAddress.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // DYNAMIC_REGROUPING
                case OutBoundPacketOpcodeType.MOT_GRG_ADD_CMD:
                    // Setup
                    // Build supergroup lists if necessary
                    if (!SuperGroups.ContainsKey(packet.SuperGroup))
                    {
                        // SuperGroups maps each supergroup to its member group list, which is
                        // created the first time the supergroup appears. The list persists across
                        // packets until a terminate command removes it.
                        SuperGroups.Add(packet.SuperGroup, new List<int>());
                    }
                    // Each of the three addresses not yet in the list is appended, zero included,
                    // so repeated add commands keep one copy of each. For example, adding 101, 102
                    // and 0 to an empty supergroup gives [101, 102, 0].
                    if (!SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress1))
                    {
                        SuperGroups[packet.SuperGroup].Add(packet.GroupAddress1);
                    }
                    if (!SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress2))
                    {
                        SuperGroups[packet.SuperGroup].Add(packet.GroupAddress2);
                    }
                    if (!SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress3))
                    {
                        SuperGroups[packet.SuperGroup].Add(packet.GroupAddress3);
                    }
                    // Get the list of patched groups for this supergroup
                    string regroupID = GetGroupList(packet.SuperGroup);
                    // fill in the generic fields
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Dynamic Regrouping");
                    // The supergroup ID stands in as Talkgroup, and the three raw addresses are
                    // reported alongside the accumulated list.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Supergroup", packet.SuperGroup.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.SuperGroup.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 1", packet.GroupAddress1.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 2", packet.GroupAddress2.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 3", packet.GroupAddress3.ToString());
                    //order matters here
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", regroupID);
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "GroupList", regroupID);
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // PATCH_GROUP_CHANNEL_GRANT
                case OutBoundPacketOpcodeType.MOT_GRG_CN_GRANT:
                    {
                        // Get the list of patched groups for this supergroup
                        string patchGroupList = GetGroupList(packet.SuperGroup);
                        // A patch grant is built like the group voice grant, with the supergroup
                        // as GroupId. Its group list is read first, so it shows the SuperGroups
                        // entry as it stands when the grant arrives.
                        ICallObject channelCall = new CallObject();
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        channelCall.UnitId = packet.SourceAddress;
                        channelCall.TargetID = packet.TargetAddress;
                        // GroupId holds the supergroup rather than a member group, so the call is
                        // tracked under the patch.
                        channelCall.GroupId = packet.SuperGroup;
                        channelCall.CallActivityReceived = false;
                        channelCall.StartTime = packet.Timestamp;
                        channelCall.LastContact = packet.Timestamp;
                        channelCall.Frequency = packet.Frequency;
                        channelCall.ServiceOptions = packet.ServiceOptions;
                        channelCall.Priority = packet.ServiceOptions.Priority;
                        channelCall.Emergency = packet.ServiceOptions.Emergency;
                        channelCall.Coded = packet.ServiceOptions.Protected;
                        channelCall.Duplex = packet.ServiceOptions.Duplex;
                        channelCall.Mode = packet.ServiceOptions.Mode;
                        channelCall.Group = 1;
                        channelCall.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                        channelCall.RFSS = g3Packet_1.ZoneID.ToString();
                        channelCall.Site = g3Packet_1.SiteID.ToString();
                        // Slot data here follows IsMultislot, instead of the GetSlots test the
                        // other voice grants use.
                        if (channels[packet.Channel1.ChannelIdentifier].IsMultislot)
                        {
                            SetCallChannelType(packet.Channel1.ChannelIdentifier, ref channelCall);
                            channelCall.Multislot = true;
                            channelCall.SlotNumber = channels[packet.Channel1.ChannelIdentifier].GetSlotNumber(packet.Channel1.ChannelNumber);
                        }
                        else
                        {	// Set the default here
                            channelCall.ChannelType = ChannelTypes.FDMA125Khz1SlotFullRate;
                            channelCall.Multislot = false;
                            channelCall.SlotNumber = 1;
                        }

                        //make call unique
                        channelCall.Key = packet.Frequency.ToString() + "-" + channelCall.SlotNumber;

                        if (!corruption)
                        {
                            // CurrentCallsLock is taken before CurrentBusiesLock around the repeat
                            // check and BeginCall. Any other code that holds both locks must take
                            // them in this same order, or two threads can deadlock.
                            lock (CurrentCallsLock)
                            {
                                lock (CurrentBusiesLock)
                                {
                                    //we may receive this packet more than once, but should only add a call the first time.
                                    if (FirstSOC(ref channelCall))
                                    {
                                        BeginCall(packet.Timestamp, ref channelCall);
                                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");
                                        // A first start is marked ThrottleExempt; repeats are not.
                                        g3Packet_1.ThrottleExempt = true;
                                    }
                                    else
                                    {
                                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "0");
                                    }
                                }
                            }
                        }

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Patch", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Supergroup", packet.SuperGroup.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.SuperGroup.ToString());
                        // GroupList reports the members that regrouping add commands have
                        // collected for this supergroup.
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "GroupList", patchGroupList);
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        if (channelCall.Multislot)
                        {
                            // Set appropriate fields
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Multislot", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Slot Number", channelCall.SlotNumber.ToString());
                            // Channel Type for a multislot patch comes from channel 1's bank entry
                            // rather than from the call.
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", ((byte)channels[packet.Channel1.ChannelIdentifier].channeltype).ToString());
                        }
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", channelCall.CallIndex.ToString());
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // PATCH_GROUP_CHANNEL_GRANT_UPDATE
                case OutBoundPacketOpcodeType.MOT_GRG_CN_GRANT_UPDT:
                    {
                        if (ValidChannel(packet.Channel1.ChannelIdentifier, ref g3Packet_1))
                        {
                            packet.Frequency = GetFrequency(packet.Channel1.ChannelIdentifier, packet.Channel1.ChannelNumber);
                        }
                        // This mirrors the group update with supergroups: the first record's
                        // Talkgroup is SuperGroup, and the second record, sent only when
                        // SuperGroup2 differs, uses SuperGroup2.
                        ICallObject channelCall = UpdateCall(1, ref packet);
                        GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_1);

                        // fill in special details
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Channel Assignment");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start of Call", "0");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Patch", "1");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Channel1.ChannelIdentifier.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Number", packet.Channel1.ChannelNumber.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.SuperGroup.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                        // The orphan rule is the same as in the group update: a zero packet call
                        // index is flagged as orphan activity and as corrupt.
                        if (packet.CallIndex == 0)
                        {
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Orphan Call Activity", "1");
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Corrupt", "1");
                        }
                        SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_1);

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);

                        // is there a 2nd supergroup receiving a grant?
                        if (packet.SuperGroup != packet.SuperGroup2)
                        {
                            // The frequency is zeroed first, so a failed channel 2 lookup reports
                            // 0 rather than the first channel's frequency.
                            packet.Frequency = 0;
                            // Setup channel(2)
                            if (ValidChannel(packet.Channel2.ChannelIdentifier, ref g3Packet_2))
                                packet.Frequency = GetFrequency(packet.Channel2.ChannelIdentifier, packet.Channel2.ChannelNumber);
                            channelCall = UpdateCall(2, ref packet);
                            // Does the last channel exist?
                            if (channelCall.CallIndex != 0)
                            {
                                // The second record is built only when UpdateCall(2, ...) returns
                                // a call with a non-zero index.
                                GenWatch3DataPacket.AddElapsedTime(channelCall.StartTime, channelCall.LastContact, g3Packet_2);
                                // fill in special details
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Second Word", "1");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Word Count", "2");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Packet Type", "Channel Assignment");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "First Start of Call", "0");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Group", "1");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Patch", "1");
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Frequency", packet.Frequency.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Bank ID", packet.Channel2.ChannelIdentifier.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Channel Number", packet.Channel2.ChannelNumber.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "ID", packet.SourceAddress.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Talkgroup", packet.SuperGroup2.ToString());
                                RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Call Index", packet.CallIndex.ToString());
                                if (packet.CallIndex == 0)
                                {
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Orphan Call Activity", "1");
                                    RawDataDecoder.SetField(g3Packet_2.Decoder.Fields, "Corrupt", "1");
                                }
                                SetServiceOptionFields(channelCall.ServiceOptions, ref g3Packet_2);

                                // Send the packet for processing
                                SendPacket(ref g3Packet_2);
                            }
                        }
                        break;
                    }

                // DYNAMIC_REGROUPING_TERMINATE
                case OutBoundPacketOpcodeType.MOT_GRG_DEL_CMD:
                    // Setup
                    // Clean up and dismantle a supergroup
                    if (!SuperGroups.ContainsKey(packet.SuperGroup))
                    {
                        // An empty list is created for an unknown supergroup, so the member
                        // lookups below cannot throw KeyNotFoundException.
                        SuperGroups.Add(packet.SuperGroup, new List<int>());
                    }
                    // If any address names the supergroup itself, the whole entry is dismantled.
                    // With supergroup 500 and addresses 500, 0 and 0, the entry is removed and no
                    // GroupList field is written.
                    if (packet.GroupAddress1 == packet.SuperGroup
                     || packet.GroupAddress2 == packet.SuperGroup
                     || packet.GroupAddress3 == packet.SuperGroup
                      )
                    {
                        SuperGroups.Remove(packet.SuperGroup);
                    }
                    else
                    {
                        // Otherwise each non-zero listed member is removed. For example, addresses
                        // 101, 102 and 0 applied to [101, 102, 103] leave [103], and GroupList
                        // reports what remains.
                        if (packet.GroupAddress1 != 0 && SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress1))
                        {
                            SuperGroups[packet.SuperGroup].Remove(packet.GroupAddress1);
                        }
                        if (packet.GroupAddress2 != 0 && SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress2))
                        {
                            SuperGroups[packet.SuperGroup].Remove(packet.GroupAddress2);
                        }
                        if (packet.GroupAddress3 != 0 && SuperGroups[packet.SuperGroup].Contains(packet.GroupAddress3))
                        {
                            SuperGroups[packet.SuperGroup].Remove(packet.GroupAddress3);
                        }
                        // Get the list of patched groups for this supergroup
                        string patchTerminateID = GetGroupList(packet.SuperGroup);
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "GroupList", patchTerminateID);
                    }
                    // fill in the generic fields
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Patch Terminate");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Supergroup", packet.SuperGroup.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.SuperGroup.ToString());
                    // Make sure any other groupAddresses are filled in as required
                    if (packet.GroupAddress1 != 0 && packet.GroupAddress1 != packet.SuperGroup) { RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 1", packet.GroupAddress1.ToString()); }
                    if (packet.GroupAddress2 != 0 && packet.GroupAddress2 != packet.SuperGroup) { RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 2", packet.GroupAddress2.ToString()); }
                    if (packet.GroupAddress3 != 0 && packet.GroupAddress3 != packet.SuperGroup) { RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group 3", packet.GroupAddress3.ToString()); }
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // IDENTIFIER_UPDATE_TDMA
                case OutBoundPacketOpcodeType.IDEN_UP_TDMA:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Identifier Update TDMA");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Bank ID", packet.Identifier.ToString());
                    // translate the channel type
                    if (packet.ChannelType == 0)
                    {
                        // The decoded channel type is mapped before it is reported and stored: 0
                        // becomes 3 and any other value becomes 0, so a decoded 2 is recorded as
                        // 0.
                        packet.ChannelType = (byte)3;
                    }
                    else
                    {
                        packet.ChannelType = (byte)0;
                    }
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Channel Type", packet.ChannelType.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Transmit Offset TDMA", packet.TransmitOffsetTDMA.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Base Frequency", packet.BaseFrequency.ToString());
                    if (packet.Identifier < 0 || packet.Identifier > 15)
                    {
                        // The 0 to 15 identifier rule of the other bank updates applies. The
                        // mapped channel type is stored with spacing and base frequency.
                        corruption = true;
                    }
                    if (!corruption)
                    {
                        // save the parameters 
                        channels[packet.Identifier].source = "system";
                        // The stored channeltype is the mapped value, so grants that read this
                        // bank see 3 or 0.
                        channels[packet.Identifier].channeltype = (ChannelTypes)packet.ChannelType;
                        channels[packet.Identifier].channelSpacing = packet.ChannelSpacing;
                        channels[packet.Identifier].baseFrequency = packet.BaseFrequency;
                    }

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // QUEUED_RESPONSE_EXTENDED
                case OutBoundPacketOpcodeType.MOT_QUE_RSP:
                    {
                        // Create call object so we can log the details
                        ICallObject queuedCallObject = new CallObject();
                        // This follows the standard queued response with three differences.
                        // Unlisted codes get a configured or "Unknown Queue Reason" text, a first
                        // busy record is marked ThrottleExempt, and a positive reason code is also
                        // reported as Code.
                        if (!corruption)
                        {
                            bool busyCall = false;
                            // fill in the call object
                            queuedCallObject.UnitId = packet.TargetAddress;
                            queuedCallObject.CallActivityReceived = false;
                            queuedCallObject.StartTime = packet.Timestamp;
                            // As in the standard queued response, LastContact is 500 ms after
                            // StartTime.
                            queuedCallObject.LastContact = packet.Timestamp.AddMilliseconds(500);
                            queuedCallObject.ServiceOptions = packet.ServiceOptions;
                            queuedCallObject.Emergency = packet.ServiceOptions.Emergency;
                            queuedCallObject.Coded = packet.ServiceOptions.Protected;
                            queuedCallObject.Duplex = packet.ServiceOptions.Duplex;
                            queuedCallObject.Mode = packet.ServiceOptions.Mode;
                            queuedCallObject.Key = queuedCallObject.UnitId.ToString();
                            queuedCallObject.SystemId = GWCommon.IntToHex(g3Packet_1.SystemID);
                            queuedCallObject.RFSS = g3Packet_1.ZoneID.ToString();
                            queuedCallObject.Site = g3Packet_1.SiteID.ToString();
                            switch ((InBoundPacketOpcodeType)packet.ServiceType)
                            {
                                // GROUP CALLS
                                case InBoundPacketOpcodeType.GRP_V_REQ:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Group", "1");
                                    queuedCallObject.Group = 1;
                                    break;

                                // PRIVATE CALLS
                                case InBoundPacketOpcodeType.UU_V_REQ:
                                case InBoundPacketOpcodeType.UU_ANS_RSP:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Private", "1");
                                    queuedCallObject.Private = 1;
                                    break;

                                // INTERCONNECT CALLS
                                case InBoundPacketOpcodeType.TELE_INT_DIAL_REQ:
                                case InBoundPacketOpcodeType.TELE_INT_ANS_RSP:
                                case InBoundPacketOpcodeType.TELE_INT_PSTN_REQ:
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Interconnect", "1");
                                    queuedCallObject.Interconnect = 1;
                                    break;
                            }

                            switch (packet.ReasonCode)
                            {
                                case 0x10:		// REQUESTING_UNIT_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The requesting unit is active in another service");
                                    break;
                                case 0x20:		// TARGET_UNIT_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "The target unit is active in another service");
                                    break;
                                case 0x2F:		// REMOTE_UNIT_QUEUED_CALL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target unit has queued this call");
                                    break;
                                case 0x30:		// TARGET_GROUP_ALREADY_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Target group is currently active");
                                    break;
                                case 0x40:		// CHANNEL_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Channel resources are not currently available");
                                    busyCall = true;
                                    break;
                                case 0x41:		// TELEPHONE_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Telephone resources are not currently available");
                                    busyCall = true;
                                    break;
                                case 0x42:		// DATA_RESOURCES_NOT_AVAIL_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Data resources are not corrently available");
                                    busyCall = true;
                                    break;
                                case 0x50:		// SUPERSEDING_SERVICE_ACTIVE_REJ
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Superseding service currently active");
                                    break;
                                default:
                                    string s = string.Empty;

                                    // Codes 128 to 255 are looked up in the Queue settings for the
                                    // child named by WACNID, a dash and SystemID, keyed by the
                                    // decimal code. Lower unlisted codes, such as 5, go straight
                                    // to "Unknown Queue Reason 5".
                                    if (packet.ReasonCode >= 128 && packet.ReasonCode <= 255)
                                    {
                                        ModuleSettingsHelper.Setting s1;
                                        s1 = ReasonCodes.GetChildSetting("Queue", WACNID + "-" + SystemID);
                                        if (s1 != null)
                                        {
                                            s = s1.GetChildSettingValue(packet.ReasonCode.ToString());
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(s))
                                    {
                                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", s);
                                    }
                                    else
                                    {
                                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reason", "Unknown Queue Reason " + packet.ReasonCode.ToString());
                                    }
                                    break;
                            }

                            if (packet.AdditionalInformationValid == true)
                            {
                                if (queuedCallObject.Group == 1)
                                {
                                    queuedCallObject.GroupId = packet.GroupAddress1;
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Talkgroup", packet.GroupAddress1.ToString());
                                }
                                else if (queuedCallObject.Private == 1)
                                {
                                    queuedCallObject.TargetID = packet.SourceAddress;
                                }
                                else if (queuedCallObject.Interconnect == 1)
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Est. Busy Time", packet.ExpectedQTime.ToString());
                                }
                            }

                            if (busyCall)
                            {
                                // A true result from BusyPacket marks the first busy record, which
                                // is also exempt from throttling. A false result gives a repeat
                                // busy record with Second Word "1".
                                if (BusyPacket(ref queuedCallObject))
                                {
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "First Start Of Call", "1");
                                    g3Packet_1.ThrottleExempt = true;

                                    // fill in the generic fields
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "0");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Busy");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Busy", "1");
                                }
                                else
                                {
                                    // fill in the generic fields
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Second Word", "1");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Busy");
                                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Busy", "1");
                                }
                            }
                            else
                                RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Queued Response");
                        }

                        // fill in the generic fields
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "ID", packet.TargetAddress.ToString());
                        RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Call Index", queuedCallObject.CallIndex.ToString());
                        // Code is left out for a zero reason code. The corrupt path reaches this
                        // line too, so a corrupt packet with a non-zero code still reports it.
                        if (packet.ReasonCode > 0)
                        {
                            RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Code", packet.ReasonCode.ToString());
                        }

                        // Send the packet for processing
                        SendPacket(ref g3Packet_1);
                        break;
                    }

                // SCAN_MARKER
                case OutBoundPacketOpcodeType.MOT_SCN_MRK:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Scan Marker");
                    // Reported System ID comes from the class, not the packet, and is written
                    // alongside the micro-slot count.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Reported System ID", SystemID.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Micro-slot Count", packet.MicroSlotCount.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // SYSTEM_INFORMATION
                case OutBoundPacketOpcodeType.MOT_SYS_BCST:
                    // set the archive flag
                    g3Packet_1.Archive = false;
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // The archive flag set just above keeps system information records out of the
                    // archive. Active Master Bit is written as True or False text.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "System Information");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Active Master Bit", packet.ActiveMasterBit ? "True" : "False");
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "FRHOT-G", packet.FRHOT_G.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "FRHOT-IU", packet.FRHOT_IU.ToString());
                    // The RRHOT value is written under the field name RROT; the field names here
                    // are the ones the decoder looks up.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "RROT", packet.RRHOT.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CA", packet.CA.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "CAHoldOff", packet.CAHoldOff.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "PDRID", packet.PDRID.ToString());
                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;

                // Opcodes that are not processed
                case OutBoundPacketOpcodeType.RESERVED_01:
                case OutBoundPacketOpcodeType.RESERVED_07:
                case OutBoundPacketOpcodeType.RESERVED_0B:
                case OutBoundPacketOpcodeType.RESERVED_0C:
                case OutBoundPacketOpcodeType.RESERVED_0D:
                case OutBoundPacketOpcodeType.RESERVED_0E:
                case OutBoundPacketOpcodeType.RESERVED_0F:
                case OutBoundPacketOpcodeType.RESERVED_17:
                case OutBoundPacketOpcodeType.RESERVED_19:
                case OutBoundPacketOpcodeType.RESERVED_1B:
                case OutBoundPacketOpcodeType.RAD_MON_ENH_CMD:
                case OutBoundPacketOpcodeType.RESERVED_22:
                case OutBoundPacketOpcodeType.RESERVED_23:
                case OutBoundPacketOpcodeType.RESERVED_25:
                case OutBoundPacketOpcodeType.RESERVED_26:
                case OutBoundPacketOpcodeType.SYNC_BCST:
                case OutBoundPacketOpcodeType.ROAM_ADDR_UPDT:
                    // These opcodes only reach break: no fields are set and nothing is sent.
                    break;

                // Any other opcode is still sent, labelled with the enum's ToString output, which
                // is the member name, or the number for a value with no named member.
                default:
                    // fill in special details
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Word Count", "2");
                    // The opcode text goes under P25 OSP OpCode and P25 OSP Type, and Packet Type
                    // gets an "Unknown Type: " prefix.
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP OpCode", packet.OutBoundOpcode.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "P25 OSP Type", packet.OutBoundOpcode.ToString());
                    RawDataDecoder.SetField(g3Packet_1.Decoder.Fields, "Packet Type", "Unknown Type: " + packet.OutBoundOpcode.ToString());

                    // Send the packet for processing
                    SendPacket(ref g3Packet_1);
                    break;
            }

        }
    }
}

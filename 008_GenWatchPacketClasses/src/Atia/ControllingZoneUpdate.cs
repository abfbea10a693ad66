/*
 * Parses a controlling zone update from raw packet bytes into one object and then flattens that
 * object into a single GenWatch3 name/value record. CreatePacket is the entry point: it attaches
 * the header and then picks one of four layouts. FLEX conventional and FLEX trunked blocks are
 * walked through a table of chunk offsets. Extended and classic blocks are read at fixed byte
 * positions and must match an exact block length. ToGenWatch3DataPacket reads the filled fields
 * back out and writes a field only when the command type and version show the decoder could have
 * filled it.
 */
using System;
using GenWatchTools;
using GenWatchPacketClasses;

namespace GenWatchPacketClasses.Atia
{
	#region Controlling Zone Update (108, 109, 110, 111, 112, 113, 114, 115, 1030, 1035)
	/// <summary>
	/// Controlling Zone Update packet (108, 109, 110, 111, 112, 113, 114, 115, 1030, 1035).
	/// </summary>
	public class ControllingZoneUpdate : AtiaPacket
	{
		#region Properties

		/// <summary>
		/// Controlling Zone Update
		/// </summary>
		public ControllingZoneUpdateOpcode Opcode;

		/// <summary>
		/// This is the zone from which the call originated, which is possibly the patching zone. A value of 99 denotes an Entire System Call.
		/// </summary>
		public Zone SourcingZone;

		/// <summary>
		/// Source of unit
		/// </summary>
		public DeviceType SourceDeviceType;

		/// <summary>
		/// Audio Association ID
		/// </summary>
		public int AudioAssociationID;

		/// <summary>
		/// Overall five-state indication of overall call status.
		/// </summary>
		public CallStatus OverallCallStatus;

		/// <summary>
		/// Reason for end of call.
		/// </summary>
		public EndOfCallReason EndOfCallReason;

		/// <summary>
		/// Summation indication for reason threshold zones of call is in busy state but not active.
		/// </summary>
		public BusyReason BusyReason;

		/// <summary>
		/// Indicates call type such as group, unit, patch.
		/// </summary>
		public CallType CallType;

		/// <summary>
		/// Indicates radio type qualifier pieces of information about historical forms of call requests.
		/// </summary>
		public RadioTypeQualifier RadioTypeQualifier;

		/// <summary>
		/// Indicates a five-state call status transition associated with latest call activity.
		/// </summary>
		public CallStateTransition CallStateTransition;

		/// <summary>
		/// Call state transitioning console of MGEG device and doesn't indicate originating console of affiliation action being transitioned.
		/// </summary>
		public Mgeg Console;

		/// <summary>
		/// Four individual multiplexed audio rendezvous point address space.
		/// </summary>
		public sbyte RendezvousPoint;

		/// <summary>
		/// Whether audio of an emergency talkgroup in a patch should be sent as an emergency audio stream.
		/// 1 = Yes, 0 = No
		/// </summary>
		public bool PatchedAudioEmergencyStatus;

		/// <summary>
		/// CCOP Universal Resource ID
		/// </summary>
		public int CcopUniversalResourceId;

		/// <summary>
		/// Primary Voice Universal Resource ID
		/// </summary>
		public int PrimaryVoiceUniversalResourceId;

		/// <summary>
		/// Secondary Voice Universal Resource ID
		/// </summary>
		public int SecondaryVoiceUniversalResourceId;

		/// <summary>
		/// Hang Time Duration
		/// </summary>
		public int HangTimeDuration;

		/// <summary>
		/// Indicates foreign system controlled.
		/// </summary>
		public bool ForeignSystemControlled;

		/// <summary>
		/// Indicates foreign system included.
		/// </summary>
		public bool ForeignSystemIncluded;

		/// <summary>
		/// Primary Multicast IP Address
		/// </summary>
		public System.Net.IPAddress PrimaryMulticastIpAddress;

		/// <summary>
		/// Secondary Multicast IP Address
		/// </summary>
		public System.Net.IPAddress SecondaryMulticastIpAddress;

		/// <summary>
		/// Call Status
		/// </summary>
		public CallStatus CallStatus;

		/// <summary>
		/// Talkgroup Id
		/// </summary>
		public GroupId Talkgroup;

		/// <summary>
		/// Common Key Reference Id
		/// </summary>
		public ushort CommonKeyReferenceId;

		/// <summary>
		/// Created with the packet so each decoder can assign nested members such as OperatingId.Id
		/// without allocating first; members no decoder reaches keep whatever the Radio constructor
		/// leaves in them.
		/// </summary>
		public Radio PrimaryRadio = new Radio();
		public Radio SecondaryRadio = new Radio();
		public Radio PatchingConsole = new Radio();

		/// <summary>
		/// Shared by every decoder: the controlling zone, universal call number and sequence number
		/// all land here and are reported as separate fields.
		/// </summary>
		public CallId CallNumber = new CallId();
		public ZoneList EligibleZones = new ZoneList();
		public ZoneList ParticipatingZones = new ZoneList();
		public ZoneList BusyContributingZones = new ZoneList();

		/// <summary>
		/// Only the classic and extended decoders fill this list; after a FLEX decode it stays as
		/// constructed and is still written out as an empty-or-default list.
		/// </summary>
		public ZoneList InterZoneAudioCardZones = new ZoneList();

		#endregion

		#region Methods

		/// <summary>
		/// Return the string used when converting this packet's opcode to a string.
		/// </summary>
		/// <returns>Opcode string.</returns>
		public override string OpcodeToString()
		{
			// Returns the enum name, or the bare number when the decoded opcode has no named
			// member.
			return Opcode.ToString();
		}

		/// <summary>
		/// Create a list of new GenWatch3 data packets based on this ATIA packet.
		/// </summary>
		/// <returns>List of new GenWatch3 data packets created from this ATIA packet.</returns>
		public override System.Collections.Generic.List<GenWatch3DataPacket> ToGenWatch3DataPacket()
		{
			// values and gdp.Decoder.Fields are the same collection, so the calls below that use
			// either name all write into one record.
			GenWatch3DataPacket gdp = NewGenWatch3DataPacket();
			System.Collections.Specialized.NameValueCollection values = gdp.Decoder.Fields;

			// The last argument is true on every SetField call in this method, so each field is
			// set the same way whichever path writes it.
			RawDataDecoder.SetField(values, "ATIA Packet Type", CommandType.ToString(), true);
			RawDataDecoder.SetField(values, "Block Opcode", Opcode.ToString(), true);
			// Second Word and Word Count are constant strings here and do not come from the
			// decoded data.
			RawDataDecoder.SetField(values, "Second Word", "0", true);
			RawDataDecoder.SetField(values, "Word Count", "1", true);
			RawDataDecoder.SetField(values, "Primary ID", PrimaryRadio.GetIdString(), true);
			// The display form and the IsForeign marker are written only for foreign IDs, so a
			// consumer can test for the marker instead of comparing IDs.
			if (PrimaryRadio.IsForeign)
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Primary Display ID",
					PrimaryRadio.GetForeignDisplayId(), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "IsForeign Primary ID", "1", true);
			}
			RawDataDecoder.SetField(values, "Primary ID Alias", PrimaryRadio.OperatingId.Alias, true);
			RawDataDecoder.SetField(values, "Primary Security ID", PrimaryRadio.OperatingId.SecurityId.ToString(), true);
			RawDataDecoder.SetField(values, "Requesters Device Type", PrimaryRadio.Device.ToString(), true);
			// FLEX
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 40)))
			{
				// One AdditionalId is published under one of three labels, chosen by device: a
				// console gets Control Room Head, a radio gets Permanent, and every other device
				// gets Additional. Only the field names change; the Id and Alias values are the
				// same in each case. The enclosing test passes for 1.40, 1.99 and 2.0, but fails
				// for 1.39.
				if (PrimaryRadio.IsConsole)
				{
					RawDataDecoder.SetField(values, "Requesters Control Room Head ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Requesters Control Room Head ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else if (PrimaryRadio.Device == DeviceType.Radio)
				{
					RawDataDecoder.SetField(values, "Requesters Permanent ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Requesters Permanent ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else
				{
					RawDataDecoder.SetField(values, "Requesters Additional ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Requesters Additional ID Alias", PrimaryRadio.AdditionalId.Alias.ToString(), true);
				}
				// When the CallProcessingId flag was decoded as true, the additional ID doubles as
				// the call processing ID. Otherwise the operating ID is used, together with its
				// foreign display form when it is foreign.
				if (PrimaryRadio.CallProcessingId)
				{
					RawDataDecoder.SetField(values, "Requesters Call Processing ID", PrimaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Requesters Call Processing ID Alias",
						PrimaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else
				{
					RawDataDecoder.SetField(values, "Requesters Call Processing ID", PrimaryRadio.GetIdString(), true);
					if (PrimaryRadio.IsForeign)
					{
						RawDataDecoder.SetField(gdp.Decoder.Fields, "Requesters Call Processing Display ID",
							PrimaryRadio.GetForeignDisplayId(), true);
						RawDataDecoder.SetField(gdp.Decoder.Fields, "IsForeign Requesters Call Processing ID", "1", true);
					}
					RawDataDecoder.SetField(values, "Requesters Call Processing ID Alias", PrimaryRadio.OperatingId.Alias.ToString(), true);
				}
				// Only the minor number is tested here, so inside a version 2 block with minor 10
				// the eTETRA field is not written, while 1.70 and later minors under major 1 do
				// write it.
				if (versionminor >= 70)
				{
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Requesters eTETRA Capability",
						PrimaryRadio.eTETRACapability.ToString(), true);
				}
			}
			// FLEX 1.XX
			// Fixed Id Present
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
			{
				// WACN and system IDs are written as uppercase hexadecimal (an ID of 255 becomes
				// "FF") and the unit ID as decimal. This matches the widths read in the FLEX
				// decoder for version 1.100 and later.
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Requesters Fixed WACN ID", PrimaryRadio.FixedId.Wacn.Id.ToString("X"), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Requesters Fixed System ID", PrimaryRadio.FixedId.Lacn.Id.ToString("X"), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Requesters Fixed Unit ID", PrimaryRadio.FixedId.Id.ToString(), true);
			}
			// Mirrors the requester block above for the target. The labels change from Requesters
			// to Targets, and the fixed ID is labelled Group when the device type is Group.
			RawDataDecoder.SetField(values, "Secondary ID", SecondaryRadio.GetIdString(), true);
			if (SecondaryRadio.IsForeign)
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Secondary Display ID",
					SecondaryRadio.GetForeignDisplayId(), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "IsForeign Secondary ID", "1", true);
			}
			RawDataDecoder.SetField(values, "Secondary ID Alias", SecondaryRadio.OperatingId.Alias, true);
			RawDataDecoder.SetField(values, "Secondary Security ID", SecondaryRadio.OperatingId.SecurityId.ToString(), true);
			// FLEX
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 40)))
			{
				if (SecondaryRadio.IsConsole)
				{
					RawDataDecoder.SetField(values, "Targets Control Room Head ID", SecondaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Targets Control Room Head ID Alias",
						SecondaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else if (SecondaryRadio.Device == DeviceType.Radio)
				{
					RawDataDecoder.SetField(values, "Targets Permanent ID", SecondaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Targets Permanent ID Alias",
						SecondaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else
				{
					RawDataDecoder.SetField(values, "Targets Additional ID", SecondaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Targets Additional ID Alias",
						SecondaryRadio.AdditionalId.Alias.ToString(), true);
				}
				if (SecondaryRadio.CallProcessingId)
				{
					RawDataDecoder.SetField(values, "Targets Call Processing ID", SecondaryRadio.AdditionalId.Id.ToString(), true);
					RawDataDecoder.SetField(values, "Targets Call Processing ID Alias",
						SecondaryRadio.AdditionalId.Alias.ToString(), true);
				}
				else
				{
					RawDataDecoder.SetField(values, "Targets Call Processing ID", SecondaryRadio.GetIdString(), true);
					if (SecondaryRadio.IsForeign)
					{
						RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets Call Processing Display ID",
							SecondaryRadio.GetForeignDisplayId(), true);
						RawDataDecoder.SetField(gdp.Decoder.Fields, "IsForeign Targets Call Processing ID", "1", true);
					}
					RawDataDecoder.SetField(values, "Targets Call Processing ID Alias", SecondaryRadio.OperatingId.Alias.ToString(), true);
				}
				if (versionminor >= 70)
				{
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets eTETRA Capability",
						SecondaryRadio.eTETRACapability.ToString(), true);
				}
			}
			// FLEX 1.XX
			// Fixed ID Present
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets Fixed WACN ID", SecondaryRadio.FixedId.Wacn.Id.ToString("X"), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets Fixed System ID", SecondaryRadio.FixedId.Lacn.Id.ToString("X"), true);
				// Talkgroup targets report their fixed ID as a group ID; every other device type
				// reports it as a unit ID.
				if (SecondaryRadio.Device == DeviceType.Group)
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets Fixed Group ID", SecondaryRadio.FixedId.Id.ToString(), true);
				else
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Targets Fixed Unit ID", SecondaryRadio.FixedId.Id.ToString(), true);
			}
			// Only the FLEX decoders fill the patching console, so for classic and extended
			// packets these fields hold the values the Radio was constructed with.
			RawDataDecoder.SetField(values, "Patching Console ID", PatchingConsole.GetIdString(), true);
			if (PatchingConsole.IsForeign)
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Patching Console Display ID",
					PatchingConsole.GetForeignDisplayId(), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "IsForeign Patching Console ID", "1", true);
			}
			RawDataDecoder.SetField(values, "Patching Console Zone ID", PatchingConsole.Location.Zone.Id.ToString(), true);
			// FLEX 1.XX

			// Fixed Id Present
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Patching Console Fixed WACN ID", PatchingConsole.FixedId.Wacn.Id.ToString("X"), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Patching Console Fixed System ID", PatchingConsole.FixedId.Lacn.Id.ToString("X"), true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Patching Console Fixed Unit ID", PatchingConsole.FixedId.Id.ToString(), true);
			}
			// The fields from here to the Packet Type switch are written for every packet type and
			// version, whichever decoder ran.
			RawDataDecoder.SetField(values, "Sourcing Zone ID", SourcingZone.Id.ToString(), true);
			RawDataDecoder.SetField(values, "Controlling Zone ID", CallNumber.ControllingZone.Id.ToString(), true);
			RawDataDecoder.SetField(values, "Universal Call Number", CallNumber.UniversalCallNumber.ToString(), true);
			RawDataDecoder.SetField(values, "Call Sequence Number", CallNumber.SequenceNumber.ToString(), true);
			RawDataDecoder.SetField(values, "Audio Assocation ID", AudioAssociationID.ToString(), true);
			// Enum fields print their member name, or the raw number for a value the enum does not
			// define, because the decoders cast bytes straight to these types.
			RawDataDecoder.SetField(values, "Overall Call Status", OverallCallStatus.ToString(), true);
			RawDataDecoder.SetField(values, "Reason", EndOfCallReason.ToString(), true);
			RawDataDecoder.SetField(values, "Busy Reason", BusyReason.ToString(), true);
			RawDataDecoder.SetField(values, "Call Type", CallType.ToString(), true);
			RawDataDecoder.SetField(values, "Radio Type Qualifiers", RadioTypeQualifier.ToString(), true);
			RawDataDecoder.SetField(values, "State Transition", CallStateTransition.ToString(), true);
			// ZoneList
			RawDataDecoder.SetField(values, "Eligible Zones", EligibleZones.ToString(), true);
			RawDataDecoder.SetField(values, "Participating Zones", ParticipatingZones.ToString(), true);
			RawDataDecoder.SetField(values, "Active or Busy Contributing Zones", BusyContributingZones.ToString(), true);
			RawDataDecoder.SetField(values, "InterZone Audio Card Number List", InterZoneAudioCardZones.ToString(), true);
			// AEB, TLine and Slot come from fixed offsets 66 to 68 in classic and extended blocks,
			// and from the call info chunk in FLEX trunked blocks.
			RawDataDecoder.SetField(values, "AEB Number", Console.Aeb.ToString(), true);
			RawDataDecoder.SetField(values, "TLine Number", Console.Tline.ToString(), true);
			RawDataDecoder.SetField(values, "Slot Number", Console.Slot.ToString(), true);
			RawDataDecoder.SetField(values, "Rendezvous Point", RendezvousPoint.ToString(), true);
			// The flag is written as "1" or "0" to match the single-byte encoding the FLEX
			// decoders test against 1.
			RawDataDecoder.SetField(values, "Patched Audio Emergency Status", PatchedAudioEmergencyStatus ? "1" : "0", true);
			// FLEX 1.80 and later
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 80)))
			{
				// A zero duration is left out, so packets from versions before 1.80, which never
				// read the value, and packets that carry zero look the same.
				if (HangTimeDuration > 0)
				{
					RawDataDecoder.SetField(values, "Hang Time Duration (10s)", HangTimeDuration.ToString(), true);
				}
			}
			// FLEX 1.XX
			if (CommandType.Flex && (versionmajor > 1 || (versionmajor == 1 && versionminor >= 100)))
			{
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Foreign System Controlled",
					ForeignSystemControlled ? "1" : "0", true);
				RawDataDecoder.SetField(gdp.Decoder.Fields, "Foreign System Included",
					ForeignSystemIncluded ? "1" : "0", true);
				// Conventional
				if (CommandType.Conventional)
				{
					// Convert.ToString turns a null IPAddress into an empty string, so a packet
					// whose call info chunk was absent still gets the field.
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Primary Multicast IP Address",
						Convert.ToString(PrimaryMulticastIpAddress), true);
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Secondary Multicast IP Address",
						Convert.ToString(SecondaryMulticastIpAddress), true);
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Active Busy Status",
						CallStatus.ToString(), true);
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Talkgroup ID",
						Talkgroup.Id.ToString(), true);
					RawDataDecoder.SetField(gdp.Decoder.Fields, "Common Key Reference ID",
						CommonKeyReferenceId.ToString(), true);
				}
			}
			// Maps each known opcode to a display label. Any opcode not listed, including values
			// added to the enum later, falls to the generic Controlling Zone Update label.
			switch (Opcode)
			{
				case ControllingZoneUpdateOpcode.ActivationOfGlobalBusyCall:
					RawDataDecoder.SetField(values, "Packet Type", "Activation Of Global Busy Call", true);
					break;
				case ControllingZoneUpdateOpcode.CallStateChange:
					RawDataDecoder.SetField(values, "Packet Type", "Call State Change", true);
					break;
				case ControllingZoneUpdateOpcode.EmergencyAlarm:
					RawDataDecoder.SetField(values, "Packet Type", "CZ Emergency Alarm", true);
					break;
				case ControllingZoneUpdateOpcode.EndGroupRegrouping:
					RawDataDecoder.SetField(values, "Packet Type", "End Group Regrouping", true);
					break;
				case ControllingZoneUpdateOpcode.EndOfCall:
					RawDataDecoder.SetField(values, "Packet Type", "CZ End Of Call", true);
					break;
				case ControllingZoneUpdateOpcode.NoUpdate:
					RawDataDecoder.SetField(values, "Packet Type", "No CZ Update", true);
					break;
				case ControllingZoneUpdateOpcode.UpdateActive:
					RawDataDecoder.SetField(values, "Packet Type", "Ptt Id Active Control", true);
					break;
				case ControllingZoneUpdateOpcode.UpdateOverdial:
					RawDataDecoder.SetField(values, "Packet Type", "Ptt Id Overdial", true);
					break;
				case ControllingZoneUpdateOpcode.UpdateActiveNoControl:
					RawDataDecoder.SetField(values, "Packet Type", "Ptt Id Update Active No Control", true);
					break;
				case ControllingZoneUpdateOpcode.UpdateBusy:
					RawDataDecoder.SetField(values, "Packet Type", "Ptt Id Update Busy Control", true);
					break;
				case ControllingZoneUpdateOpcode.StartGroupRegrouping:
					RawDataDecoder.SetField(values, "Packet Type", "Start Group Regrouping", true);
					break;
				case ControllingZoneUpdateOpcode.StartOfCall:
					RawDataDecoder.SetField(values, "Packet Type", "Start Of New Call", true);
					break;
				case ControllingZoneUpdateOpcode.CallInfoChange:
					RawDataDecoder.SetField(values, "Packet Type", "Zone Info Change", true);
					break;
				default:
					RawDataDecoder.SetField(values, "Packet Type", "Controlling Zone Update", true);
					break;
			}
			// The override returns a list, but this packet type always yields exactly one record.
			System.Collections.Generic.List<GenWatch3DataPacket> response = new System.Collections.Generic.List<GenWatch3DataPacket>();
			response.Add(gdp);
			return response;
		}
		#endregion

		#region AtiaPacket creation functions

		/// <summary>
		/// Assigns the header before CommandType is read, so the layout choice is made from this
		/// packet's header. Conventional is tested only inside the FLEX branch; a non-FLEX extended
		/// block goes to the extended decoder, and anything else to the classic one. The classic
		/// and extended decoders can return null, and the caller receives that null.
		/// </summary>
		internal static AtiaPacket CreatePacket(byte[] data, AtiaPacketHeader header, ushort opcode)
		{
			ControllingZoneUpdate atiaPacket = new ControllingZoneUpdate();
			atiaPacket.PacketHeader = header;

			if (atiaPacket.CommandType.Flex)
			{
				if (atiaPacket.CommandType.Conventional)
					return ControllingZoneUpdate.CreateConventionalControllingZoneUpdateFlex(data, atiaPacket, opcode);
				else
					return ControllingZoneUpdate.CreateControllingZoneUpdateFlex(data, atiaPacket, opcode);
			}
			else if (atiaPacket.CommandType.Extended)
				return ControllingZoneUpdate.CreateControllingZoneUpdateExtended(data, atiaPacket, opcode);
			else
				return ControllingZoneUpdate.CreateControllingZoneUpdate(data, atiaPacket, opcode);
		}

		/// <summary>
		/// Classic blocks are exactly 140 bytes. The last value read, the secondary security ID at
		/// 138, is a two-byte short ending at byte 140. Any other length returns null and leaves
		/// the opcode unset. Every field sits at a fixed absolute offset into data.
		/// </summary>
		static ControllingZoneUpdate CreateControllingZoneUpdate(byte[] data,
			ControllingZoneUpdate apacket, ushort opcode)
		{
			// Block Length
			if (apacket.BlockLength == 140)
				apacket.Opcode = (ControllingZoneUpdateOpcode)opcode;
			else
				return null;

			// Inter Zone Audio Card Resource Port Address List not used in Classic
			apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);
			// The two four-byte IDs at 12 and 16 are followed by a sixteen-byte bitmap from 20 to
			// 35, which leaves the sourcing zone at byte 36.
			apacket.SecondaryRadio.OperatingId.Id = GetInt(data, 16);
			GetZoneBitmap(apacket.InterZoneAudioCardZones, data, 20, 16, 1);

			// Call Number Begin
			apacket.SourcingZone.Id = GetSByte(data, 36);
			// The zone IDs here are single signed bytes, whereas the FLEX decoders read them as
			// two-byte shorts.
			apacket.CallNumber.ControllingZone.Id = GetSByte(data, 37);
			apacket.CallNumber.UniversalCallNumber = GetUInt(data, 38);
			apacket.CallNumber.SequenceNumber = GetShort(data, 42);
			apacket.OverallCallStatus = (CallStatus)GetByte(data, 44);
			apacket.EndOfCallReason = (EndOfCallReason)GetByte(data, 45);
			apacket.BusyReason = (BusyReason)GetByte(data, 46);
			apacket.CallType = (CallType)GetByte(data, 47);
			// Bytes 48 to 51 hold the radio type qualifiers as a four-byte unsigned value cast to
			// the enum.
			apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 48);
			// Call Number End

			// Zones
			GetZoneBitmap(apacket.EligibleZones, data, 52, 2, 1);
			// Each zone bitmap is two bytes (52, 54 and 56) and each call passes 1 as its last
			// argument; the eight-byte timestamp then fills 58 to 65.
			GetZoneBitmap(apacket.ParticipatingZones, data, 54, 2, 1);
			GetZoneBitmap(apacket.BusyContributingZones, data, 56, 2, 1);

			// Timestamp
			apacket.Timestamp = GetDateTime(data, 58);

			// Console
			apacket.Console.Aeb = GetSByte(data, 66);
			apacket.Console.Tline = GetSByte(data, 67);
			apacket.Console.Slot = GetSByte(data, 68);

			// Remaining Unknowns
			apacket.CallStateTransition = (CallStateTransition)GetByte(data, 69);
			// Bytes 75 to 103 are not read by this decoder; the aliases start at 104.
			apacket.AudioAssociationID = GetInt(data, 70);
			apacket.RendezvousPoint = GetSByte(data, 74);
			// Aliases and Security IDs
			apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 104, 16);
			// Aliases are fixed sixteen-byte fields, at 104 to 119 and 120 to 135, so both names
			// are read with the same length whatever their content.
			apacket.SecondaryRadio.OperatingId.Alias = GetString(data, 120, 16);
			apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 136);
			apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(data, 138);

			return apacket;
		}

		/// <summary>
		/// Extended blocks must be exactly 282 bytes: the secondary security ID at 280 ends at 282.
		/// Offsets 12 to 74 match the classic layout; the extended zone bitmaps and the relocated
		/// aliases follow.
		/// </summary>
		static ControllingZoneUpdate CreateControllingZoneUpdateExtended(
			byte[] data,
			ControllingZoneUpdate apacket, ushort opcode)
		{
			// Block Length
			if (apacket.BlockLength == 282)
				apacket.Opcode = (ControllingZoneUpdateOpcode)opcode;
			else
				return null;

			// Inter Zone Audio Card Resource Port Address List not used in Classic
			apacket.PrimaryRadio.OperatingId.Id = GetInt(data, 12);
			apacket.SecondaryRadio.OperatingId.Id = GetInt(data, 16);
			// Identical to the classic read so that both layouts fill the inter-zone audio card
			// list the same way.
			GetZoneBitmap(apacket.InterZoneAudioCardZones, data, 20, 16, 1);

			// Call Number Begin
			apacket.SourcingZone.Id = GetSByte(data, 36);
			apacket.CallNumber.ControllingZone.Id = GetSByte(data, 37);
			apacket.CallNumber.UniversalCallNumber = GetUInt(data, 38);
			apacket.CallNumber.SequenceNumber = GetShort(data, 42);
			apacket.OverallCallStatus = (CallStatus)GetByte(data, 44);
			apacket.EndOfCallReason = (EndOfCallReason)GetByte(data, 45);
			apacket.BusyReason = (BusyReason)GetByte(data, 46);
			apacket.CallType = (CallType)GetByte(data, 47);
			apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(data, 48);
			// Call Number End

			// Zones
			GetZoneBitmap(apacket.EligibleZones, data, 52, 2, 1);
			GetZoneBitmap(apacket.ParticipatingZones, data, 54, 2, 1);
			GetZoneBitmap(apacket.BusyContributingZones, data, 56, 2, 1);

			// Timestamp
			apacket.Timestamp = GetDateTime(data, 58);

			// Console
			apacket.Console.Aeb = GetSByte(data, 66);
			apacket.Console.Tline = GetSByte(data, 67);
			apacket.Console.Slot = GetSByte(data, 68);

			// Remaining Unknowns
			apacket.CallStateTransition = (CallStateTransition)GetByte(data, 69);
			apacket.AudioAssociationID = GetInt(data, 70);
			apacket.RendezvousPoint = GetSByte(data, 74);

			// Extended Eligible Zones
			GetZoneBitmap(apacket.EligibleZones, data, 76, 4, 0x61);
			// Each extended bitmap is passed to the same ZoneList as the two-byte read at 52.
			// Successive reads use their own last argument; the four-byte reads step down by 0x20,
			// which equals the 32 bits in four bytes.
			GetZoneBitmap(apacket.EligibleZones, data, 80, 4, 0x41);
			GetZoneBitmap(apacket.EligibleZones, data, 84, 4, 0x21);
			GetZoneBitmap(apacket.EligibleZones, data, 88, 2, 0x11);

			// Extended Participating Zones
			GetZoneBitmap(apacket.ParticipatingZones, data, 90, 4, 0x61);
			// Same four-part pattern as the eligible zones, starting 14 bytes later at 90: three
			// four-byte bitmaps plus one two-byte bitmap.
			GetZoneBitmap(apacket.ParticipatingZones, data, 94, 4, 0x41);
			GetZoneBitmap(apacket.ParticipatingZones, data, 98, 4, 0x21);
			GetZoneBitmap(apacket.ParticipatingZones, data, 102, 2, 0x11);

			// Extended Busy Contributing Zones
			GetZoneBitmap(apacket.BusyContributingZones, data, 104, 4, 0x61);
			// Ends at byte 117; bytes 118 to 245 are not read before the aliases.
			GetZoneBitmap(apacket.BusyContributingZones, data, 108, 4, 0x41);
			GetZoneBitmap(apacket.BusyContributingZones, data, 112, 4, 0x21);
			GetZoneBitmap(apacket.BusyContributingZones, data, 116, 2, 0x11);

			// Aliases and Security IDs
			apacket.PrimaryRadio.OperatingId.Alias = GetString(data, 246, 16);
			// Aliases moved to 246 and 262, and security IDs to 278 and 280, so the block length
			// check and these offsets must change together.
			apacket.SecondaryRadio.OperatingId.Alias = GetString(data, 262, 16);
			apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(data, 278);
			apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(data, 280);

			return apacket;
		}

		/// <summary>
		/// FLEX trunked blocks are self-describing. A chunk count is followed by a table of
		/// two-byte chunk offsets, and each offset is relative to startOfData. Chunks are read in a
		/// fixed order, and the method returns early once the count runs out. A chunk offset of
		/// zero marks an absent chunk and leaves its fields at their defaults. Version checks
		/// inside the chunks decide which trailing fields exist.
		/// </summary>
		static ControllingZoneUpdate CreateControllingZoneUpdateFlex(
			byte[] data, ControllingZoneUpdate apacket, ushort opcode)
		{
			// This isn't transmitted by the FLEX, so just in case, trap it
			if (opcode == 6)
				opcode = 1004;
			// Block Opcode
			apacket.Opcode = (ControllingZoneUpdateOpcode)opcode;
			// Versioning Block Section
			ushort chunkLength;
			ushort startOfData = 4; // Starts here and goes for version
			// The chunk count sits at absolute byte 20 and the offset table starts at 22. The ref
			// overloads move dataOffset forward by what they read, so each later GetUShort(ref
			// dataOffset) fetches the next table entry. For example, a table entry of 60 places
			// that chunk at byte 64.
			ushort dataOffset = (ushort)(16 + startOfData);
			ushort numberOfChunks;
			ushort offsetIndex;

			// Get data offset
			numberOfChunks = GetUShort(ref dataOffset, data);
			if (numberOfChunks >= 1)
			{
				// The first chunk is the versioning block. Its table entry is still consumed so
				// that dataOffset reaches the second entry, but none of its contents are read
				// here.
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// Despite its name, chunkLength is used from here on as an absolute read
					// cursor. offsetIndex keeps the chunk start for sub-offsets, which are
					// relative to it.
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
				}
			}
			else
			{
				return apacket;
			}
			// Timestamp, Call Info Block Section
			if (numberOfChunks >= 2)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;

					// Fields are read in strict wire order. The ref overloads advance chunkLength,
					// so inserting, dropping or reordering one read shifts every field after it.
					apacket.Timestamp = GetDateTime(ref chunkLength, data);
					apacket.CallNumber.UniversalCallNumber = GetUInt(ref chunkLength, data);
					apacket.CallNumber.SequenceNumber = GetShort(ref chunkLength, data);
					apacket.CallType = (CallType)GetByte(ref chunkLength, data);
					apacket.CallStateTransition = (CallStateTransition)GetByte(ref chunkLength, data);
					apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(ref chunkLength, data);
					// Unlike the classic layout, the controlling zone comes before the sourcing
					// zone here and both are two-byte shorts.
					apacket.CallNumber.ControllingZone.Id = GetShort(ref chunkLength, data);
					apacket.SourcingZone.Id = GetShort(ref chunkLength, data);
					apacket.AudioAssociationID = GetInt(ref chunkLength, data);
					apacket.RendezvousPoint = GetSByte(ref chunkLength, data);
					apacket.Console.Aeb = GetSByte(ref chunkLength, data);
					apacket.Console.Tline = GetSByte(ref chunkLength, data);
					apacket.Console.Slot = GetSByte(ref chunkLength, data);
					// Hang Time Duration Present
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 80))
					{
						// The four-byte hang time exists only from 1.80, and the foreign flags
						// only from 1.100. A 1.100 block therefore carries both, and the order of
						// these two checks must match the wire order.
						apacket.HangTimeDuration = GetInt(ref chunkLength, data);
					}
					// Foreign System Control Status and 
					// Foreign System Participation Status Present
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
					{
						// Any non-zero byte counts as true here, whereas the UID chunks below
						// accept only the value 1.
						apacket.ForeignSystemControlled = (GetByte(ref chunkLength, data) != 0);
						apacket.ForeignSystemIncluded = (GetByte(ref chunkLength, data) != 0);
					}
				}
			}
			else
			{
				return apacket;
			}
			// Call Status Block Section
			if (numberOfChunks >= 3)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;

					apacket.OverallCallStatus = (CallStatus)GetByte(ref chunkLength, data);
					apacket.BusyReason = (BusyReason)GetByte(ref chunkLength, data);
					apacket.EndOfCallReason = (EndOfCallReason)GetByte(ref chunkLength, data);
					// The next chunk restarts from its own table entry, so this read only consumes
					// the trailing padding byte and does not affect later chunks.
					GetByte(ref chunkLength, data); // Skip padding
				}
			}
			else
			{
				return apacket;
			}
			// Primary UID
			if (numberOfChunks >= 4)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// The primary UID chunk grows with version: four bytes for the ID alone before
					// 1.40, plus six bytes from 1.40, two more from 1.70, and ten more from 1.100.
					apacket.PrimaryRadio.OperatingId.Id = GetInt(ref chunkLength, data);
					// Get Additional ID and Device Type
					// These are optional in version 1.20 and required in version 1.40
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
					{
						apacket.PrimaryRadio.AdditionalId.Id = GetInt(ref chunkLength, data);
						apacket.PrimaryRadio.Device = (DeviceType)GetByte(ref chunkLength, data);
						// Only a byte equal to 1 sets the flag. ToGenWatch3DataPacket uses it to
						// decide whether the additional ID is reported as the call processing ID.
						apacket.PrimaryRadio.CallProcessingId = (GetByte(ref chunkLength, data) == 1);
					}
					// eTETRA Capability
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
					{
						apacket.PrimaryRadio.eTETRACapability = (GetByte(ref chunkLength, data) == 1);
						// Pads the eTETRA byte to two bytes so the fixed ID that follows at 1.100
						// starts on an even offset within the chunk.
						GetByte(ref chunkLength, data); // Padding
					}
					// Fixed ID Present
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
					{
						apacket.PrimaryRadio.FixedId.Wacn.Id = GetUInt(ref chunkLength, data);
						apacket.PrimaryRadio.FixedId.Lacn.Id = GetUShort(ref chunkLength, data);
						apacket.PrimaryRadio.FixedId.Id = GetInt(ref chunkLength, data);
						// Called only after all three fixed ID parts have been filled in for this
						// radio, and only when the version carries them.
						apacket.PrimaryRadio.SetIsIdFromForeignSystem();
					}
				}
			}
			else
			{
				return apacket;
			}
			// Secondary UID
			if (numberOfChunks >= 5)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// Same layout and version rules as the primary UID chunk, applied to the
					// secondary radio.
					apacket.SecondaryRadio.OperatingId.Id = GetInt(ref chunkLength, data);
					// Get Additional ID and Device Type
					// These are optional in version 1.20 and required in version 1.40
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
					{
						apacket.SecondaryRadio.AdditionalId.Id = GetInt(ref chunkLength, data);
						apacket.SecondaryRadio.Device = (DeviceType)GetByte(ref chunkLength, data);
						apacket.SecondaryRadio.CallProcessingId = (GetByte(ref chunkLength, data) == 1);
					}
					// eTETRA Capability
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 70))
					{
						apacket.SecondaryRadio.eTETRACapability = (GetByte(ref chunkLength, data) == 1);
						GetByte(ref chunkLength, data); // Padding
					}
					// Fixed ID Present
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
					{
						apacket.SecondaryRadio.FixedId.Wacn.Id = GetUInt(ref chunkLength, data);
						apacket.SecondaryRadio.FixedId.Lacn.Id = GetUShort(ref chunkLength, data);
						apacket.SecondaryRadio.FixedId.Id = GetInt(ref chunkLength, data);
						// Must stay after the fixed ID reads, as for the primary radio.
						apacket.SecondaryRadio.SetIsIdFromForeignSystem();
					}
				}
			}
			else
			{
				return apacket;
			}
			// Security Identifier Block Section
			if (numberOfChunks >= 6)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// Two two-byte security IDs, primary then secondary, replace the fixed offsets
					// used by the classic and extended layouts.
					apacket.PrimaryRadio.OperatingId.SecurityId = GetShort(ref chunkLength, data);
					apacket.SecondaryRadio.OperatingId.SecurityId = GetShort(ref chunkLength, data);
				}
			}
			else
			{
				return apacket;
			}
			// String Block Section
			if (numberOfChunks >= 7)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// The first two bytes of the string chunk are read and discarded; the string
					// count follows them.
					GetUShort(ref chunkLength, data);
					ushort stringsListOffset;
					ushort stringDataOffset;
					ushort numberOfStrings = GetUShort(ref chunkLength, data);
					// Primary Name
					if (numberOfStrings >= 1)
					{
						// Each entry in the string list is an offset relative to the chunk start,
						// and a zero entry means that string is absent. At the target, a two-byte
						// value is read and passed as GetString's third argument, which is the
						// byte count in the fixed-offset calls; the text follows right after it.
						// For example, chunk start 100 and entry 8 put that value at 108 and the
						// text at 110.
						stringsListOffset = GetUShort(ref chunkLength, data);
						if (stringsListOffset > 0)
						{
							stringsListOffset += offsetIndex;
							stringDataOffset = GetUShort(ref stringsListOffset, data);
							apacket.PrimaryRadio.OperatingId.Alias = GetString(ref stringsListOffset,
								data, stringDataOffset);
						}
					}
					// Secondary Name
					if (numberOfStrings >= 2)
					{
						// The list cursor chunkLength advances even when an entry is zero, so the
						// secondary name is always taken from the second list slot.
						stringsListOffset = GetUShort(ref chunkLength, data);
						if (stringsListOffset > 0)
						{
							stringsListOffset += offsetIndex;
							stringDataOffset = GetUShort(ref stringsListOffset, data);
							apacket.SecondaryRadio.OperatingId.Alias = GetString(ref stringsListOffset,
								data, stringDataOffset);
						}
					}
					// AdditionalID Names
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 40))
					{
						// Primary AdditionalID Name
						if (numberOfStrings >= 3)
						{
							// Before 1.40 the third and fourth list entries are never read, even
							// when numberOfStrings says they exist, so additional ID aliases stay
							// empty.
							stringsListOffset = GetUShort(ref chunkLength, data);
							if (stringsListOffset > 0)
							{
								stringsListOffset += offsetIndex;
								stringDataOffset = GetUShort(ref stringsListOffset, data);
								apacket.PrimaryRadio.AdditionalId.Alias = GetString(ref stringsListOffset,
									data, stringDataOffset);
							}
						}
						// Secondary AdditionalID Name
						if (numberOfStrings >= 4)
						{
							stringsListOffset = GetUShort(ref chunkLength, data);
							if (stringsListOffset > 0)
							{
								stringsListOffset += offsetIndex;
								stringDataOffset = GetUShort(ref stringsListOffset, data);
								apacket.SecondaryRadio.AdditionalId.Alias = GetString(ref stringsListOffset,
									data, stringDataOffset);
							}
						}
					}
				}
			}
			else
			{
				return apacket;
			}
			// Eligibility of Ziones Block Section
			if (numberOfChunks >= 8)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					ushort bitmapListOffset;
					ushort bitmapDataOffset;
					// The zone chunk uses the same pattern as the string chunk, but with no
					// leading skipped value. It holds a count, then a list of offsets relative to
					// the chunk start, each pointing at a two-byte value followed by bitmap bytes.
					ushort numberOfBitmaps = GetUShort(ref chunkLength, data);
					// Eligible Zones
					if (numberOfBitmaps >= 1)
					{
						bitmapListOffset = GetUShort(ref chunkLength, data);
						if (bitmapListOffset > 0)
						{
							bitmapListOffset += offsetIndex;
							bitmapDataOffset = GetUShort(ref bitmapListOffset, data);
							// Each bitmap passes 1 as the last argument, so a FLEX bitmap is
							// handled like the classic two-byte reads rather than the extended
							// ones.
							GetZoneBitmap(ref bitmapListOffset, apacket.EligibleZones,
								data, bitmapDataOffset, 1);
						}
					}
					// Participating Zones
					if (numberOfBitmaps >= 2)
					{
						bitmapListOffset = GetUShort(ref chunkLength, data);
						if (bitmapListOffset > 0)
						{
							bitmapListOffset += offsetIndex;
							bitmapDataOffset = GetUShort(ref bitmapListOffset, data);
							GetZoneBitmap(ref bitmapListOffset, apacket.ParticipatingZones,
								data, bitmapDataOffset, 1);
						}
					}
					// Busy Contributing Zones
					if (numberOfBitmaps >= 3)
					{
						bitmapListOffset = GetUShort(ref chunkLength, data);
						if (bitmapListOffset > 0)
						{
							bitmapListOffset += offsetIndex;
							bitmapDataOffset = GetUShort(ref bitmapListOffset, data);
							GetZoneBitmap(ref bitmapListOffset, apacket.BusyContributingZones,
								data, bitmapDataOffset, 1);
						}
					}
				}
			}
			else
			{
				return apacket;
			}
			// Console ID and Console Zone ID, Patched Audio Emergency Status
			if (numberOfChunks >= 9)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// The console ID is four bytes and the zone two, followed by one emergency
					// byte (only 1 means true) and a pad byte, then the fixed ID from 1.100.
					apacket.PatchingConsole.OperatingId.Id = GetInt(ref chunkLength, data);
					apacket.PatchingConsole.Location.Zone.Id = GetShort(ref chunkLength, data);
					apacket.PatchedAudioEmergencyStatus = (GetByte(ref chunkLength, data) == 1);
					GetByte(ref chunkLength, data); // Pad
					// Fixed ID Present
					if (apacket.versionmajor > 1 || (apacket.versionmajor == 1 && apacket.versionminor >= 100))
					{
						apacket.PatchingConsole.FixedId.Wacn.Id = GetUInt(ref chunkLength, data);
						apacket.PatchingConsole.FixedId.Lacn.Id = GetUShort(ref chunkLength, data);
						apacket.PatchingConsole.FixedId.Id = GetInt(ref chunkLength, data);
						apacket.PatchingConsole.SetIsIdFromForeignSystem();
					}
				}
			}
			else
			{
				return apacket;
			}
			// Reached only after all nine chunks have been considered; chunks beyond the ninth are
			// ignored.
			return apacket;
		}

		/// <summary>
		/// Conventional FLEX blocks use the same offset-table scheme, with different chunk
		/// contents. Unlike the trunked decoder, nothing here depends on the version, and a missing
		/// count does not cause an early return; each chunk is simply skipped when numberOfChunks
		/// is below its position.
		/// </summary>
		static ControllingZoneUpdate CreateConventionalControllingZoneUpdateFlex(byte[] data,
			ControllingZoneUpdate apacket, ushort opcode)
		{
			// This isn't transmitted by the FLEX, so just in case, trap it
			if (opcode == 4) // Ptt Id Active
				opcode = 1004; // Start Of New Call
			else if (opcode == 5) // Ptt Id Busy
				opcode = 7; // End Of Call

			// Block Opcode
			apacket.Opcode = (ControllingZoneUpdateOpcode)opcode;
			// Versioning Block Section
			ushort chunkLength;
			// Start of data and version
			ushort startOfData = 4;
			// Same header arithmetic as the trunked decoder: the count sits at byte 20, chunk
			// offsets follow from 22, and each offset is added to startOfData.
			ushort dataOffset = (ushort)(16 + startOfData);
			ushort numberOfChunks;
			ushort offsetIndex;

			// Get data offset
			numberOfChunks = GetUShort(ref dataOffset, data);
			if (numberOfChunks >= 1)
			{
				// The versioning chunk's entry is consumed only to advance the table cursor to the
				// call info entry.
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
				}
			}
			// Timestamp, Call Info Block Section
			if (numberOfChunks >= 2)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;

					apacket.Timestamp = GetDateTime(ref chunkLength, data);
					apacket.CallNumber.UniversalCallNumber = GetUInt(ref chunkLength, data);
					apacket.CallNumber.SequenceNumber = GetShort(ref chunkLength, data);
					// Conventional call info adds an event number and a call status. It also
					// reverses the zone order: the sourcing zone comes before the controlling
					// zone, the opposite of the trunked call info chunk.
					apacket.CallNumber.EventNumber = GetShort(ref chunkLength, data);
					apacket.CallType = (CallType)GetByte(ref chunkLength, data);
					apacket.CallStatus = (CallStatus)GetByte(ref chunkLength, data);
					apacket.RadioTypeQualifier = (RadioTypeQualifier)GetUInt(ref chunkLength, data);
					apacket.SourcingZone.Id = GetShort(ref chunkLength, data);
					apacket.CallNumber.ControllingZone.Id = GetShort(ref chunkLength, data);
					apacket.AudioAssociationID = GetInt(ref chunkLength, data);
					// Two multicast addresses are read back to back through the ref cursor, so
					// each GetIPAddress must consume exactly its own address for the device type
					// byte to line up.
					apacket.PrimaryMulticastIpAddress = GetIPAddress(ref chunkLength, data);
					apacket.SecondaryMulticastIpAddress = GetIPAddress(ref chunkLength, data);
					apacket.SourceDeviceType = (DeviceType)GetByte(ref chunkLength, data);
				}
			}
			// Call Status Block Section
			if (numberOfChunks >= 3)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;

					// Unlike the trunked chunk, there is no busy reason and no padding read; the
					// end of call reason directly follows the overall status.
					apacket.OverallCallStatus = (CallStatus)GetByte(ref chunkLength, data);
					apacket.EndOfCallReason = (EndOfCallReason)GetByte(ref chunkLength, data);
				}
			}
			// Primary UID
			if (numberOfChunks >= 4)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					apacket.PrimaryRadio.OperatingId.Id = GetInt(ref chunkLength, data);
					// The affiliation type byte sits between the ID and the device type, and is
					// stored through the Radio's indexer with key true.
					apacket.PrimaryRadio.AffiliationType[true] = (Affiliation.AffiliationType)GetByte(ref chunkLength, data);
					apacket.PrimaryRadio.Device = (DeviceType)GetByte(ref chunkLength, data);
					apacket.PrimaryRadio.UniversalResourceId = GetInt(ref chunkLength, data);
				}
			}
			// Service Id Block Section
			if (numberOfChunks >= 5)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// The fifth chunk holds the service talkgroup ID instead of a secondary UID,
					// so SecondaryRadio is never filled by this decoder.
					apacket.Talkgroup.Id = GetInt(ref chunkLength, data);
				}
			}
			// Common Key Reference Block Section
			if (numberOfChunks >= 6)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					// The common key reference is a two-byte unsigned value, written out only for
					// conventional packets at version 1.100 or later.
					apacket.CommonKeyReferenceId = GetUShort(ref chunkLength, data);
				}
			}
			// String Block Section
			if (numberOfChunks >= 7)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					GetUShort(ref chunkLength, data);
					ushort stringsListOffset;
					ushort stringDataOffset;
					// The string layout matches the trunked decoder: a skipped two-byte value,
					// then the count, then offsets relative to the chunk start.
					ushort numberOfStrings = GetUShort(ref chunkLength, data);
					// Primary Name
					if (numberOfStrings >= 1)
					{
						stringsListOffset = GetUShort(ref chunkLength, data);
						if (stringsListOffset > 0)
						{
							stringsListOffset += offsetIndex;
							stringDataOffset = GetUShort(ref stringsListOffset, data);
							apacket.PrimaryRadio.OperatingId.Alias = GetString(ref stringsListOffset,
								data, stringDataOffset);
						}
					}
					// Console Name
					if (numberOfStrings >= 2)
					{
						stringsListOffset = GetUShort(ref chunkLength, data);
						if (stringsListOffset > 0)
						{
							stringsListOffset += offsetIndex;
							stringDataOffset = GetUShort(ref stringsListOffset, data);
							// The second string is the console name and is stored on
							// PatchingConsole, not on SecondaryRadio.
							apacket.PatchingConsole.OperatingId.Alias = GetString(ref stringsListOffset,
								data, stringDataOffset);
						}
					}
				}
			}
			// Eligibility of Ziones Block Section
			if (numberOfChunks >= 8)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					ushort bitmapListOffset;
					ushort bitmapDataOffset;
					// Only the first bitmap entry is read, and it fills ParticipatingZones;
					// eligible and busy lists are not filled by this decoder.
					ushort numberOfBitmaps = GetUShort(ref chunkLength, data);
					// Participating Zones
					if (numberOfBitmaps >= 1)
					{
						bitmapListOffset = GetUShort(ref chunkLength, data);
						if (bitmapListOffset > 0)
						{
							bitmapListOffset += offsetIndex;
							bitmapDataOffset = GetUShort(ref bitmapListOffset, data);
							GetZoneBitmap(ref bitmapListOffset, apacket.ParticipatingZones,
								data, bitmapDataOffset, 1);
						}
					}
				}
			}
			// Console ID and Console Zone ID
			if (numberOfChunks >= 9)
			{
				chunkLength = GetUShort(ref dataOffset, data);
				if (chunkLength > 0)
				{
					// GOTO Start of List
					chunkLength = (ushort)(startOfData + chunkLength);
					offsetIndex = chunkLength;
					apacket.PatchingConsole.OperatingId.Id = GetInt(ref chunkLength, data);
					apacket.PatchingConsole.Location.Zone.Id = GetShort(ref chunkLength, data);
					// Unlike the trunked console chunk, a two-byte site ID follows the zone ID,
					// which moves the emergency byte and the resource ID two bytes later.
					apacket.PatchingConsole.Location.Site.Id = GetShort(ref chunkLength, data);
					apacket.PatchedAudioEmergencyStatus = (GetByte(ref chunkLength, data) == 1);
					GetByte(ref chunkLength, data); // Pad
					// The universal resource ID follows the pad byte and is the last value read
					// from this chunk.
					apacket.PatchingConsole.UniversalResourceId = GetInt(ref chunkLength, data);
				}
			}
			// Always returns the packet, however many chunks were present; absent chunks leave
			// their fields at their defaults.
			return apacket;
		}

		#endregion
	}
	#endregion
}

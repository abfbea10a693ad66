/*
 * Stores each received packet of this family into SQL and keeps the in-memory call state current.
 * Each handler first resolves or auto-adds the RFSS, site, subscribers, groups or channel slots
 * the packet names, logs the packet, and updates the PTT and interconnect-call trackers. It then
 * runs one insert built by PacketProcessor with the resolved Uniq keys. The call-end and
 * channel-free handlers also raise flags on callProcessingManager.PendingCallProcessing.
 * CheckCallProcessingManagerInterval later runs the passes those flags ask for. Each pass loads a
 * detail query into a DataTable and feeds its rows in order to a call-processing object whose
 * OnWriteAircall event is wired back to this class.
 */
using System;
using DrasaRex.Module.ToSQL;
using DorneFen.CallProcessing;
using DorneFen.CallProcessing.Database;
using DorneFen.Packets.Archiving.TN9400;
using DorneFen.Packets.RENVIREX;
using DorneFen.Packets.Tn9400;
using DorneFen.Packets.Tn9400.ComplexTypes.Json;
using DorneFen.SystemResources;
using DorneFen.SystemResources.Calls;
using System.Data;
using DorneFen.CallProcessing;
using System.Diagnostics;
using PacketProcessor = DorneFen.Packets.Archiving.TN9400.PacketProcessor;

namespace DorneFen {
	public partial class Dip2SqlModule : ToSQLModule {
		//\\//\\//\\//\\//\\//\\//\\//\\///\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//
		//DIP packets
		//\\//\\//\\//\\//\\//\\//\\//\\///\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//\\//

		#region comm
		/// <summary>
		/// This method processes received packets and stores the info to the SQL database.
		/// The store occurs in two steps --
		///  1) a single (or none) row is/are added for any new (new at the time of storing his info) users. 
		///     (e.g., SUIDs, Groups, Channels) involved in the packet,
		///  2) one row containing the the packet's info is inserted into the designated packet table for the packet type.
		///  Typically the function ends with a call to ExecuteNonQuery() -- which runs the final SQL statement to store the packet.
		/// </summary>
		public bool ProcessRenviRexSubscriberAffiliationPacket(string wacnId, string systemId, int rfssId, RenviRexSubscriberAffiliation affiliation) {
			// The RFSS is resolved before anything else because its Uniq is the foreign key every
			// insert in these handlers needs.
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);
			OutputProcessedPacket(affiliation);

			// Subscriber and group may come back null; the insert below then receives null for
			// that key instead of failing on a dereference.
			P25Subscriber subscriber = AutoAddSubscriber(affiliation.Affiliation.Suid);		
			P25Group group = AutoAddGroup(affiliation.Affiliation.Group);
			
			// The casts to int? give both branches of each conditional the same type, so a missing
			// subscriber or group is passed as a null key.
			ExecuteNonQuery(PacketProcessor.InsertSubscriberAffiliations(affiliation.Dt, rfss.Uniq, (subscriber==null)?null:(int?)subscriber.Uniq, (group==null)?null:(int?)group.Uniq, affiliation));
		
			return true;
		}
		/// <summary>
		/// Same two-step pattern as affiliation: auto-add the RFSS, subscriber and group, then
		/// insert one deaffiliation row with nullable keys.
		/// </summary>
		public bool ProcessRenviRexSubscriberDeaffiliationPacket(string wacnId, string systemId, int rfssId, RenviRexSubscriberDeaffiliation deaffiliation) {
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);
			OutputProcessedPacket(deaffiliation);
		
			P25Subscriber subscriber = AutoAddSubscriber(deaffiliation.Deaffiliation.Suid);
			P25Group group = AutoAddGroup(deaffiliation.Deaffiliation.Group);

			ExecuteNonQuery(PacketProcessor.InsertSubscriberDeaffiliations(deaffiliation.Dt, rfss.Uniq, (subscriber==null)?null:(int?)subscriber.Uniq, (group==null)?null:(int?)group.Uniq, deaffiliation));

			return true;
		}
		/// <summary>
		/// Registration and deregistration name only a subscriber, so no group is resolved and the
		/// insert takes just the RFSS and nullable subscriber keys.
		/// </summary>
		public Boolean ProcessRenviRexSubscriberDeregistrationPacket(String wacnId, String systemId, int rfssId, RenviRexSubscriberDeregistration deregistration) {
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);
			OutputProcessedPacket(deregistration);

			P25Subscriber subscriber = AutoAddSubscriber(deregistration.Deregistration.Suid);

			ExecuteNonQuery(PacketProcessor.InsertSubscriberDeregistrations(deregistration.Dt, rfss.Uniq, (subscriber==null)?null:(int?)subscriber.Uniq, deregistration));

			return true;
		}
		public Boolean ProcessRenviRexSubscriberRegistrationPacket(String wacnId, String systemId, int rfssId, RenviRexSubscriberRegistration registration) {
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);
			OutputProcessedPacket(registration);

			P25Subscriber subscriber = AutoAddSubscriber(registration.Registration.Suid);

			ExecuteNonQuery(PacketProcessor.InsertSubscriberRegistrations(registration.Dt, rfss.Uniq, (subscriber==null)?null:(int?)subscriber.Uniq, registration));

			return true;
		}

		/// <summary>
		/// Classifies a PTT request as PSTN interconnect, group or unit-to-unit, starting the
		/// matching PTT when the request was granted. It sets IsInterconnect, IsGroup, IsPrivate
		/// and DestinationType on the packet before it is output and inserted, so the logged packet
		/// and stored row carry the classification.
		/// </summary>
		public Boolean ProcessRenviRexCallPttRequest(String wacnId, String systemId, int rfssId, RenviRexCallPttRequest callPttRequest) {
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);

			P25Subscriber originator = AutoAddSubscriber(callPttRequest.CallPtt.Originator);

			P25Subscriber subscriber = null;
			P25Group group = null;

			// The equipment type is derived once from the originator type and handed to every PTT
			// call below.
			P25BasePtt.EquipmentTypes equipmentType = P25BasePtt.GetEquipmentType(callPttRequest.CallPtt.OriginatorType.Value);

			// A PSTN originator is always marked interconnect, whatever the request type or grant
			// result.
			if (callPttRequest.CallPtt.OriginatorType.Value == OriginatorType.Types.Pstn) {  //a PSTN call
				callPttRequest.IsInterconnect = true;
				if (callPttRequest.CallPtt.Type.Value == PttType.Types.UnitToUnit) {  //special case -- interconnect call addressed to a unit
					if (callPttRequest.CallPtt.Destination != null) {  //this interconnect call has a unit SUID
						callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.Subscriber;
						// Here the destination SUID is rebuilt by joining the destination's
						// WacnId, SystemId and HexValue strings, whereas the non-PSTN unit case at
						// the end passes Destination directly.
						subscriber = AutoAddSubscriber(new Suid(callPttRequest.CallPtt.Destination.WacnId + callPttRequest.CallPtt.Destination.SystemId + callPttRequest.CallPtt.Destination.HexValue));

						// The call id is registered with the private interconnect tracker under
						// the destination's Uniq even for a denied request; only the PTT start
						// below waits for Success.
						ActiveInterconnectPrivateCalls.ProcessRenviRexCallPttRequest(subscriber.Uniq, callPttRequest.CallPtt.CallId);

						if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success)
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(callPttRequest.Dt,
								 P25Ptts.PttPacketSource.Ptt, rfss, null, originator, null, subscriber, callPttRequest.CallPtt.DialedNumber, callPttRequest.CallPtt.CallId, null, null, equipmentType);
					}
					else if (!string.IsNullOrEmpty(callPttRequest.CallPtt.DialedNumber)) { //this interconnect call has a DialedNumber (and this should be a request to another TRS)
						// Without a destination unit, the tracker is keyed by the originator's
						// Uniq, and the PTT is started with a null subscriber and the dialed
						// number.
						callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.DialedNumber;
						ActiveInterconnectPrivateCalls.ProcessRenviRexCallPttRequest(originator.Uniq, callPttRequest.CallPtt.CallId);
						if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success)
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(callPttRequest.Dt,
								 P25Ptts.PttPacketSource.Ptt, rfss, null, originator, null, null, callPttRequest.CallPtt.DialedNumber, callPttRequest.CallPtt.CallId, null, null, equipmentType);
					}
				}
				else if (callPttRequest.CallPtt.Type.Value == PttType.Types.Group) {  //special case -- interconnect call addressed to a group
					callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.Group;
					callPttRequest.IsInterconnect = true;
					// The group is rebuilt from the destination's joined WacnId, SystemId and
					// HexValue, as for the unit case, and registered with the group interconnect
					// tracker before the grant check.
					group = AutoAddGroup(new Group(callPttRequest.CallPtt.Destination.WacnId + callPttRequest.CallPtt.Destination.SystemId + callPttRequest.CallPtt.Destination.HexValue));
					ActiveInterconnectGroupCalls.ProcessRenviRexCallPttRequest(group.Uniq, callPttRequest.CallPtt.CallId);
					if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success)
						Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectGroupPttPacket(callPttRequest.Dt,
							 P25Ptts.PttPacketSource.Ptt, rfss, null, originator, group, callPttRequest.CallPtt.CallId, null, null, false, equipmentType);
				}
			}
			else if (callPttRequest.CallPtt.Type.Value == PttType.Types.Group) {  //call addressed to a group
				// A non-PSTN group request sets group is non-null whether or not it was granted,
				// so even a denied request stores its group key.
				callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.Group;
				callPttRequest.IsGroup = true;
				group = AutoAddGroup(callPttRequest.CallPtt.Destination);
				if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success) { //if the call request was granted
					// A granted group request whose group already sits in an active interconnect
					// call is recorded as an interconnect group PTT and its call id is added to
					// that call. Otherwise it becomes a plain group PTT.
					if (ActiveInterconnectGroupCalls.GroupInInterconnectCall(group.Uniq)) {
						callPttRequest.IsInterconnect = true;
						ActiveInterconnectGroupCalls.ProcessRenviRexCallPttRequest(group.Uniq, callPttRequest.CallPtt.CallId);
						Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectGroupPttPacket(callPttRequest.Dt,
							P25Ptts.PttPacketSource.Ptt, rfss, null, originator, group, callPttRequest.CallPtt.CallId, null, null, false, equipmentType);
					}
					else
						Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessGroupPttPacket(callPttRequest.Dt, P25Ptts.PttPacketSource.Ptt, rfss, null, originator, group, callPttRequest.CallPtt.CallId, null, null, false, equipmentType);
				}
			}
			else if (callPttRequest.CallPtt.Type.Value == PttType.Types.UnitToUnit) { //call addressed to a unit
				// A dialed number takes precedence over Destination, so a unit-to-unit request
				// carrying one is treated as interconnect and no destination subscriber is
				// resolved.
				if (!string.IsNullOrEmpty(callPttRequest.CallPtt.DialedNumber)) {  //unit to unit call with a dialed number-- TN package
																				   //this block ensures that calls to a DialedNumber (i.e., TR to TR calls on a 9400) result in the correct database tables getting correct data

					callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.DialedNumber;
					callPttRequest.IsInterconnect = true;
					// Because of the short-circuit, the tracker is consulted only for a granted
					// request, and the PTT starts only when the tracker also returns true.
					if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success && ActiveInterconnectPrivateCalls.ProcessRenviRexCallPttRequest(originator.Uniq,callPttRequest.CallPtt.CallId))  //see if there's already an an interconnnect call between the subscriber and the dialed number?
					{
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(callPttRequest.Dt, P25Ptts.PttPacketSource.Ptt, rfss, null, originator, null, null, callPttRequest.CallPtt.DialedNumber, callPttRequest.CallPtt.CallId, null, null, equipmentType);

					}
				}
				else if (callPttRequest.CallPtt.Destination != null) {  //normal unit to unit call
					// The destination subscriber is auto-added before the grant check, so denied
					// unit-to-unit requests still store its key.
					subscriber = AutoAddSubscriber(callPttRequest.CallPtt.Destination);
					callPttRequest.DestinationType = RenviRexCallPttRequest.DestinationTypes.Subscriber;
					if (callPttRequest.CallPtt.Reason.Value == PttReason.Responses.Success) {
						// The tracker is tried with the destination's Uniq first and the
						// originator's only if that returns false. Whichever side it accepts makes
						// the call interconnect.
						if (ActiveInterconnectPrivateCalls.ProcessRenviRexCallPttRequest(subscriber.Uniq, callPttRequest.CallPtt.CallId)) {
							callPttRequest.IsInterconnect = true;
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(callPttRequest.Dt,
								 P25Ptts.PttPacketSource.Ptt, rfss, null, originator, null, subscriber, callPttRequest.CallPtt.DialedNumber, callPttRequest.CallPtt.CallId, null, null, equipmentType);
						}
						else if (ActiveInterconnectPrivateCalls.ProcessRenviRexCallPttRequest(originator.Uniq, callPttRequest.CallPtt.CallId)) {
							callPttRequest.IsInterconnect = true;
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessInterconnectPrivatePttPacket(callPttRequest.Dt,
								 P25Ptts.PttPacketSource.Ptt, rfss, null, originator, null, subscriber, callPttRequest.CallPtt.DialedNumber, callPttRequest.CallPtt.CallId, null, null, equipmentType);
                        }
						else {
                            // When neither side is accepted by the interconnect tracker, the
                            // granted request is an ordinary private call.
                            callPttRequest.IsPrivate = true;
							Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.ProcessUnitToUnitPttPacket(callPttRequest.Dt, P25Ptts.PttPacketSource.Ptt, rfss, null, originator, subscriber, callPttRequest.CallPtt.CallId, null, null, equipmentType);
                        }
					}
				}
			}

			// Output happens only after classification, so the logged packet shows the flags set
			// above.
			OutputProcessedPacket(callPttRequest);
			// Subscriber stays null on the dialed-number paths and group stays null on unit paths.
			// For example, a PSTN unit-to-unit request with only a dialed number stores null for
			// both keys.
			int? subscriberUniq = null;
			if (subscriber != null)
				subscriberUniq = subscriber.Uniq;
			int? groupUniq = null;
			if (group != null)
				groupUniq = group.Uniq;

			// Every request is inserted whether granted or not, with whichever keys the branches
			// resolved.
			ExecuteNonQuery(PacketProcessor.InsertCALLPTTREQUEST(callPttRequest.Dt, rfss.Uniq, originator.Uniq, subscriberUniq, groupUniq, callPttRequest));

			return true;
        }
        //Handle the CallEnd packets
        public Boolean ProcessRenviRexCallEnd(String wacnId, String systemId, int rfssId, RenviRexCallEnd callEnd) {
			// A call end carries only a call id, so the RFSS is resolved from the arguments and
			// every lookup below is keyed by that id.
			P25Rfss rfss = AutoAddRfss(wacnId, systemId, rfssId);
			OutputProcessedPacket(callEnd);

			// The private interconnect tracker is told of the end for every call type, before the
			// PTT is closed.
			ActiveInterconnectPrivateCalls.ProcessCallEnd(callEnd.End.CallId);

			// EndPttByCallId uses the end reason's text; when it returns a PTT, that ended PTT is
			// logged too.
			P25BasePtt p25BasePtt = Wacns[rfss.ParentSystem.ParentWacn.WacnId].Systems[rfss.ParentSystem.SystemId].Ptts.EndPttByCallId(callEnd.Dt, callEnd.End.CallId, callEnd.End.Reason.Value.ToString());
			if (p25BasePtt != null)
				OutputProcessedPacket(p25BasePtt);

			// The call-end row is written before the pending flags are raised, so a later
			// processing pass can see it.
			ExecuteNonQuery(PacketProcessor.InsertCALLEND(callEnd.Dt, rfss.Uniq, callEnd));
			// A group end raises the group and PSTN-to-group flags; a unit-to-unit end raises the
			// private and both unit interconnect flags. Other end types raise only Busies.
			if (callEnd.End.Type.Value == PttType.Types.Group) {
				if (ActiveInterconnectGroupCalls.CallIdInInterconnectCall(callEnd.End.CallId))
					ActiveInterconnectGroupCalls.ProcessCallEnd(callEnd.End.CallId);
				callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToGroup = true;
				callProcessingManager.PendingCallProcessing.GroupCalls = true;
			}
			else if (callEnd.End.Type.Value == PttType.Types.UnitToUnit) {
				if (ActiveInterconnectPrivateCalls.CallIdInInterconnectCall(callEnd.End.CallId))
					ActiveInterconnectPrivateCalls.ProcessCallEnd(callEnd.End.CallId);
				callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToUnit = true;
				callProcessingManager.PendingCallProcessing.InterconnectCallsUnitToPstn = true;
				callProcessingManager.PendingCallProcessing.PrivateCalls = true;
			}
			// Busies is flagged for every call end, whatever its type.
			callProcessingManager.PendingCallProcessing.Busies = true;
			return true;
		}
		/// <summary>
		/// The site is looked up through the nested collections rather than auto-added, so it must
		/// already be registered before a data end arrives for it.
		/// </summary>
		public Boolean ProcessRenviRexDataEnd(String wacnId, String systemId, int rfssId, int siteId, RenviRexDataEnd dataEnd) {
			OutputProcessedPacket(dataEnd);

			P25Site site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];

			P25Subscriber subscriber = AutoAddSubscriber(dataEnd.End.Suid);

			P25Ptts ptts = Wacns[site.ParentRfss.ParentSystem.ParentWacn.WacnId].Systems[site.ParentRfss.ParentSystem.SystemId].Ptts;
			// The subscriber's current PTT is found with GetPttBySubscriber and ended with a fixed
			// reason text. An ended PTT is then logged.
			P25BasePtt p25BasePtt = ptts.EndPttByPtt(dataEnd.Dt, ptts.GetPttBySubscriber(subscriber, false), "Data timer timeout");
			if (p25BasePtt != null)
				OutputProcessedPacket(p25BasePtt);

			// Data-end rows are keyed by site and nullable subscriber, not by RFSS.
			ExecuteNonQuery(PacketProcessor.InsertDATAEND(dataEnd.Dt, (subscriber==null)?null:(int?)subscriber.Uniq, site.Uniq, dataEnd));

			return true;
		}
		/// <summary>
		/// The Tx slot is always auto-added. An Rx slot is added only for an explicit allocation
		/// whose Rx identity and number are both non-zero. For example, IsExplicit with identity 1
		/// and number 0 skips Rx and stores 0 for it.
		/// </summary>
		public Boolean ProcessRenviRexChannelAllocated(String wacnId, String systemId, int rfssId, int siteId, RenviRexChannelAllocated channelAllocated) {
			OutputProcessedPacket(channelAllocated);
			P25Site site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];

			P25ChannelSlot channelSlotTx = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId, 
				channelAllocated.ChannelAllocated.ChannelIdentityTx, 
				channelAllocated.ChannelAllocated.ChannelNumberTx,
				P25ChannelSlot.ChannelDirections.Tx);

			P25ChannelSlot channelSlotRx = null;

			int channelTxUniq = channelSlotTx.Uniq;
			// Zero stands for no Rx slot in the insert; it stays 0 unless the explicit-Rx test
			// passes.
			int channelRxUniq = 0;

			if (channelAllocated.ChannelAllocated.IsExplicit && channelAllocated.ChannelAllocated.ChannelIdentityRx != 0 && channelAllocated.ChannelAllocated.ChannelNumberRx != 0) {
				channelSlotRx = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId,
					channelAllocated.ChannelAllocated.ChannelIdentityRx,
					channelAllocated.ChannelAllocated.ChannelNumberRx,
					P25ChannelSlot.ChannelDirections.Rx);
				channelRxUniq = channelSlotRx.Uniq;
			}

			ExecuteNonQuery(PacketProcessor.InsertChannelAllocated(channelAllocated.Dt, site.Uniq, channelTxUniq, channelRxUniq, channelAllocated));

			return true;
		}
		/// <summary>
		/// Resolves channel slots exactly as the allocation handler does, then also ends PTT
		/// activity on the freed Tx slot and records the link-recovery result.
		/// </summary>
		public Boolean ProcessRenviRexChannelFree(String wacnId, String systemId, int rfssId, int siteId, RenviRexChannelFree channelFree) {
			OutputProcessedPacket(channelFree);
			P25Site site = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];

			P25ChannelSlot channelSlotTx = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId,
				channelFree.ChannelFree.ChannelIdentityTx,
				channelFree.ChannelFree.ChannelNumberTx,
				P25ChannelSlot.ChannelDirections.Tx);

			P25ChannelSlot channelSlotRx = null;

			int channelTxUniq = channelSlotTx.Uniq;
			int channelRxUniq = 0;

			if (channelFree.ChannelFree.IsExplicit && channelFree.ChannelFree.ChannelIdentityRx != 0 && channelFree.ChannelFree.ChannelNumberRx != 0) {
				channelSlotRx = AutoAddChannelSlot(wacnId, systemId, rfssId, siteId,
					channelFree.ChannelFree.ChannelIdentityRx,
					channelFree.ChannelFree.ChannelNumberRx,
					P25ChannelSlot.ChannelDirections.Rx);
				channelRxUniq = channelSlotRx.Uniq;
			}

			// Only the Tx slot is passed to the PTT tracker; the Rx slot affects just the stored
			// row.
			Wacns[wacnId].Systems[systemId].Ptts.ProcessChannelFreePacket(channelFree.Dt, site, channelSlotTx);
			// The link-recovery monitor sees the packet before the insert, and its boolean result
			// is stored in the channel-free row.
			bool useLrResult=LinkRecoveryMon.ProcessPacket(channelFree);
			ExecuteNonQuery(PacketProcessor.InsertChannelFree(channelFree.Dt, site.Uniq, channelTxUniq, channelRxUniq, useLrResult, channelFree));
			// A freed channel raises both unit interconnect flags and the data-call flag, but no
			// group or private flags.
			callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToUnit = true;
			callProcessingManager.PendingCallProcessing.InterconnectCallsUnitToPstn = true;
			callProcessingManager.PendingCallProcessing.DataCalls = true;
			return true;
		}

		/// <summary>
		/// Does nothing until the manager reports its interval elapsed for dt. It then runs each
		/// flagged pass in the fixed order below and clears the flags. Last, it records dt as the
		/// new reference time. If a pass throws, the flags are not cleared and dt is not recorded,
		/// so the same work is attempted on the next call.
		/// </summary>
		private void CheckCallProcessingManagerInterval(DateTime dt) {
			if (callProcessingManager.GetHasProcessIntervalElaspsed(dt)) {
				if (callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToGroup) { ProcessInterconnectCallsPstnToGroup(); }
				if (callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToUnit) { ProcessInterconnectCallsPstnToUnit(); }
				if (callProcessingManager.PendingCallProcessing.InterconnectCallsPstnToUnitEndedBusy) { ProcessIntererconnectCallsPstnToUnitEndedBusy(); }
				if (callProcessingManager.PendingCallProcessing.InterconnectCallsUnitToPstn) { ProcessInterconnectCallsUnitToPstn(); }
				if (callProcessingManager.PendingCallProcessing.InterconnectCallsUnitToPstnEndedBusy) { ProcessIntererconnectCallsUnitToPstnEndedBusy(); }
				if (callProcessingManager.PendingCallProcessing.DataCalls) { ProcessDataCalls(); }
				if (callProcessingManager.PendingCallProcessing.DataCallsEndedBusy) { ProcessDataCallsEndedBusy(); }
				if (callProcessingManager.PendingCallProcessing.GroupCalls) { ProcessGroupCalls(); }
				if (callProcessingManager.PendingCallProcessing.GroupCallsEndedBusy) { ProcessGroupCallsEndedBusy(); }
				if (callProcessingManager.PendingCallProcessing.GroupCallsEndedBusyByDeregistration) { ProcessGroupCallsEndedBusyByDeregistration(); }
				if (callProcessingManager.PendingCallProcessing.PrivateCalls) { ProcessPrivateCalls(); }
				if (callProcessingManager.PendingCallProcessing.PrivateCallsEndedBusy) { ProcessPrivateCallsEndedBusy(); }
				if (callProcessingManager.PendingCallProcessing.PrivateCallsEndedBusyByDeregistration) { ProcessPrivateCallsEndedBusyByDeregistration(); }
				if (callProcessingManager.PendingCallProcessing.Busies) { ProcessBusies(); }
				// Flags are cleared only after every pass has run, so a flag raised by any handler
				// before this point is covered by this round.
				callProcessingManager.ClearPendingCallTypes();
				callProcessingManager.SetLastCallProcessingDt(dt);
			}
		}

		#endregion comm

		#region private calls
		/// <summary>
		/// Subscribes the aircall handler before reading any rows, so every call written by the
		/// processor reaches this module. The reader is consumed into a DataTable, and rows are fed
		/// in query order. EndCurrentCall is invoked once after the last row, including when the
		/// table is empty.
		/// </summary>
		private void ProcessGroupCalls() {
			Trace.WriteLine("Process Group Calls: Started...");
			using (GroupCallProcessing processing = new GroupCallProcessing()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetGroupCallDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Group Calls: Done.");
		}
		/// <summary>
		/// Same load-and-feed pattern as the group pass, driven by the private-call detail query
		/// and PrivateCallProcessing.
		/// </summary>
		private void ProcessPrivateCalls() {
			Trace.WriteLine("Process Private Calls: Started...");
			using (PrivateCallProcessing processing = new PrivateCallProcessing()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircall;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetPrivateCallDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Private Calls: Done.");
		}
		/// <summary>
		/// Uses the ended-busy aircall handler rather than the plain one, with the private
		/// ended-busy detail query.
		/// </summary>
		private void ProcessPrivateCallsEndedBusy() {
			Trace.WriteLine("Process Private Calls Ended Busy: Started...");
			using (PrivateCallProcessingEndedBusy processing = new PrivateCallProcessingEndedBusy()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusy;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetPrivateCallEndedBusyDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Private Calls Ended Busy: Done.");
		}
		/// <summary>
		/// Wired to the deregistration-specific aircall handler, and fed by its own detail query.
		/// </summary>
		private void ProcessPrivateCallsEndedBusyByDeregistration() {
			Trace.WriteLine("Process Private Calls Ended Busy By Deregistration: Started...");
			using (PrivateCallProcessingEndedBusyByDeregistration processing = new PrivateCallProcessingEndedBusyByDeregistration()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusyByDeregistration;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetPrivateCallEndedBusyByDeregistrationDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Private Calls Ended Busy By Deregistration: Done.");
		}
		/// <summary>
		/// Group counterpart of the private ended-busy pass, sharing its ended-busy aircall
		/// handler.
		/// </summary>
		private void ProcessGroupCallsEndedBusy() {
			Trace.WriteLine("Process Group Calls Ended Busy: Started...");
			using (GroupCallProcessingEndedBusy processing = new GroupCallProcessingEndedBusy()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusy;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetGroupCallEndedBusyDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Group Calls Ended Busy: Done.");
		}
		/// <summary>
		/// Data-call ended-busy pass. It shares the ended-busy aircall handler, so its output is
		/// written the same way as the group and private ended-busy passes.
		/// </summary>
		private void ProcessDataCallsEndedBusy() {
			Trace.WriteLine("Process Data Calls Ended Busy: Started...");
			using (DataCallProcessingEndedBusy processing = new DataCallProcessingEndedBusy()) {
				processing.OnWriteAircall += CallProcessing_OnWriteAircallEndedBusy;
				using (DataTable dt = new DataTable()) {
					using (IDataReader reader = ExecuteReader(DorneFen.CallProcessing.Database.PacketProcessor.GetDataCallEndedBusyDetail())) {
						dt.Load(reader);
						for (int x = 0; x < dt.Rows.Count; x++) {
							processing.ProcessCallDetailsRow(dt.Rows[x]);
						}
						processing.EndCurrentCall();
					}
				}
			}
			Trace.WriteLine("Process Data Calls Ended Busy: Done.");
		}
		#endregion private calls
	}
}

/*
 * Archives outbound multi-block trunking codewords, acting on group voice grants and telephone
 * interconnect grants. Each grant registers its transmit and receive channel slots for the site,
 * then drives the PTT tracker on the system's Ptts. A request buffered earlier by the inbound
 * handler for the same subscriber is replayed first, stamped with its own time and marked as an
 * ISP without channels. The grant itself is then processed as an OSP with the channels. Finally a
 * row is written through ExecuteNonQuery, and any other opcode stops after output and
 * link-recovery monitoring.
 */
namespace DorneFen
{
	#region Using Directives


	using DrasaRex.Module.ToSQL;

	using DorneFen.Packets.Archiving.P25;
	using DorneFen.Packets.RENVIREX.Codeword;
	using DorneFen.SystemResources;
	using DorneFen.SystemResources.Calls;

	using DALMEZA.TrunkingMultiBlock;
	using DALMEZA.TrunkingMultiBlock.Outbound;

	using PttPacketSource = DorneFen.SystemResources.Calls.P25Ptts.PttPacketSource;

	#endregion

	public partial class Dip2SqlModule : ToSQLModule
	{
		/// <summary>
		/// Processes GetOutboundMultiBlock codewords.
		/// </summary>
		/// <param name="wacnId">The WACN Id of the GetOutboundMultiBlock codeword.</param>
		/// <param name="systemId">The System Id of the GetOutboundMultiBlock codeword.</param>
		/// <param name="rfssId">The RFSS Id of the GetOutboundMultiBlock codeword.</param>
		/// <param name="siteId">The Site Id of the GetOutboundMultiBlock codeword.</param>
		/// <param name="omCodeword">The GetOutboundMultiBlock codeword.</param>
		private void ProcessGetOutboundMultiBlockCodeword( string wacnId,
														   string systemId,
														   int rfssId,
														   int siteId,
														   GetOutboundMultiBlockCodeword omCodeword )
		{
			#region Check Parameters

			// Without a decoded packet the method returns before anything is output, monitored or
			// written.
			if( omCodeword.P25Packet is null )
				return;

			#endregion

			OutputProcessedPacket( omCodeword );
			// The value returned by link-recovery monitoring is kept and stored with the group
			// voice grant row.
			var linkEst = LinkRecoveryMon.ProcessPacket( omCodeword );
			var rfss    = Wacns[wacnId].Systems[systemId].Rfsss[rfssId];
			var site    = Wacns[wacnId].Systems[systemId].Rfsss[rfssId].Sites[siteId];
			
			switch( omCodeword.P25Packet.OpCode )
			{
				#region GRP_V_CH_GRANT

				case OutboundTrunkingMultiBlockOpcode.GRP_V_CH_GRANT:
				{
					var grpVoice = omCodeword.P25Packet as GRP_V_CH_GRANT;
					var curSub = AutoAddSubscriber(wacnId, systemId, grpVoice.SourceAddress);
					var curGrp = AutoAddGroup(wacnId, systemId, grpVoice.GroupAddress);

					// The transmit and receive channels are auto-added as separate slots by
					// direction, and their Uniq values feed both the PTT tracker and the insert.
					var txChannel =
						AutoAddChannelSlot(wacnId, systemId,
							rfssId, siteId,
							grpVoice.TxChannel.ChannelIdentifer,
							grpVoice.TxChannel.ChannelNumber,
							P25ChannelSlot.ChannelDirections.Tx);

					var rxChannel =
						AutoAddChannelSlot(wacnId, systemId,
							rfssId, siteId,
							grpVoice.RxChannel.ChannelIdentifer,
							grpVoice.RxChannel.ChannelNumber,
							P25ChannelSlot.ChannelDirections.Rx);

					// A group already in an interconnect call is routed through the interconnect
					// PTT path and its call tracker; otherwise the plain group PTT path is used.
					if( ActiveInterconnectGroupCalls.GroupInInterconnectCall( curGrp.Uniq ) )
					{
						// The lookup is by subscriber only, returning the group ISP that the
						// inbound GRP_V_REQ branch stored for this unit.
						var bufferedIsp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq( curSub.Uniq );
						if( null != bufferedIsp )
						{
							// The request step is marked in the interconnect call tracker before
							// the grant step below.
							ActiveInterconnectGroupCalls.ProcessGRP_V_REQ( curGrp.Uniq );
							Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectGroupPttPacket( bufferedIsp.Dt, PttPacketSource.Isp, bufferedIsp.Site.ParentRfss, bufferedIsp.Site, bufferedIsp.Subscriber, bufferedIsp.Group, null, null, null, bufferedIsp.Isp.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown );
						}

						// The grant is processed after any buffered request, so the PTT tracker
						// receives the request time before the grant time.
						ActiveInterconnectGroupCalls.ProcessGRP_V_CH_GRANT( curGrp.Uniq );
						Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectGroupPttPacket( omCodeword.Dt, PttPacketSource.Osp, rfss, site, curSub, curGrp, null, txChannel, rxChannel, grpVoice.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown );
					}
					else
					{
						var bufferedIsp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedGroupIspBySubscriberUniq( curSub.Uniq );
						if( null != bufferedIsp )
							Wacns[wacnId].Systems[systemId].Ptts.ProcessGroupPttPacket( bufferedIsp.Dt, PttPacketSource.Isp, bufferedIsp.Site.ParentRfss, bufferedIsp.Site, bufferedIsp.Subscriber, bufferedIsp.Group, null, null, null, bufferedIsp.Isp.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown );

						// The grant carries the channel slots and its own timestamp, which the
						// replayed request does not.
						Wacns[wacnId].Systems[systemId].Ptts.ProcessGroupPttPacket( omCodeword.Dt, PttPacketSource.Osp, rfss, site, curSub, curGrp, null, txChannel, rxChannel, grpVoice.ServiceOptions.Emergency, P25BasePtt.EquipmentTypes.Unknown );
					}

					ExecuteNonQuery( PacketProcessor.InsertGRP_V_CH_GRANT( omCodeword.Dt, site.Uniq, curSub.Uniq, curGrp.Uniq, txChannel.Uniq, rxChannel.Uniq, linkEst, grpVoice ) );

					break;
				}

				#endregion

				#region TELE_INT_CHAN_GRANT

				// Interconnect channel grant: the single address is used as the unit's subscriber,
				// whether it is the source or the target.
				case OutboundTrunkingMultiBlockOpcode.TELE_INT_CH_GRANT:
				{
					var telInt = omCodeword.P25Packet as TELE_INT_CH_GRANT;
					var curSub = AutoAddSubscriber(wacnId, systemId, telInt.SourceOrTargetAddress);
					var txChannel = AutoAddChannelSlot( wacnId, systemId,
													    rfssId, siteId,
													    telInt.TxChannel.ChannelIdentifer,
													    telInt.TxChannel.ChannelNumber,
													    P25ChannelSlot.ChannelDirections.Tx );
					var rxChannel = AutoAddChannelSlot( wacnId, systemId,
		                                                rfssId, siteId,
		                                                telInt.RxChannel.ChannelIdentifer,
		                                                telInt.RxChannel.ChannelNumber,
		                                                P25ChannelSlot.ChannelDirections.Rx );

					// The private interconnect call tracker records the grant before the PTT
					// tracker is updated.
					ActiveInterconnectPrivateCalls.ProcessTELE_INT_CHAN_GRANT( curSub.Uniq );

					// Finds the interconnect ISP buffered by the inbound TELE_INT_PSTN_REQ or
					// TELE_INT_ANS_RSP branch, whose DialedNumber is passed along when it is
					// replayed.
					var bufferedIsp = Wacns[wacnId].Systems[systemId].Ptts.BufferedIsps.GetBufferedInterconnectPrivateIspBySubscriberUniq( curSub.Uniq );
					if( null != bufferedIsp )
						Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectPrivatePttPacket( bufferedIsp.Dt, PttPacketSource.Isp, bufferedIsp.Site.ParentRfss, bufferedIsp.Site, bufferedIsp.Subscriber, null, null, bufferedIsp.DialedNumber, null, null, null, P25BasePtt.EquipmentTypes.Unknown );

					// The grant is sent as an OSP with channels but no dialed number.
					Wacns[wacnId].Systems[systemId].Ptts.ProcessInterconnectPrivatePttPacket( omCodeword.Dt, PttPacketSource.Osp, rfss, site, curSub, null, null, null, null, txChannel, rxChannel, P25BasePtt.EquipmentTypes.Unknown );

					ExecuteNonQuery( PacketProcessor.InsertTELE_INT_CH_GRANT( omCodeword.Dt, site.Uniq, curSub?.Uniq, txChannel.Uniq, rxChannel.Uniq, telInt ) );

					break;
				}

				#endregion
			}
		}
	}
}

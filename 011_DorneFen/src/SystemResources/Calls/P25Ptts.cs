using System;
using DorneFen.Packets.RENVIREX;

namespace DorneFen.SystemResources.Calls
{
    using System.Collections.Generic;

    /*Utilize the Staging/Monitoring/etc... to determine when to fire off a PTT event.  Call Ptt Started
     * or Busy event, as appropriate*/
    /*NOTE:  See the Monitoring Notes file in the Visio folder for notes that detail the staging and
     * monitoring used for detecting Busys, Park ID, etc.*/
    public class P25Ptts
    {
        //When a new was started the method for the prior call clean up
        //should be explicitly called!
        [field: NonSerialized]
        public event EventHandler<PttStateChangedEventArgs> OnPttStateChanged;

        public enum PttPacketSource
        {
            Isp,
            // Any Input Stream Packet can give some information about a PTT
            Ptt,
            // A packet that explicitly says a unit keyed up - may need more
            //  staging/monitoring info to finish
            Osp // Call from console or dispatcher
        }

        private P25System ParentSystem;
        private List<P25BasePtt> Ptts;

        public BufferedIspHandler BufferedIsps;

        public P25Ptts(P25System parentSystem)
        {
            Ptts = new List<P25BasePtt>();
            ParentSystem = parentSystem;
            BufferedIsps = new BufferedIspHandler();
        }

        internal void ProcessChannelFreePacket(DateTimeOffset dt, P25Site sourceSite, P25ChannelSlot txChannel)
        {
            var ptt = GetPttByChannel(txChannel);
            if (ptt != null)
            {
                ptt.SetSlotInactive(txChannel);
                if (!ptt.PttActive)
                {
                    var endPtt = string.IsNullOrEmpty(ptt.PttCallId)
                        ? EndPttByPtt(dt, ptt, "Channel released")
                        : EndPttByCallId(dt, ptt.PttCallId, "Channel released");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                }
            }
        }

        internal void ProcessGroupPttPacket(DateTimeOffset dt, PttPacketSource source, P25Rfss sourceRfss, P25Site sourceSite, P25Subscriber initiatingSubscriber,
            P25Group group, string callId, P25ChannelSlot txChannel, P25ChannelSlot rxChannel, bool emergency,
            P25BasePtt.EquipmentTypes equipmentType)
        {
            var currentStatePtt = GetPttBySubscriber(initiatingSubscriber, false);
            if (currentStatePtt != null)
            {
                var currentPttGroupPtt = currentStatePtt as P25GroupPtt;
                if (currentPttGroupPtt == null)
                {
                    var endPtt = EndPttByPtt(dt, currentStatePtt, "Same subscriber started a different PTT");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                }
                else if (IsPartOfExistingGroupPtt(source, dt, currentStatePtt, txChannel))
                {
                    //If there's an ESP ID'ing the subscriber's PTT then we want to end the busy
                    CheckEndBusy(source, dt, currentStatePtt);
                    // Packets are part of existing PTT so update it
                    UpdateGroupPtt(currentPttGroupPtt, group, emergency);
                    UpdateBasePtt(currentPttGroupPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
                    //Just strictly replace source/destinations.  Hope we didn't have important info already
                    return;
                }
            }
            // If we get here, this is a new group PTT, or this is a group ptt to a group where there is already an active
            // PTT to a subscriber
            Tn9400Resource rs = sourceSite != null ? Tn9400Resource.GetSiteResource(sourceSite) : Tn9400Resource.GetRfssResource(sourceRfss);

            var newGroupPtt = new P25GroupPtt(rs) {Dt = dt, StartOfPttDt = dt, InitiatingSubscriber = initiatingSubscriber};
            UpdateGroupPtt(newGroupPtt, group, emergency);
            UpdateBasePtt(newGroupPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
            Ptts.Add(newGroupPtt);
        }

        internal void ProcessInterconnectGroupPttPacket(DateTimeOffset dt, PttPacketSource source, P25Rfss sourceRfss, P25Site sourceSite, P25Subscriber initiatingSubscriber,
            P25Group group, string callId, P25ChannelSlot txChannel, P25ChannelSlot rxChannel, bool emergency, P25BasePtt.EquipmentTypes equipmentType)
        {
            var currentStatePtt = GetInterconnectGroupPttByGroup(group);
            if (currentStatePtt != null)
            {
                var currentPttInterconnectPtt = currentStatePtt as P25InterconnectGroupPtt;
                if (currentPttInterconnectPtt == null)
                {
                    // Was a group PTT before so end it
                    var endPtt = EndInterconnectGroupPttByGroup(dt, group, "Same group, different PTT type (was interconnect)");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                }
                else
                {
                    currentPttInterconnectPtt.PttType = PttTypes.GroupInterconnect;
                    if (IsPartOfExistingInterconnectGroupPtt(source, dt, currentPttInterconnectPtt, initiatingSubscriber, txChannel))
                    {
                        //If there's an ESP ID'ing the subscriber's PTT then we want to end the busy
                        CheckEndBusy(source, dt, currentStatePtt);
                        // Packets are part of existing PTT so update it
                        UpdateBasePtt(currentPttInterconnectPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
                        //Just strictly replace source/destinations.  Hope we didn't have important info already
                        return;
                    }
                }
            }
            // If we get here, this is a new group PTT, or this is a group ptt to a group that had a different type of PTT previously ongoing

            Tn9400Resource rs = sourceSite != null ? Tn9400Resource.GetSiteResource(sourceSite) : Tn9400Resource.GetRfssResource(sourceRfss);

            var newGroupPtt = new P25InterconnectGroupPtt(rs) {Dt = dt, StartOfPttDt = dt, InitiatingSubscriber = initiatingSubscriber, Group = group};
            UpdateBasePtt(newGroupPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
            Ptts.Add(newGroupPtt);
        }

        internal void ProcessUnitToUnitPttPacket(DateTimeOffset dt, PttPacketSource source, P25Rfss sourceRfss, P25Site sourceSite, P25Subscriber initiatingSubscriber,
            P25Subscriber targetedSubscriber, string callId, P25ChannelSlot txChannel, P25ChannelSlot rxChannel, P25BasePtt.EquipmentTypes equipmentType)
        {
            var currentStatePtt = GetPttBySubscriber(targetedSubscriber, true);
            if (currentStatePtt != null)
            {
                var currentPttUnitToUnitPtt = currentStatePtt as P25UnitToUnitPtt;
                if (currentPttUnitToUnitPtt == null)
                {
                    // UNLIKELY THAT A SUBSCRIBER'S ID WOULD MATCH TWO DIFFERENT TYPES OF PTT, but cover the case
                    var endPtt = EndPttBySubscriber(dt, currentStatePtt.InitiatingSubscriber, "Same subscriber started a different PTT");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                }
                else
                {
                    if (source == PttPacketSource.Ptt && currentPttUnitToUnitPtt.State.State == PttState.States.Started)
                        return; // Ignore, seen as of v12.2.0.24 publish CC when a second Ptt in RGC occurred then the production got the second Ptt in ISP, its ignored.

                    if (IsPartOfExistingPrivatePtt(source, dt, currentStatePtt, txChannel))
                    {
                        //If there's an ESP ID'ing the subscriber's PTT then we want to end the busy
                        CheckEndBusy(source, dt, currentStatePtt);
                        // Packets are part of existing PTT so update it
                        UpdateBasePtt(currentPttUnitToUnitPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
                        //Just strictly replace source/destinations.  Hope we didn't have important info already
                        return;
                    }
                }
            }
            // If we get here, this is a new Unit to Unit PTT...or it's one where the TO is the subscriber from another PTT...
            //  or it's one where the FROM is the subscriber from another PTT...

            Tn9400Resource rs = sourceSite != null ? Tn9400Resource.GetSiteResource(sourceSite) : Tn9400Resource.GetRfssResource(sourceRfss);

            var newUnitToUnitPtt = new P25UnitToUnitPtt(rs) {Dt = dt, StartOfPttDt = dt, InitiatingSubscriber = initiatingSubscriber, TargetedSubscriber = targetedSubscriber};
            UpdateBasePtt(newUnitToUnitPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
            Ptts.Add(newUnitToUnitPtt);
        }

        internal void ProcessInterconnectPrivatePttPacket(DateTimeOffset dt, PttPacketSource source, P25Rfss sourceRfss, P25Site sourceSite, P25Subscriber initiatingSubscriber,
            P25Group targetGroup, P25Subscriber targetSubscriber, string dialedNumber,
            string callId, P25ChannelSlot txChannel, P25ChannelSlot rxChannel, P25BasePtt.EquipmentTypes equipmentType)
        {
            P25BasePtt currentStatePtt = null;
            if (!string.IsNullOrEmpty(dialedNumber))
            {
                currentStatePtt = GetPttByDialedNumber(dialedNumber);
            }
            else if (initiatingSubscriber.Id == 16777213) // isp packets
            {
                currentStatePtt = GetPttBySubscriber(targetSubscriber, true);
            }
            else
            {
                currentStatePtt = GetPttBySubscriber(initiatingSubscriber, true);
            }
            if (currentStatePtt != null)
            {
                var currentPttInterconnectPrivatePtt = currentStatePtt as P25InterconnectPrivatePtt;
                if (currentPttInterconnectPrivatePtt == null)
                {
                    // Shouldn't be so end it
                    var endPtt = EndPttBySubscriber(dt, currentStatePtt.InitiatingSubscriber, "Same subscriber started a different PTT");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                }
                else
                {
                    if (IsPartOfExistingInterconnectPrivatePtt(source, dt, currentStatePtt, txChannel))
                    {
                        //If there's an ESP ID'ing the subscriber's PTT then we want to end the busy
                        CheckEndBusy(source, dt, currentStatePtt);

                        // Done AFTER checking for Is-Part to make sure it is the same ptt.
                        if (targetSubscriber != null && currentPttInterconnectPrivatePtt.TargetedSubscriber == null)
                        {
                            // Console vice Phone
                            currentPttInterconnectPrivatePtt.TargetedSubscriber = targetSubscriber;
                        }

                        // Packets are part of existing PTT so update it
                        UpdateInterconnectPrivatePtt(currentPttInterconnectPrivatePtt, dt, source, callId, sourceSite, equipmentType, txChannel,
                            rxChannel);
                        //Just strictly replace source/destinations.  Hope we didn't have important info already
                    }
                    return;
                }
            }
            // If we get here, this is a new interconnect PTT, or this is an interconnect ptt where there is already an active
            // PTT to/from one of the same entities
            Tn9400Resource rs = sourceSite != null ? Tn9400Resource.GetSiteResource(sourceSite) : Tn9400Resource.GetRfssResource(sourceRfss);

            var newInterconnectPrivatePtt = new P25InterconnectPrivatePtt(rs) {Dt = dt, StartOfPttDt = dt, InitiatingSubscriber = initiatingSubscriber};

            if (!string.IsNullOrEmpty(dialedNumber))
            {
                newInterconnectPrivatePtt.DialedNumber = dialedNumber;
            }

            UpdateInterconnectPrivatePtt(newInterconnectPrivatePtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
            Ptts.Add(newInterconnectPrivatePtt);
        }

        internal void ProcessDataPttPacket(DateTimeOffset dt, P25Ptts.PttPacketSource source, P25Site sourceSite, P25Subscriber initiatingSubscriber, string callId,
            P25ChannelSlot txChannel, P25ChannelSlot rxChannel, P25BasePtt.EquipmentTypes equipmentType)
        {
            var currentStatePtt = GetPttBySubscriber(initiatingSubscriber, false);
            if (currentStatePtt != null)
            {
                var endPtt = EndPttByPtt(dt, currentStatePtt, "Same subscriber started a different PTT");
                if (endPtt != null)
                {
                    OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                }
            }

            // If we get here, this is a new PTT or we have ended the current PTT to/from the subscriber
            Tn9400Resource rs = Tn9400Resource.GetSiteResource(sourceSite);

            var newdataPtt = new P25DataPtt(rs) {Dt = dt, StartOfPttDt = dt, InitiatingSubscriber = initiatingSubscriber};
            UpdateBasePtt(newdataPtt, dt, source, callId, sourceSite, equipmentType, txChannel, rxChannel);
            Ptts.Add(newdataPtt);
        }

        //ActualPtt/Isp/Osp source, if any of the unit to unit values are populated
        // then they should be used - rather than data in the respective subscriber fields.
        //Note:  For interconnect the 'alleged' Tx/Rx frequency is transmitted in the packet during calls to
        //the interconnect.  Hence, if the packet is part of a call to interconnect.  Ask the site to 're-ID' the
        //interconnect frequencies sent for that interconnect.
        private void UpdateBasePtt(P25BasePtt ptt, DateTimeOffset dt, PttPacketSource source,
            string callId, P25Site sourceSite, P25BasePtt.EquipmentTypes sourceEquipmentType,
            P25ChannelSlot txChannel, P25ChannelSlot rxChannel)
        {
           
            if (!string.IsNullOrEmpty(callId))
            {
                ptt.PttCallId = callId;
            }

            if ((source == PttPacketSource.Isp) || ((ptt.PttType == PttTypes.Data) && (PttPacketSource.Ptt == source)))
            {
                ptt.SourceSite = sourceSite;
            }

            if (PttPacketSource.Ptt == source)
            {
                ptt.EquipmentType = sourceEquipmentType;
            }

            if (txChannel != null)
            {
                ptt.AddSlot(txChannel);
            }

            if (rxChannel != null)
            {
                ptt.AddSlot(rxChannel);
            }

            if (ptt.PttType == PttTypes.Group || (ptt.PttType == PttTypes.UnitToUnit))
            {
                if (source == PttPacketSource.Osp && ptt.SourceSite == null)
                {
                    ptt.IsConsole = true;
                }
            }

            // Now when all the info is updated check for the ptt getting staged (which fires the ptt start event...)
            ptt.SetStagingPacketReceivedBySource(dt, source, sourceEquipmentType);

            if (ptt.StagingState.ReadyToSend)
            {
                if (ptt.PttType == PttTypes.Group)
                {
                    CheckEndCommonGroupPtt(dt, (P25GroupPtt) ptt);
                }
                OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
            }
        }

        // Same as the base update, but an already started interconnect call is not staged again
        private void UpdateInterconnectPrivatePtt(P25BasePtt ptt, DateTimeOffset dt, PttPacketSource source,
            string callId, P25Site sourceSite, P25BasePtt.EquipmentTypes sourceEquipmentType,
            P25ChannelSlot txChannel, P25ChannelSlot rxChannel)
        {
            if (!string.IsNullOrEmpty(callId))
            {
                ptt.PttCallId = callId;
            }

            if (source == PttPacketSource.Isp)
            {
                ptt.SourceSite = sourceSite;
            }

            if (PttPacketSource.Ptt == source)
            {
                ptt.EquipmentType = sourceEquipmentType;
            }

            if (txChannel != null)
            {
                ptt.AddSlot(txChannel);
            }

            if (rxChannel != null)
            {
                ptt.AddSlot(rxChannel);
            }

            if (ptt.State.State != PttState.States.Started)
            {
                ptt.SetStagingPacketReceivedBySource(dt, source, sourceEquipmentType);

                if (ptt.StagingState.ReadyToSend)
                {
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                }
            }
        }

        // A new Group PTT ends the prior by another subscriber
        private void CheckEndCommonGroupPtt(DateTimeOffset dt, P25GroupPtt newGroupPtt)
        {
            var toBeEnded = new List<P25GroupPtt>();
            foreach (var ptt in Ptts)
            {
                if (ptt.PttType == PttTypes.Group)
                {
                    var x = ptt as P25GroupPtt;
                    if ((x != null) && (x.Group.Uniq == newGroupPtt.Group.Uniq) && (x.InitiatingSubscriber.Uniq != newGroupPtt.InitiatingSubscriber.Uniq))
                    {
                        toBeEnded.Add(x);
                    }
                }
            }
            foreach (var endPtt in toBeEnded)
            {
                var ptt = EndPttByPtt(dt, endPtt, "Same group new originator");
                OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
            }
        }

        //An OSP should have priority over the emergency flag - if an OSP is an alert tone or other such alert
        //then its up to the OSP to repeat every x seconds
        private void UpdateGroupPtt(P25GroupPtt groupPtt, P25Group group, bool emergency)
        {
            groupPtt.Group = group;
            if (groupPtt.Emergency == false)
            {
                if (emergency)
                {
                    groupPtt.Emergency = true;
                }
            }
        }

        //A group PTT is the same if:
        // It is an 'Started' group PTT and the source is Isp or PTT
        //  This saves us from the issue of when an OSP is sent for the ISP, which duplicates the IP and thus is of no use to us
        // It is a 'new' PTT and the source is Isp or PTT and the Tx Channel Numbers match...
        //  This saves us from possibly a second ISP/Ptt packet not sent to every producer...
        //  The ISEM will not mark this as orphaned...hence...basically...i'll never will have to manage this
        //  situation.
        // It is an 'Incomplete/Busy' group PTT and the source is Isp, PTT or Osp - matching tx channel #, but
        //  source is different
        private bool IsPartOfExistingGroupPtt(PttPacketSource source, DateTimeOffset dt, P25BasePtt ptt, P25ChannelSlot txChannel)
        {
            //Simple.
            if ((ptt.State.State == PttState.States.Started) || (ptt.State.State == PttState.States.PttUpdate))
            {
                if ((source == PttPacketSource.Isp) || (source == PttPacketSource.Ptt))
                {
                    // If this subscriber already has an active Ptt, end it...
                    var endPtt = EndPttByPtt(dt, ptt, "New PTT");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                    return false;
                }
            }

            if (source == PttPacketSource.Ptt)
            {
                if (ptt.StagingState.PttReceived)
                {
                    // Duplicate PTT
                    Ptts.Remove(ptt);
                    ptt.State = new PttState(PttState.States.Orphan, "Duplicate PTT Indicated Incomplete Staged call");
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                    return false;
                }
            }

            if (source == PttPacketSource.Osp)
            {
                if (ptt.StagingState.OspReceived)
                {
                    if (txChannel != null && ptt.ContainsSlotFromSiteBySiteId(txChannel.ParentChannelIdentifier.ParentSite.Id)) //the site Tx Freq CES are same??
                    {
                    // Duplicate OSP
                    ptt.State = new PttState(PttState.States.Orphan, "Duplicate OSP (OSP from this site has already been received in this PTT)");
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                    return false;
                    }
                }
            }
            return true;
        }

        // A priv ptt is the same if:
        // It is a 'new' PTT and the source is ISP, Ptt or Osp from the same source
        // It is an 'Incomplete/Busy' PTT and the source is ISP, PTT or Osp
        private bool IsPartOfExistingPrivatePtt(PttPacketSource source, DateTimeOffset dt, P25BasePtt ptt, P25ChannelSlot txChannel)
        {
            if (source == PttPacketSource.Ptt)
            {
                if (ptt.StagingState.PttReceived)
                {
                    // Duplicate PTT
                    Ptts.Remove(ptt);
                    ptt.State = new PttState(PttState.States.Orphan, "Duplicate PTT Indicated Incomplete Staged call");
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                    return false;
                }
            }

            if (source == PttPacketSource.Osp)
            {
                if (ptt.StagingState.OspReceived)
                {
                    if (txChannel != null && ptt.ContainsSlotFromSiteBySiteId(txChannel.ParentChannelIdentifier.ParentSite.Id)) //the site Tx Freq CES are same??
                    {
                    // Duplicate PTT
                    ptt.State = new PttState(PttState.States.Orphan, "Duplicate OSP (OSP from this site has already been received in this PTT)");
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                    return false;
                }
            }
            }
            return true;
        }

        // An interconnect private ptt is the same if:
        // It is an 'Started' PTT and the source is ISP or OSP - OSP for the assumption that (OSP) originator knows which interconnect Tx freq.
        //  will be in use during the ptt, given the desired recipient/console, regardless of other site's established Ptt/Slots.
        //  An ISP/PTT inbound will come from the originating site on its unused off-air frequency slot,
        //  ESN+1 or ESN+2.  At which point the other site will also have a latched frequency (i.e., either ESN+1 or ESN+2
        //  if it is an established (in use) piggybacked slot.
        // What's likely happening with the ISP is that it creates the PTT - and the interconnect power-on timing is unprecise - it
        // might deactivate prematurely and then reactivate on the same ESN+x channel.  Better to do this than accept PTT stream (PTT)
        //  as there is no reference to what site IP or interconnect freq. the PTT is destined to, especially during call setup.
        //  Hence, to address duplicate slot issues we'll up the power time for the interconnects' equipment instead in the XSS XML.
        // It is a ptt to interconnect and the source is Isp, Ptt or Osp
        private bool IsPartOfExistingInterconnectPrivatePtt(PttPacketSource source, DateTimeOffset dt, P25BasePtt ptt, P25ChannelSlot txChannel)
        {
            //Simple.
            if ((ptt.State.State == PttState.States.Started) || (ptt.State.State == PttState.States.PttUpdate))
            {
                if ((source == PttPacketSource.Isp) || (source == PttPacketSource.Osp))
                {
                    return false; //To the interconnect, duplicate call setups are not possible.  Be cautious, see above
                }
            }

            return true;
        }

        // An interconnect group ptt is the same if:
        // It is part of the group PTT and the encoded source is ISP or Ptt and the source of the PTT is the same subscriber
        private bool IsPartOfExistingInterconnectGroupPtt(PttPacketSource source, DateTimeOffset dt, P25InterconnectGroupPtt ptt, P25Subscriber initiatingSubscriber, P25ChannelSlot txChannel)
        {
            if ((ptt.State.State == PttState.States.Started) || (ptt.State.State == PttState.States.PttUpdate))
            {
                if ((source == PttPacketSource.Osp) || (source == PttPacketSource.Ptt))
                {
                    if (ptt.InitiatingSubscriber.Uniq != initiatingSubscriber.Uniq)
                    {
                        //End the prior group call, if needed, so that the new one can take its place...
                        var endPtt = EndInterconnectGroupPttByGroup(dt, ptt.Group, "New PTT");
                        if (endPtt != null)
                        {
                            OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                        }
                        return false;
                    }
                }
            }

            if ((ptt.State.State == PttState.States.Started) || (ptt.State.State == PttState.States.PttUpdate))
            {
                if (source == PttPacketSource.Isp)
                {
                    //End the prior group call, if needed, so that the new one can take its place...
                    var endPtt = EndInterconnectGroupPttByGroup(dt, ptt.Group, "New PTT");
                    if (endPtt != null)
                    {
                        OnPttStateChanged(this, new PttStateChangedEventArgs(endPtt));
                    }
                    return false;
                }
            }
            return true;
        }

        private void CheckEndBusy(PttPacketSource source, DateTimeOffset dt, P25BasePtt ptt)
        {
            //If its an OSP (not an OSP ping) then it ends the busy.  An OSP Ping ends the busy?  Why would it, thats repeated every
            // x seconds right?
            if ((ptt.State.State == PttState.States.Busy) || (ptt.State.State == PttState.States.BusyUpdate))
            {
                if (source == PttPacketSource.Osp)
                {
                    ptt.EndOfPttDt = dt;
                    ptt.State = new PttState(PttState.States.EndOfBusy, "Call started");
                    OnPttStateChanged(this, new PttStateChangedEventArgs(ptt));
                }
            }
        }

        //BufferedIspHandler handles if the Ptt had no slots attached
        //It is called by the Bufferedhandler when the Ptt+IspBufferTime has elapsed
        //OR by the channelfree packet - that way a release gets sent right away
        internal P25BasePtt EndPttByCallId(DateTimeOffset dt, string callId, String reason)
        {
            // Clean up stale Ptt Packets
            var ptt = GetPttByPttId(callId);
            if (ptt != null)
            {
                Ptts.Remove(ptt);
                ptt.EndOfPttDt = dt;
                ptt.Dt = dt;
                if (ptt.State.State == PttState.States.Unknown)
                {
                    // Purge.  Better off just purging call stuff that never made it past the staging, than a partial/incomplete call.
                    //  we don't need them.
                    ptt.State = new PttState(PttState.States.Orphan, "PTT targetted by PTT End was not fully staged");
                }
                else
                {
                    // BusyPtts can be ended by something besides an OSPEndPtt - namely a ChannelFree Packet
                    ptt.State = new PttState(PttState.States.EndOfPtt, reason); 
                }
            }
            return ptt;
        }

        internal P25BasePtt EndPttBySubscriber(DateTimeOffset dt, P25Subscriber subscriber, string reason, bool onlyEndIfStaging = false)
        {
            // Clean up stale Ptt Packets
            var ptt = GetPttBySubscriber(subscriber, true);
            if (ptt != null)
            {
                if ((onlyEndIfStaging == false) || (ptt.State.State == PttState.States.Unknown))
                {
                    Ptts.Remove(ptt);
                    ptt.EndOfPttDt = dt;
                    ptt.Dt = dt;
                    if ((ptt.State.State == PttState.States.Busy) ||
                        (ptt.State.State == PttState.States.BusyUpdate))

                        // Start packet might come in while a busy state is current
                        //  - as the initial Ptt start packet happened to be delayed longer than the update packets.
                    {
                        ptt.State = new PttState(PttState.States.EndOfBusy, reason);
                    }
                    else
                    {
                        ptt.State = new PttState(PttState.States.EndOfPtt, reason);
                    }
                }
            }
            return ptt;
        }

        internal P25BasePtt EndPttByPtt(DateTimeOffset dt, P25BasePtt ptt, string reason)
        {
            if (ptt != null)
            {
                Ptts.Remove(ptt);
                ptt.EndOfPttDt = dt;
                ptt.Dt = dt;
                if ((ptt.State.State == PttState.States.Busy) ||
                    (ptt.State.State == PttState.States.BusyUpdate))
                {
                    ptt.State = new PttState(PttState.States.EndOfBusy, reason);
                }
                else
                {
                    ptt.State = new PttState(PttState.States.EndOfPtt, reason);
                }
            }
            return ptt;
        }

        internal P25BasePtt EndInterconnectGroupPttByGroup(DateTimeOffset dt, P25Group group, string reason)
        {
            // Clean up stale Ptt Packets
            var ptt = GetInterconnectGroupPttByGroup(group);
            if (ptt != null)
            {
                Ptts.Remove(ptt);
                ptt.EndOfPttDt = dt;
                ptt.Dt = dt;
                if ((ptt.State.State == PttState.States.Busy) ||
                    (ptt.State.State == PttState.States.BusyUpdate))
                {
                    ptt.State = new PttState(PttState.States.EndOfBusy, reason);
                }
                else
                {
                    ptt.State = new PttState(PttState.States.EndOfPtt, reason);
                }
            }
            return ptt;
        }

        internal P25BasePtt GetPttByPttId(string PttId)
        {
            foreach (var ptt in Ptts)
            {
                if (ptt.PttCallId == PttId)
                {
                    return ptt;
                }
            }
            return null;
        }

        internal P25BasePtt GetPttByDialedNumber(string dialedNumber)
        {
            foreach (var ptt in Ptts)
            {
                var intconPtt = ptt as P25InterconnectPrivatePtt;
                if (intconPtt != null && intconPtt.DialedNumber != null && intconPtt.DialedNumber == dialedNumber)
                {
                    return ptt;
                }
            }
            return null;
        }

        internal P25BasePtt GetPttBySubscriber(P25Subscriber subscriber, bool checkTarget)
        {
            foreach (var ptt in Ptts)
            {
                if (ptt.InitiatingSubscriber.Equals(subscriber))
                {
                    return ptt;
                }
                var unitPtt = ptt as P25UnitToUnitPtt;
                if (checkTarget && unitPtt != null)
                {
                    if (unitPtt.TargetedSubscriber.Equals(subscriber))
                    {
                        return ptt;
                    }
                }
                var interconnectPtt = ptt as P25InterconnectPrivatePtt;
                if (checkTarget && interconnectPtt != null)
                {
                    if ((interconnectPtt.TargetedSubscriber != null) && (interconnectPtt.TargetedSubscriber.Equals(subscriber)))
                    {
                        return ptt;
                    }
                }
            }
            return null;
        }

        // NOTE:  We really should only need to check for Tx channels...hence we need a TxPttCheck=True/False option.
        //(Copied from the P25CallManager - same thing...)
        internal P25BasePtt GetPttByChannel(P25ChannelSlot channel)
        {
            foreach (var ptt in Ptts)
            {
                if (ptt.ContainsSlot(channel)) return ptt;
            }
            return null;
        }

        internal P25BasePtt GetInterconnectGroupPttByGroup(P25Group group)
        {
            foreach (var ptt in Ptts)
            {
                var grpPtt = ptt as P25GroupPtt;
                if (grpPtt != null)
                {
                    if (grpPtt.Group.Equals(group))
                    {
                        return ptt;
                    }
                }
                var intconGroupPtt = ptt as P25InterconnectGroupPtt;
                if (intconGroupPtt != null)
                {
                    if (intconGroupPtt.Group.Equals(group))
                    {
                        return ptt;
                    }
                }
            }
            return null;
        }
    }
}

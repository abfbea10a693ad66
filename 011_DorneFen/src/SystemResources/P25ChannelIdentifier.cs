/*
 * Holds a site's channel identifiers and the channel slots each one yields, and turns the
 * identifier's raw codeword values into slot frequencies. Identifier packets reach ProcessIdenUp,
 * ProcessIdenUpVu or ProcessIdenUpTdma, and all three funnel into Update. Update stores the values
 * and has every known slot recompute its frequency. Slots are added through AutoAddChannelSlot,
 * and add or delete events from the slot list are passed up to the identifier's own handlers.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using DALMEZA.TrunkingSingleBlock.Outbound;

namespace DorneFen.SystemResources
{
    /// <summary>
    /// One channel identifier of a site, filled by IDEN_UP, IDEN_UP_VU and IDEN_UP_TDMA: the raw
    /// values of the codeword (base frequency in 5 Hz, spacing in 125 Hz, transmit offset in
    /// 250 kHz steps) from which its channel slots take their frequencies.
    /// </summary>
    [Serializable()]
    public class P25ChannelIdentifier : P25BaseResource
    {
        public P25Site ParentSite;
        public int Id;
        public int Bandwidth;
        /// <summary>
        /// Defaults to 1, so a channel number maps straight to a carrier step before any TDMA
        /// identifier has filled this in.
        /// </summary>
        public int Slots = 1;
        public string Vocoder = string.Empty;
        public int TransmitOffset;
        public int ChannelSpacing;
        public int BaseFrequency;
        [NonSerialized()]
        public P25ChannelSlotList Channels;

        public P25ChannelIdentifier(P25Site parentSite, int uniq, int id)
        {
            ParentSite = parentSite;
            Uniq = uniq;
            Id = id;
            Channels = new P25ChannelSlotList(this);
            // Events raised by the slots pass through the list into this identifier's own
            // AddOrLoadResource and DeleteResource, so they keep climbing to its owner.
            Channels.OnAddOrLoadResource += (s, e) => AddOrLoadResource(e.Resource);
            Channels.OnDeleteResource += (s, e) => DeleteResource(e);
        }

        public P25ChannelSlot AutoAddChannelSlot(int number, P25ChannelSlot.ChannelDirections direction)
        {
            // The explicit AutoAdd carries the direction; if the indexer on the next line created
            // the slot, it would use whatever direction the list last held. An existing slot keeps
            // its direction even when a different one is passed.
            if (!Channels.ContainsKey(number))
                Channels.AutoAdd(number, direction);
            return Channels[number];
        }

        public void ProcessIdenUp(IDEN_UP packet)
        {
            // IDEN_UP and IDEN_UP_VU describe single-slot carriers with no vocoder, so slots
            // become 1 and the vocoder empty.
            Update(packet.Bandwidth, 1, string.Empty, packet.TransmitOffset, packet.ChannelSpacing, packet.BaseFequency);
        }

        public void ProcessIdenUpVu(IDEN_UP_VU packet)
        {
            Update(packet.BandWidthVU, 1, string.Empty, packet.TransmitOffsetVU.Value, packet.ChannelSpacing, packet.BaseFequency);
        }

        public void ProcessIdenUpTdma(IDEN_UP_TDMA packet)
        {
            Update(packet.ChannelType.Bandwidth.ValueInHz, packet.ChannelType.Slots, packet.ChannelType.Vocoder.ToString(), packet.TransmitOffset.Value, packet.ChannelSpacing, packet.BaseFequency);
        }

        private void Update(int bandwidth, int slots, string vocoder, int transmitOffset, int channelSpacing, int baseFrequency)
        {
            Bandwidth = bandwidth;
            Slots = slots;
            Vocoder = vocoder;
            TransmitOffset = transmitOffset;
            ChannelSpacing = channelSpacing;
            BaseFrequency = baseFrequency;
            // Slots made before this identifier was heard were computed with BaseFrequency 0 and
            // so hold Frequency 0; recalculating them here gives them real values.
            foreach (P25ChannelSlot slot in Channels.Values)
                slot.Calculate();
        }

        public override void Load(IDataReader reader)
        {
            // The reader is disposed on exit. Only the first row is used, and with no row every
            // field keeps its current value.
            using (reader)
            {
                if (!reader.Read()) return;
                Bandwidth = Convert.ToInt32(reader["Bandwidth"]);
                Slots = Convert.ToInt32(reader["SlotsPerCarrier"]);
                Vocoder = Convert.ToString(reader["Vocoder"]);
                TransmitOffset = Convert.ToInt32(reader["TransmitterOffset"]);
                ChannelSpacing = Convert.ToInt32(reader["ChannelSpacing"]);
                BaseFrequency = Convert.ToInt32(reader["BaseFrequency"]);
            }
        }
    }

    [Serializable()]
    public class P25ChannelIdentifierList : P25ResourceList<int, P25ChannelIdentifier>
    {
        public P25Site ParentSite;

        public P25ChannelIdentifierList(P25Site parentSite)
        {
            ParentSite = parentSite;
        }

        protected override P25ChannelIdentifier Create(int id)
        {
            // New identifiers get uniq 0 and belong to this list's site.
            return new P25ChannelIdentifier(ParentSite, 0, id);
        }
    }

    /// <summary>
    /// One channel number of a channel identifier, as a grant names it; Tx is the channel the
    /// site transmits on, Rx the one it receives on (Tx plus the identifier's transmit offset).
    /// </summary>
    [Serializable()]
    public class P25ChannelSlot : P25BaseResource
    {
        public enum ChannelDirections
        {
            Tx,
            Rx
        }

        public P25ChannelIdentifier ParentChannelIdentifier;
        public int Number;
        public ChannelDirections Direction;
        public int Frequency;
        public int SlotNumber;

        public P25ChannelSlot(P25ChannelIdentifier parentChannelIdentifier, int uniq, int number, ChannelDirections direction)
        {
            ParentChannelIdentifier = parentChannelIdentifier;
            Uniq = uniq;
            Number = number;
            Direction = direction;
            Calculate();
        }

        internal void Calculate()
        {
            P25ChannelIdentifier ci = ParentChannelIdentifier;
            // Number is split into a carrier step and a slot on that carrier; a Slots of 0 or less
            // counts as 1, so the division and modulo cannot fail.
            int slots = ci.Slots > 0 ? ci.Slots : 1;
            if (ci.BaseFrequency == 0)
            {
                // A zero base frequency means the identifier has not been filled yet, so no
                // frequency is derived.
                Frequency = 0;
            }
            else
            {
                Frequency = ci.BaseFrequency * 5 + ci.ChannelSpacing * 125 * (Number / slots);
                if (Direction == ChannelDirections.Rx)
                    Frequency += ci.TransmitOffset * 250000;
            }
            SlotNumber = Number % slots;
        }

        public void GetFields(NameValueCollection fields)
        {
            fields.Add("ChannelIdentifer", ParentChannelIdentifier.Id.ToString());
            fields.Add("ChannelNumber", Number.ToString());
            fields.Add("Frequency", Frequency.ToString());
            fields.Add("Slot Number", SlotNumber.ToString());
        }
    }

    [Serializable()]
    public class P25ChannelSlotList : P25ResourceList<int, P25ChannelSlot>
    {
        public P25ChannelIdentifier ParentChannelIdentifier;
        [NonSerialized()]
        private P25ChannelSlot.ChannelDirections nextDirection;

        public P25ChannelSlotList(P25ChannelIdentifier parentChannelIdentifier)
        {
            ParentChannelIdentifier = parentChannelIdentifier;
        }

        public void AutoAdd(int number, P25ChannelSlot.ChannelDirections direction)
        {
            // Create takes no direction, so the direction is parked in this field for the base
            // AutoAdd to pick up through Create.
            nextDirection = direction;
            AutoAdd(number);
        }

        protected override P25ChannelSlot Create(int id)
        {
            return new P25ChannelSlot(ParentChannelIdentifier, 0, id, nextDirection);
        }
    }
}

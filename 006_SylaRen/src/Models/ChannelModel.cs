/*
 * Tracks radio activity for one channel and, for multi-slot channel types, keeps a model for each
 * of its slots. Each packet passed to AddActivity first updates the channel type and grows the
 * slot table. It is then routed to the matching slot model when it carries a positive slot number,
 * or to the channel's own text otherwise. Slots and CurrentScope raise change notifications only
 * when their values actually change.
 */
using System;
using System.Collections.Generic;
using GenWatchHelper;

namespace SylaRen.Models
{
    #region ChannelModel

    internal class ChannelModel : BaseChannelModel, IChannelModel
    {
        #region Properties.

        public int Slots { get { return _slots; } private set { if (value != _slots) { _slots = value; PropertyHasChanged("Slots"); } } }

        public ChannelActivityScope CurrentScope { get { return _currentScope; } private set { if (value != _currentScope) { _currentScope = value; PropertyHasChanged("CurrentScope"); } } }

        #endregion

        #region Fields.

        private int _slots = 0;

        private ChannelTypes _channelType;

        private ChannelActivityScope _currentScope;

        /// <summary>
        /// Keyed by slot number as text ("1", "2", ...), so key order is string order; for example,
        /// "10" sorts before "2".
        /// </summary>
        internal SortedList<string, IChannelSlotModel> _channelSlots = new SortedList<string, IChannelSlotModel>();

        #endregion

        #region Method

        internal ChannelModel(string title, bool elapsedTimeFromUpdatePackets, int pttTimeout)
            : base(title, elapsedTimeFromUpdatePackets, pttTimeout)
        {
        }

        /// <summary>
        /// Throws when the slot has not been created yet, that is, before a packet has arrived
        /// whose channel type gives that many slots.
        /// </summary>
        public IChannelSlotModel GetSlot(int slotNumber)
        {
            if (_channelSlots.ContainsKey(slotNumber.ToString()))
                return _channelSlots[slotNumber.ToString()];
            else
                throw new Exception("Unable to find the requested slot number");
        }

        public override void AddActivity(MessagePacket mp)
        {
            RPacket = mp.apacket;
            RefreshChannelTypeAndSlots();

            int slotNumber = RPacket.Helper().GetFieldInt("Slot Number", 0);

            // A missing slot number defaults to 0 and counts as channel-scoped; a positive slot
            // number with no created slot is dropped without effect.
            if (slotNumber > 0)
            {
                CurrentScope = ChannelActivityScope.Slot;

                if (_channelSlots.ContainsKey(slotNumber.ToString()))
                    _channelSlots[slotNumber.ToString()].AddActivity(mp);
            }
            else
            {
                CurrentScope = ChannelActivityScope.Channel;
                RefreshText(mp);
            }
        }

        private void RefreshChannelTypeAndSlots()
        {
            int newChannelType = RPacket.Helper().GetFieldInt("Channel Type", -1);

            if (newChannelType != -1)
            {
                if ((byte)_channelType != newChannelType)
                {
                    int oldSlots = Slots;
                    _channelType = (ChannelTypes)(byte)newChannelType;

                    int newSlots = FitHelper.GetSlotsFromChannelType(_channelType);

                    // Slots only grow. Going from 0 to 2 slots adds keys "1" and "2", titled
                    // Frequency + "-1" and Frequency + "-2". A type with fewer slots leaves
                    // existing slots in place.
                    if (newSlots > oldSlots)
                    {
                        for (int i = oldSlots + 1; i <= newSlots; i++)
                        {
                            ChannelSlotModel csm = new ChannelSlotModel(Frequency + "-" + i.ToString(), i, _elapsedTimeFromUpdatePackets, PTTTimeoutMilliseconds);
                            _channelSlots.Add(i.ToString(), csm);
                        }

                        Slots = newSlots;
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}

/*
 * Keeps the samples of a counter with the time each was taken; Value is the latest sample.
 */
using System;
using System.Collections.Generic;

namespace DrasaRex.Timer
{
    [Serializable]
    public class TimedIntList : List<KeyValuePair<DateTime, int>>
    {
        public int Value
        {
            get { return Count == 0 ? 0 : this[Count - 1].Value; }
            set { Add(new KeyValuePair<DateTime, int>(DateTime.Now, value)); }
        }
    }
}

using System;
using System.Text;
using Genesis;
using Genesis.Components;
using System.Collections;

namespace GenWatchHelper
{
    public class ThrottleObject
    {
        // Local private variables
        private Hashtable Packets = new Hashtable();
        private DateTime LastPurgeOperation = DateTime.Now;
        private double LastTimestampReceived;
        private int PURGE_CHECK_SECONDS = 10;  // Purge every 10 seconds

        // Public Methods:
        public bool ProcessPacket(TwoDimByteArray statement, double timestamp)
        {
            // Every 10 seconds, purge the hashtable.  All Remove() functions must be
            // done when not iterating through the IDictionary
            LastTimestampReceived = timestamp;
            if(DateTime.Now.Subtract(LastPurgeOperation).TotalSeconds > PURGE_CHECK_SECONDS)
                ExecutePurge();

            // Get the string associated with the packet so we can uniquely identity it
            string statementUniq = GetStatementUniq(statement);
            
            // OK, is there statement there.  If not, this is a blank file
            // Best not to throw it away
            if(statementUniq.Replace("0 ", string.Empty).Length == 0)   
                return true;
            
            // Is the address already there?
            if(Packets.ContainsKey(statementUniq))
            {
                ThrottlePacketObject packet = (ThrottlePacketObject) Packets[statementUniq];

                // Address is already in queue, but has the time expired?
                if(packet.IsExpired(timestamp))
                {
                    // Here, the packet is in the queue but it has timed out
                    // allow the packet to go through and reset its' timestamp
                    packet.LastSent = DateTime.FromOADate(timestamp);
                    return true;
                }
                else
                    // The packet is in the queue still (is not expired)
                    // throw it away
                return false;
            }
            else
            {
                // The packet isn't in the queue yet, add it and allow the packet to go through.
                ThrottlePacketObject packet = new ThrottlePacketObject(statement, timestamp);
                Packets.Add(statementUniq, packet);
                return true;
            }
        }

        // Private (helper) Methods
        private static string GetStatementUniq(TwoDimByteArray statement)
        {
            // Create a string from the entire statement - spaces in between each character.
            // This is slow, but works!!
            StringBuilder sb = new StringBuilder();
            for(int row= 0; row<=statement.GetUpperBound(0); row++)
                for(int col=0; col<=statement.GetUpperBound(1); col++)
                {
                    sb.Append(statement[row, col]);
                    sb.Append(" ");
                }

            return sb.ToString();
        }

        // Private (helper) methods and classes

        /// <summary>
        /// Executes the purge process on the packsts ICollection, looking for any packets
        /// that have timed out. 
        /// Do not change this code l=without the assistance of an article at 
        /// http://www.codeproject.com/csharp/removingICollections.asp
        /// </summary>
        private void ExecutePurge()
        {
            ThrottlePacketObject packet;

            // Step 1 - Get an ICollection of all the keys in the hashtable
            // Do this because you shouldn't loop through and delete
            // objects from the original IDictionary itself
            ArrayList keys = new ArrayList(Packets.Keys);

            // Step 2 - Iterate through the ICollection keylist
            for(int i=0; i<keys.Count; i++)
            {
                // If the packet is expired, delete it from the original list
                packet = (ThrottlePacketObject) Packets[keys[i]];
                if(packet.IsExpired(LastTimestampReceived))
                    Packets.Remove(keys[i]);
            }
            LastPurgeOperation = DateTime.Now;
        }
    }

    public class ThrottlePacketObject
    {
        public TwoDimByteArray Statement = new TwoDimByteArray(3, 4);
        public DateTime LastSent = DateTime.Now;

        public ThrottlePacketObject(TwoDimByteArray statement, double timestamp)
        {
            Statement = statement;
            this.LastSent = DateTime.FromOADate(timestamp);
        }

        public bool IsExpired(double timestamp)
        {
            if(DateTime.FromOADate(timestamp).Subtract(LastSent).TotalSeconds > 1)
                return true;
            else
                return false;
        }
    }
}

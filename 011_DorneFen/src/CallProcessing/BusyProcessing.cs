/*
 * Turns busy-detail rows into numbered AircallBusy records and raises OnWriteBusy for each one
 * when the next row replaces it. Rows that share an AC_Uniq belong to one aircall, and its busies
 * are numbered from 1 in row order. A new AC_Uniq restarts the count. The caller must call
 * EndCurrentBusy after the last row, or the final busy is never raised.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Busy-bits
    /// </summary>
    public class BusyProcessing : IDisposable
    {
        /// <summary>
        /// Event which occurs when a busy has been finished processing.
        /// </summary>
        public event EventHandler<WriteBusyEventArgs> OnWriteBusy;

        /// <summary>
        /// The busy currently being processed.
        /// </summary>
        private AircallBusy currentBusy;

        /// <summary>
        /// The unique AC_Uniq of the last tbl_Control_Aircall row processed.
        /// </summary>
        private long lastAircallUniq;

        /// <summary>
        /// Sequence number of the busy.
        /// </summary>
        private int AirCallBusySequence;

        /// <summary>
        /// Process a tbl_Log_AirCallDetails row containing Busy Information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessBusyDetailsRow(DataRow dr)
        {
            // The column must hold a boxed long; DBNull or any other type makes this unboxing cast
            // throw.
            long aircallUniq = (long)dr["AC_Uniq"];
            // Example with AC_Uniq 7, 7, 9: row two closes busy 1 at its Q_DT and opens busy 2,
            // and row three raises busy 2 without setting its EndDT, then opens busy 1 of call 9.
            if (aircallUniq != this.lastAircallUniq)
            {
                // Start of new call
                this.AirCallBusySequence = 0;
                this.lastAircallUniq = aircallUniq;
            }
            else
            {
                // Existing call
                if (this.currentBusy != null)
                    this.currentBusy.EndDT = (DateTimeOffset)dr["Q_DT"];
            }

            // Write the current busy to the database.
            this.EndCurrentBusy();

            // Add the new busy
            this.AirCallBusySequence++;
            this.currentBusy = new AircallBusy(this.AirCallBusySequence, dr);

            // Set additional properties
            this.currentBusy.ProcessBusyDetailsRow(dr);
        }

        /// <summary>
        /// End the current busy and write to database.
        /// </summary>
        public void EndCurrentBusy()
        {
            // If there is no current busy, just end now
            if (this.currentBusy == null) return;

            // currentBusy is cleared after raising, so a repeated call raises nothing.
            if (OnWriteBusy != null)
                OnWriteBusy(this, new WriteBusyEventArgs(this.currentBusy));
            this.currentBusy = null;
        }

        #region Implement IDisposable interface

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.OnWriteBusy != null)
                    this.OnWriteBusy = null;
            }
        }

        #endregion Implement IDisposable interface
    }   
}

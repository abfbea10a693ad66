/*
 * Turns each ended unit-to-PSTN row into its own InterconnectUnitToPstn aircall, flagged EndedBusy
 * and given the row's channel-free busy. Before that, the call the row replaces is raised through
 * OnWriteAircall, and rows are never merged. Because publishing lags one row behind,
 * EndCurrentCall must be called after the last row.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Ended Interconnect calls Unit to PSTN
    /// </summary>
    public class InterconnectUnitToPstnCallProcessingEndedBusy : IDisposable
    {
        /// <summary>
        /// Event which occurs when a call has been finished processing.
        /// </summary>
        public event EventHandler<WriteAircallEventArgs> OnWriteAircall;

        /// <summary>
        /// The call currently being processed.
        /// </summary>
        private Aircall currentCall;

        /// <summary>
        /// Process a tbl_Log_AirCallDetails row containing Ended Interconnect Call Unit to PSTN information
        /// </summary>
        /// <param name="dr">tbl_Log_AirCallDetails row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // END the last call, write to database.
            this.EndCurrentCall();

            // Start a new Aircall
            this.currentCall = new Aircall(Aircall.CallTypes.InterconnectUnitToPstn, dr);

            // This call has ended a busy
            this.currentCall.EndedBusy = true;

            // Get the channel free Aircall busy
            this.currentCall.AddAircallBusy(dr);
        }

        /// <summary>
        /// End the current call and write to database.
        /// </summary>
        public void EndCurrentCall()
        {
            // If there is no current busy, just end now
            if (this.currentCall == null) return;

            // currentCall is cleared once raised, so a further EndCurrentCall raises nothing
            // until a new row arrives.
            if (OnWriteAircall != null)
                OnWriteAircall(this, new WriteAircallEventArgs(this.currentCall));
            this.currentCall = null;
        }

        #region Implement IDisposable interface

        /// <summary>
        /// Dispose of the object.
        /// </summary>
        public void Dispose()
        {
            // Repeated calls just clear the already empty event.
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
                // Clearing the event removes all handlers, so later rows are still turned into
                // calls but go nowhere.
                if (this.OnWriteAircall != null)
                    this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface

    }

}

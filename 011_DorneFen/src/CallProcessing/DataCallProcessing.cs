/*
 * Builds Data aircalls from rows keyed by CF_Uniq instead of a call id. Each change of CF_Uniq
 * raises the previous call through OnWriteAircall and opens a new one, stamped with a freshly
 * generated CZ_UCN. Every row, the opening one included, then goes to the call's
 * ProcessCallDetailsRow. Rows of one channel-free must be consecutive, and EndCurrentCall
 * publishes the last call.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace DorneFen.CallProcessing
{
    /// <summary>
    /// Process Data calls - are not logged in tbl_Log_AircallDetails but from tbl_Log_Aircall - can use data call busies
    /// </summary>
    public class DataCallProcessing : IDisposable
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
        /// The call id created.
        /// </summary>
        private string currentCallId;

        /// <summary>
        /// Unique CF_Uniq from Channel Free Row.
        /// </summary>
        private long lastChannelFreeUniq;

        /// <summary>
        /// Process a row containing Data Call information
        /// </summary>
        /// <param name="dr">Data call row</param>
        public void ProcessCallDetailsRow(DataRow dr)
        {
            // Get the channel free uniq
            long uniq = (long)dr["CF_Uniq"];
            // Example with CF_Uniq 5, 5, 8: call one is built from two rows and call two from one.
            // A row that arrives with no current call also opens one, whatever its CF_Uniq.
            if (this.currentCall == null || uniq != this.lastChannelFreeUniq)
            {
                // New call
                this.lastChannelFreeUniq = uniq;

                // This is a new call with a new call id
                this.EndCurrentCall();

                // Create a new call id
                this.currentCallId = GetRandomCallId();

                // Start a new Aircall
                this.currentCall = new Aircall(Aircall.CallTypes.Data, dr)
                {
                    CZ_UCN = this.currentCallId
                };
            }

            this.currentCall.ProcessCallDetailsRow(dr);
        }

        /// <summary>
        /// Returns a Guid string without its hyphens, 32 hex digits as Guid.ToString("N") would
        /// give. A CF_Uniq that reappears after another gets a different id.
        /// </summary>
        private static string GetRandomCallId()
        {
            return Guid.NewGuid().ToString().Replace("-", "");
        }

        /// <summary>
        /// End the current call and write to database.
        /// </summary>
        public void EndCurrentCall()
        {
            // If there is no current busy, just end now
            if (this.currentCall == null) return;

            // currentCall is cleared after raising, so a repeated call publishes nothing.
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
                this.OnWriteAircall = null;
            }
        }

        #endregion Implement IDisposable interface
    }
}

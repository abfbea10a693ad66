namespace DorneFen.CallProcessing
{
    using System;

    /// <summary>
    /// Event argument for an Aircall record
    /// </summary>
    public class WriteAircallEventArgs : EventArgs
    {
        /// <summary>Aircall call</summary>
        public Aircall Call;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteAircallEventArgs"/> class.
        /// </summary>
        /// <param name="call">The aircall</param>
        public WriteAircallEventArgs(Aircall call)
        {
            Call = call;
        } // WriteAircallEventArgs
    } // WriteAircallEventArgs

    /// <summary>
    /// Event argument for an Aircall Busy record
    /// </summary>
    public class WriteBusyEventArgs : EventArgs
    {
        /// <summary>Busy object</summary>
        public AircallBusy Busy;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteBusyEventArgs"/> class.
        /// </summary>
        /// <param name="busy">The busy</param>
        public WriteBusyEventArgs(AircallBusy busy)
        {
            Busy = busy;
        } // WriteBusyEventArgs
    } // WriteBusyEventArgs
}

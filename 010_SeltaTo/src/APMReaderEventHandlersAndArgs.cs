namespace SeltaTo
{
    #region Custom Event Handlers and Args

    /// <summary>
    /// Represents a method that handles the APM module running months and years events
    /// </summary>
    public delegate void APMReaderEvent(object sender, APMReaderEventArgs e);

    /// <summary>
    /// Represents a method that handles the APM module RxTraffic event
    /// </summary>
    public delegate void APMReaderRxTrafficEvent(object sender, APMReaderRxTrafficEventArgs e);

    /// <summary>
    /// Represents a method that handles the APM module TxTraffic event
    /// </summary>
    public delegate void APMReaderTxTrafficEvent(object sender, APMReaderTxTrafficEventArgs e);

    #endregion
}

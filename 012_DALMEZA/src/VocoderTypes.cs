/*
 * Vocoder modes; unnumbered, so HalfRate is zero and the default.
 */
namespace DALMEZA
{
    public enum VocoderTypes
    {
        HalfRate,
        FullRate,
        HalfRateHd8pskSimulcast,
    }
}

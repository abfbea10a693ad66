/*
 * Lists the ways to handle a CSV parse error.
 */
namespace DrasaRex.IO.Csv
{
    public enum ParseErrorAction
    {
        RaiseEvent,
        AdvanceToNextLine,
        ThrowException
    }
}

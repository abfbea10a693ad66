/*
 * DataUnit subclass that adds no fields or behavior of its own.
 */
namespace GenWatchTools.P25
{
    public class TerminatorWithLinkControl : DataUnit
    {
        public TerminatorWithLinkControl()
        {
        }
    }
}

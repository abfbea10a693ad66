/*
 * Declares an internal class with no fields and only an empty constructor.
 */
namespace GenWatchTools.P25
{
    class P25_Mot
    {
        public P25_Mot()
        {
        }
    }
}

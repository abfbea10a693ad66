/*
 * Declares the Year class in the Time views namespace with no members.
 */
using Genesis.Database;

namespace GenWatchHelper.GwDatabase.Views.Time
{
    public class Year
    {

    }
}

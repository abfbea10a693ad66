/*
 * Declares VersionHistory as a public class with no members or queries.
 */
using System.Data.SqlClient;

namespace GenWatchHelper.GwDatabase.Views.Core
{
	public class VersionHistory
	{
	}
}

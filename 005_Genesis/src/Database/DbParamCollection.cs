using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Genesis.Database
{
	/// <summary>
	/// The values of a ParamStatement, one {n} slot each, in slot order. A collection added to it
	/// fills one slot with a comma list of its values (for IN (...)); an empty one gives NULL.
	/// </summary>
	public class DbParamCollection : Collection<IDbParam>, IDbParam
	{
		public void Add(string name, object value, SqlDbType type)
		{
			Add(new DbParam(name, value, type));
		}

		public void Add(string name, object value, SqlDbType type, int size)
		{
			Add(new DbParam(name, value, type, size));
		}

		public object PreparedValue
		{
			get { return this.Select(p => p.PreparedValue).ToArray(); }
		}
	}
}

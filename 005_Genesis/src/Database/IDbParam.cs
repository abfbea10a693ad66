/*
 * Contract for a parameter that exposes a ready-to-use value through one read-only property.
 */
namespace Genesis.Database
{
	public interface IDbParam
	{
		object PreparedValue { get; }
	}
}

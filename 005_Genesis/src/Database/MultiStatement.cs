namespace Genesis.Database
{
	/// <summary>A statement that gives its T-SQL text through ToString().</summary>
	public abstract class MultiStatement
	{
		public abstract override string ToString();
	}
}

namespace ParserTree
{
	/// <summary>
	/// Marks the end of the input: it matches only an empty string.
	/// </summary>
	public class Leaf : MatchNode
	{
		public Leaf() : base(new IParserNode[0])
		{
		}

		public override bool Match(string str)
		{
			return str.Length == 0;
		}
	}
}

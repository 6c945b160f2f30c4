namespace ParserTree
{
	/// <summary>
	/// Lets each child parse in turn what the previous ones left. A child that does not match is
	/// skipped, so it is optional.
	/// </summary>
	public class SequentialNode : MatchNode
	{
		public SequentialNode(params IParserNode[] children) : base(children)
		{
		}

		public override bool Match(string str)
		{
			// The sequence is chosen by its first child alone.
			return children.Length == 0 || children[0].Match(str);
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			foreach (IParserNode child in children)
			{
				str = child.Parse(str, tokens);
			}
			return str;
		}
	}
}

namespace ParserTree
{
	/// <summary>
	/// Repeats its child as long as the child matches, zero or more times.
	/// </summary>
	public class WhileNode : MatchNode
	{
		string name;
		IParserNode child;

		/// <summary>
		/// When the child parsed at least once, the count is recorded under the name, replacing any
		/// value already there. Otherwise nothing is recorded.
		/// </summary>
		public WhileNode(string name, IParserNode child) : base(new IParserNode[0])
		{
			this.name = name;
			this.child = child;
		}

		public WhileNode(IParserNode child) : this(null, child)
		{
		}

		public override bool Match(string str)
		{
			return true;
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			int count = 0;
			while (child.Match(str))
			{
				string rest = child.Parse(str, tokens);
				count++;
				// A child that consumes nothing would repeat for ever.
				if (rest.Length == str.Length)
					break;
				str = rest;
			}

			if (name != null && count > 0)
			{
				tokens[name] = count;
			}
			return str;
		}
	}
}

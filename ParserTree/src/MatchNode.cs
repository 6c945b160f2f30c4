namespace ParserTree
{
	/// <summary>
	/// Chooses among its child nodes: the first child that matches parses the input.
	/// </summary>
	public class MatchNode : IParserNode
	{
		protected IParserNode[] children;

		public MatchNode(params IParserNode[] children)
		{
			this.children = children;
		}

		public virtual bool Match(string str)
		{
			// A node without children matches any input and consumes nothing.
			if (children.Length == 0)
				return true;

			foreach (IParserNode child in children)
			{
				if (child.Match(str))
					return true;
			}
			return false;
		}

		public virtual string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			foreach (IParserNode child in children)
			{
				if (child.Match(str))
					return child.Parse(str, tokens);
			}
			return str;
		}

		public string Parse(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			if (!Match(str))
				return str;

			return Process(str, tokens);
		}
	}
}

namespace ParserTree
{
	/// <summary>
	/// Consumes a fixed prefix, then the first of its children that matches the rest parses it.
	/// </summary>
	public class CharNode : MatchNode
	{
		string prefix;

		public CharNode(string prefix, params IParserNode[] children) : base(children)
		{
			this.prefix = prefix;
		}

		public CharNode(char c, params IParserNode[] children) : this(c.ToString(), children)
		{
		}

		/// <summary>
		/// Consumes the prefix, records the value under the name and lets the child parse the rest.
		/// </summary>
		public CharNode(string prefix, string name, object value, IParserNode child) : this(prefix, new ValueNode(name, value, child))
		{
		}

		public CharNode(string prefix, string name, object value) : this(prefix, name, value, null)
		{
		}

		public CharNode(char c, string name, object value, IParserNode child) : this(c.ToString(), name, value, child)
		{
		}

		public CharNode(char c, string name, object value) : this(c.ToString(), name, value, null)
		{
		}

		public override bool Match(string str)
		{
			// The children must also accept what follows the prefix.
			return str.StartsWith(prefix, System.StringComparison.Ordinal) && base.Match(str.Substring(prefix.Length));
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			return base.Process(str.Substring(prefix.Length), tokens);
		}
	}
}

using System.Collections.Generic;

namespace ParserTree
{
	/// <summary>
	/// The root of a parser: each child parses in turn what the previous ones left, until nothing
	/// is left. A child that does not match is skipped.
	/// </summary>
	public class Tree : MatchNode
	{
		public Tree(params IParserNode[] children) : base(children)
		{
		}

		public override string Process(string str, IDictionary<string, object> tokens)
		{
			foreach (IParserNode child in children)
			{
				// Once the input is consumed the later children are not run, so they record
				// nothing: the value parser gives no "value" for "$0".
				if (str.Length == 0)
					break;
				str = child.Parse(str, tokens);
			}
			return str;
		}

		/// <summary>
		/// Parses the string into a new token dictionary. Whatever the parser does not consume is
		/// dropped.
		/// </summary>
		public IDictionary<string, object> Parse(string str)
		{
			Dictionary<string, object> tokens = new Dictionary<string, object>();
			Parse(str, tokens);
			return tokens;
		}
	}
}

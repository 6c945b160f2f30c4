namespace ParserTree
{
	/// <summary>
	/// A node of a parser tree. A node reads the start of a string and records what it read as
	/// named tokens.
	/// </summary>
	public interface IParserNode
	{
		/// <summary>
		/// Whether this node can parse the start of the string.
		/// </summary>
		bool Match(string str);

		/// <summary>
		/// Parses the start of the string into the tokens and returns the part not consumed. A node
		/// that does not match consumes nothing and returns the string unchanged.
		/// </summary>
		string Parse(string str, System.Collections.Generic.IDictionary<string, object> tokens);
	}
}

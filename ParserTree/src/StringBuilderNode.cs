namespace ParserTree
{
	/// <summary>
	/// Appends text to a StringBuilder recorded under the name, creating it when absent.
	/// </summary>
	public class StringBuilderNode : MatchNode
	{
		string name;
		string text;
		int length;

		/// <summary>
		/// Appends the given text and consumes nothing, so it always matches.
		/// </summary>
		public StringBuilderNode(string name, string text) : base(new IParserNode[0])
		{
			this.name = name;
			this.text = text;
		}

		/// <summary>
		/// Consumes the next length characters and appends them.
		/// </summary>
		public StringBuilderNode(string name, int length) : base(new IParserNode[0])
		{
			this.name = name;
			this.length = length;
		}

		public override bool Match(string str)
		{
			return text != null || str.Length >= length;
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			object builder;
			if (!tokens.TryGetValue(name, out builder))
			{
				builder = new System.Text.StringBuilder();
				tokens.Add(name, builder);
			}

			if (text != null)
			{
				((System.Text.StringBuilder)builder).Append(text);
				return str;
			}

			((System.Text.StringBuilder)builder).Append(str, 0, length);
			return str.Substring(length);
		}
	}
}

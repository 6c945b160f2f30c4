namespace ParserTree
{
	/// <summary>
	/// Reads the leading decimal digits and records them as an int under the name.
	/// </summary>
	public class IntegerNode : MatchNode
	{
		string name;

		public IntegerNode(string name) : base(new IParserNode[0])
		{
			this.name = name;
		}

		public override bool Match(string str)
		{
			return str.Length > 0 && char.IsDigit(str[0]);
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			int length = 0;
			while (length < str.Length && char.IsDigit(str[length]))
			{
				length++;
			}

			// A number too large for an int throws OverflowException.
			tokens.Add(name, int.Parse(str.Substring(0, length), System.Globalization.CultureInfo.InvariantCulture));
			return str.Substring(length);
		}
	}
}

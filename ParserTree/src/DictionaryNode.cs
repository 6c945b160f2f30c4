namespace ParserTree
{
	/// <summary>
	/// Reads one character, looks it up in a dictionary and records the value found under the name.
	/// </summary>
	public class DictionaryNode : MatchNode
	{
		System.Collections.Generic.IDictionary<char, object> dictionary;
		string name;
		bool optional;
		bool replace;
		IParserNode child;

		/// <param name="optional">Whether the node also matches when the character is not in the
		/// dictionary; it then consumes and records nothing.</param>
		/// <param name="replace">Whether the value replaces one already recorded under the name.
		/// Without it, a name already present throws, as in ValueNode.</param>
		public DictionaryNode(System.Collections.Generic.IDictionary<char, object> dictionary, string name, bool optional, bool replace) : base(new IParserNode[0])
		{
			this.dictionary = dictionary;
			this.name = name;
			this.optional = optional;
			this.replace = replace;
		}

		public DictionaryNode(System.Collections.Generic.IDictionary<char, object> dictionary, string name, bool optional) : this(dictionary, name, optional, false)
		{
		}

		/// <summary>
		/// The character is required, and the child parses what follows it.
		/// </summary>
		public DictionaryNode(System.Collections.Generic.IDictionary<char, object> dictionary, string name, IParserNode child) : this(dictionary, name, false, false)
		{
			this.child = child;
		}

		bool Found(string str)
		{
			return str.Length > 0 && dictionary.ContainsKey(str[0]);
		}

		public override bool Match(string str)
		{
			if (!Found(str))
				return optional;

			return child == null || child.Match(str.Substring(1));
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			if (!Found(str))
				return str;

			if (replace)
				tokens[name] = dictionary[str[0]];
			else
				tokens.Add(name, dictionary[str[0]]);

			str = str.Substring(1);
			return child == null ? str : child.Parse(str, tokens);
		}
	}
}

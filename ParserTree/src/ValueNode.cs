/*
 * Records a fixed name and value into the token dictionary, then passes the input to an optional
 * child node, or returns it unchanged when there is no child.
 */
namespace ParserTree
{
	public class ValueNode : MatchNode
	{
		string name;
		object value;
		IParserNode child;

		public ValueNode(string name, object value, IParserNode child) : base(new IParserNode[0])
		{
			this.name = name;
			this.value = value;
			this.child = child;
		}

		public ValueNode(string name, object value) : this(name, value, null)
		{
		}

		public override bool Match(string str)
		{
			// With no child, every string matches.
			return (child == null || child.Match(str));
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			// Add throws if this name is already a key, so each name can be stored only once per
			// dictionary.
			tokens.Add(name, value);

			if (child != null)
			{
				return child.Parse(str, tokens);
			}
			
			return str;
		}
	}
}

namespace ParserTree
{
	/// <summary>
	/// Lets its child parse the string from its end: the child reads the reversed string, and what
	/// it leaves is turned back the right way round.
	/// </summary>
	public class ReverseNode : MatchNode
	{
		IParserNode child;

		public ReverseNode(IParserNode child) : base(new IParserNode[0])
		{
			this.child = child;
		}

		static string Reverse(string str)
		{
			char[] chars = str.ToCharArray();
			System.Array.Reverse(chars);
			return new string(chars);
		}

		public override bool Match(string str)
		{
			return child.Match(Reverse(str));
		}

		public override string Process(string str, System.Collections.Generic.IDictionary<string, object> tokens)
		{
			return Reverse(child.Parse(Reverse(str), tokens));
		}
	}
}

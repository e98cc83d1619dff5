// Stand-in for SimpleJSON, the JSON library the server code reads replies with: a node with named
// children and a text value, only the members the game uses.
using System.Collections.Generic;

namespace SimpleJSON
{
    public class JSONNode
    {
        readonly Dictionary<string, JSONNode> children = new Dictionary<string, JSONNode>();

        public string Value { get; } = "";

        // A missing key reads as an empty node.
        public JSONNode this[string key]
        {
            get { JSONNode node; return children.TryGetValue(key, out node) ? node : new JSONNode(); }
        }

        // 0 for an empty or non-numeric value.
        public int AsInt
        {
            get { int result; return int.TryParse(Value, out result) ? result : 0; }
        }
    }
}

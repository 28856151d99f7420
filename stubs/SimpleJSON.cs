// Stand-in for the SimpleJSON library: the parse, lookups and conversions GetJSON uses, parsed by
// System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse( string text )
		{
			return string.IsNullOrEmpty( text ) ? null : new JSONNode( JsonDocument.Parse( text ).RootElement );
		}
	}

	// A missing key gives a node that reads as null and 0.
	public class JSONNode
	{
		JsonElement? element;

		internal JSONNode( JsonElement? element )
		{
			this.element = element;
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonElement value;
				if( element?.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty( key, out value ) )
					return new JSONNode( value );
				return new JSONNode( null );
			}
		}

		public int AsInt
		{
			get
			{
				int value;
				int.TryParse( (string)this, out value );
				return value;
			}
		}

		public static implicit operator string( JSONNode node )
		{
			if( node.element?.ValueKind == JsonValueKind.String )
				return node.element.Value.GetString();
			return node.element?.GetRawText();
		}
	}
}

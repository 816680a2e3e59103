// Stand-in for the SimpleJSON script (JSON.Parse, JSONNode): parsing is handed on to System.Text.Json.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			using (JsonDocument document = JsonDocument.Parse(text))
				return new JSONNode(document.RootElement.Clone());
		}
	}

	public class JSONNode
	{
		// Undefined for a missing member, as SimpleJSON answers a key that is not there with an empty node.
		readonly JsonElement element;

		internal JSONNode(JsonElement element)
		{
			this.element = element;
		}

		public JSONNode this[string key]
		{
			get
			{
				JsonElement member;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out member))
					return new JSONNode(member);
				return new JSONNode(default(JsonElement));
			}
		}

		public override string ToString()
		{
			return element.ValueKind == JsonValueKind.Undefined ? "" : element.GetRawText();
		}
	}
}

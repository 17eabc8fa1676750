// Stand-in for the SimpleJSON library: what src/ calls, parsed by System.Text.Json.
using System.Text.Json;

namespace SimpleJSON {
	public static class JSON {
		public static JSONNode Parse (string data) => new () { value = JsonDocument.Parse (data).RootElement };
	}

	public class JSONNode {
		internal JsonElement value;
		// A missing key or a JSON null gives null.
		public JSONNode this [string key] => value.TryGetProperty (key, out var v) && v.ValueKind != JsonValueKind.Null ? new () { value = v } : null;
		public int AsInt => value.GetInt32 ();
		public bool AsBool => value.GetBoolean ();
	}
}

// Stand-in for SimpleJSON, which NuGet does not serve: only the members the store calls, over System.Text.Json.
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		private readonly JsonElement _element;

		private JSONNode(JsonElement inElement) => _element = inElement;

		public static JSONNode Parse(string inText) => new JSONNode(JsonDocument.Parse(inText).RootElement);

		private bool IsArray => _element.ValueKind == JsonValueKind.Array;

		private bool IsObject => _element.ValueKind == JsonValueKind.Object;

		public int Count => IsArray ? _element.GetArrayLength() : IsObject ? _element.EnumerateObject().Count() : 0;

		// An array's item, or an object's n-th value.
		public JSONNode this[int inIndex] => new JSONNode(IsArray ? _element[inIndex] : _element.EnumerateObject().ElementAt(inIndex).Value);

		public JSONNode this[string inKey] => new JSONNode(IsObject && _element.TryGetProperty(inKey, out JsonElement value) ? value : default);

		// A string's text, a number as written, an empty string for a missing key.
		public string Value => _element.ValueKind switch
		{
			JsonValueKind.String => _element.GetString(),
			JsonValueKind.Undefined => string.Empty,
			_ => _element.GetRawText()
		};
	}
}

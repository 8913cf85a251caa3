using System.Collections.Specialized;
using System.Web;

namespace lib.utils
{
	// A URL-encoded server answer, such as result=ok&transactionId=7.
	public class URLVariables
	{
		private readonly string _text;

		private readonly NameValueCollection _values;

		public URLVariables(string inText)
		{
			_text = inText;
			_values = HttpUtility.ParseQueryString(inText);
		}

		// The decoded value, or null where the answer has none.
		public string getSingleValue(string inName) => _values[inName];

		public override string ToString() => _text;
	}
}

using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace ObviLia.Network.API.ILProtocol
{
	/// <summary>
	/// A server answer: "0000" is success.
	/// </summary>
	public class HttpResult
	{
		public string code;

		public HttpResultData data;
	}

	public class HttpResultData
	{
		public List<HttpResultItem> list;

		public int num;
	}

	/// <summary>
	/// One game's part of an answer, its values left as JSON.
	/// </summary>
	public class HttpResultItem
	{
		public JToken gameId;

		public JToken skinArr;
	}
}

using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// The parameters of a request: named values, and values added without a name under "list".
/// </summary>
public class DictionaryData
{
	private readonly Dictionary<string, object> values = new Dictionary<string, object>();

	public static DictionaryData FromContent(string key, object value)
	{
		DictionaryData data = new DictionaryData();
		data.values[key] = value;
		return data;
	}

	public void Add(string key, object value)
	{
		values[key] = value;
	}

	public void Add(object value)
	{
		object list;
		if (!values.TryGetValue("list", out list))
		{
			values["list"] = list = new List<object>();
		}
		((List<object>)list).Add(value);
	}

	public string Serialize()
	{
		return JsonConvert.SerializeObject(values);
	}
}

/*
 * Adds a generic Value<T>() that converts the whole token through ToObject.
 */
using Newtonsoft.Json.Linq;

public static class JTokenExtension
{
	public static T Value<T>(this JToken token)
	{
		return token.ToObject<T>();
	}
}

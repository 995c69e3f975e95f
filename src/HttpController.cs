/*
 * SendDataHttp creates a GameObject carrying HttpController whenever none is alive and starts one
 * coroutine per request on it, so replies arrive only while frames run. The callback gets false
 * and null after any request error, otherwise true with the response body deserialized as
 * HttpResult.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using ObviLia.Network.API.ILProtocol;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Posts JSON to the game's server on the frame loop and hands back its parsed answer.
/// </summary>
public class HttpController : MonoBehaviour
{
	private static HttpController instance;

	public static void SendDataHttp(string url, string param, Action<bool, HttpResult> cb)
	{
		if (!instance)
		{
			instance = new GameObject("HttpController").AddComponent<HttpController>();
		}
		instance.StartCoroutine(Send(url, param, cb));
	}

	private static IEnumerator Send(string url, string param, Action<bool, HttpResult> cb)
	{
		using (UnityWebRequest request = UnityWebRequest.Post(url, param, "application/json"))
		{
			yield return request.SendWebRequest();
			if (request.error != null)
			{
				Debug.LogError(url + ": " + request.error);
				cb(false, null);
			}
			else
			{
				cb(true, JsonConvert.DeserializeObject<HttpResult>(request.downloadHandler.text));
			}
		}
	}
}

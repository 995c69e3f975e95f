using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class MyUIJson {

	public static UIConfigData config;

	public static void Init() {
		// The same file name is read as in MyJson but deserialized into UIConfigData.
		string json = ReadFromStreamAssets(MyConst.CFG_FILE_NAME);
		config = Newtonsoft.Json.JsonConvert.DeserializeObject<UIConfigData>(json);
		UIData.SetAdvertIdFun55(config.AD_IDX);
		// This requires at least one AD_IDX entry with at least one advertRandKey.
		UIData.SetAdvertFun55(config.AD_IDX[0].advertRandKey[0]);
	}

	/// <summary>
	/// Records the guide message the first time it comes; it is then the shown message. No steps
	/// are given for these messages, so no guide screen opens.
	/// </summary>
	public static void TryOpenGuide(string msg) {
		if (PlayerPrefs.GetInt("Guide_" + msg) != 0) {
			return;
		}
		PlayerPrefs.SetInt("Guide_" + msg, 1);
		PlayerPrefs.SetString("GuideMsg", msg);
	}

	static string ReadFromStreamAssets(string jsonFilePath) {
		string json;
		string path = GetFilePathOfStreamingAssetsPath(jsonFilePath);
		if (Application.platform == RuntimePlatform.Android) {
			//从Streaming assets文件夹取出配置文件先放到一个存储路径下，然后标明存储路径
			jsonFilePath = Application.persistentDataPath + "/" + MyConst.JSON_FILENAME;
			// The copy is made only once. Later launches keep the existing persistent copy.
			if (!File.Exists(jsonFilePath)) {
				FileInfo fileInfo = new FileInfo(path);
				fileInfo.CopyTo(jsonFilePath);
			}
		}
		WWW www = new WWW(path);    //从streaming assets中加载json文件  
		// This loop spins on the calling thread until WWW finishes, so Init blocks that frame.
		while (true) {
			if (www.isDone) {
				if (www.error == null) {
					json = www.text;
				} else {
					// On a load error this reads the persistent copy on Android. On other
					// platforms it reads the unmodified file name.
					json = File.ReadAllText(jsonFilePath);
				}
				break;
			}
		}

		return json;
	}

	static string GetFilePathOfStreamingAssetsPath(string filePath) {
		return Path.Combine(Application.streamingAssetsPath, filePath);
	}
}

using System.Collections.Generic;
using FenvoVan.ConfigHub;
using Newtonsoft.Json;
using UnityEngine;

namespace FormulaBase
{
	/// <summary>
	/// The player's activity tasks; their state is uploaded to the saved state.
	/// </summary>
	public class ActiveManager
	{
		public static ActiveManager Instance()
		{
			return Singleton<ActiveManager>.GetInstance();
		}

		private readonly Dictionary<string, ActiveTask> tasks = new Dictionary<string, ActiveTask>();

		public ActiveTask GetTask(string name)
		{
			ActiveTask task;
			if (!tasks.TryGetValue(name, out task))
			{
				tasks[name] = task = new ActiveTask();
			}
			return task;
		}

		public void UploadState()
		{
			PlayerPrefs.SetString("ActiveState", JsonConvert.SerializeObject(tasks));
			PlayerPrefs.Save();
		}
	}

	public class ActiveTask
	{
		/// <summary>
		/// The guide of this task has been shown, so its reward is guided next.
		/// </summary>
		public bool guideHadGot;
	}

	/// <summary>
	/// How far the player is through the common guide, saved.
	/// </summary>
	public class CommonGuideManager
	{
		public static CommonGuideManager Instance()
		{
			return Singleton<CommonGuideManager>.GetInstance();
		}

		public int state
		{
			get { return PlayerPrefs.GetInt("CommonGuideState"); }
		}

		public void NextState()
		{
			PlayerPrefs.SetInt("CommonGuideState", state + 1);
			PlayerPrefs.Save();
		}
	}
}

// Does Unity's part: places the loading screen's prefab, creates the scene's first object, runs a
// second of frames and prints what the screen shows.
using System;
using UnityEngine;
using UnityEngine.UI;
using WXB;

// Makes a named child under parent; passing false leaves the new child's local position at zero
// instead of adjusting it to hold its world position.
GameObject Child(GameObject parent, string name)
{
    var child = new GameObject(name);
    child.transform.SetParent(parent.transform, false);
    return child;
}

var prefab = new GameObject("UILoading55");
var loading = prefab.AddComponent<UILoading55>();
loading.progress = Child(prefab, "progress").AddComponent<Image>();
loading.progressText = Child(prefab, "progressText").AddComponent<Text>();
loading.agreeNode = Child(prefab, "agreeNode");
loading.agreeNode.AddComponent<Button>();
loading.agreeGou = Child(loading.agreeNode, "agreeGou");
// The tick starts inactive, and its activeSelf is what the last line prints as agreed.
loading.agreeGou.SetActive(false);
loading.xieYiText = Child(loading.agreeNode, "xieYiText").AddComponent<SymbolText>();
loading.xieYiText2 = Child(loading.agreeNode, "xieYiText2").AddComponent<SymbolText>();
loading.firstLogin = Child(prefab, "firstLogin");
Resources.Add("UI/UILoading55", prefab);

// Its Awake, if declared, runs inside AddComponent; its Start waits for the first frame of
// Engine.Run.
new GameObject("GameStart").AddComponent<GameStart>();
// One second is 60 frames of 1/60 s, since Run rounds 1 × 60.
Engine.Run(1f);

var screen = (UILoading55)UISystem.Instance.Get("UILoading55");
Console.WriteLine("screen open:          " + (screen != null ? screen.name : "none"));
Console.WriteLine("agreement box shown:  " + screen.agreeNode.activeInHierarchy);
Console.WriteLine("agreed:               " + screen.agreeGou.activeSelf);
Console.WriteLine("progress:             " + screen.progressText.text + " (bar " + screen.progress.fillAmount + ")");

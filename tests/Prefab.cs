using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a screen's prefab from child paths, as the engine's asset would hold it.
/// </summary>
static class Prefab
{
    /// <summary>Makes the screen T with the given children; Place puts it at UI/class name.</summary>
    public static T Make<T>(params string[] paths) where T : Component
    {
        var root = new GameObject(typeof(T).Name);
        foreach (var path in paths) Child(root.transform, path);
        return root.AddComponent<T>();
    }

    public static T Place<T>(T screen) where T : Component
    {
        Resources.Add("UI/" + screen.name, screen.gameObject);
        return screen;
    }

    /// <summary>The child at the path, made with its parents where missing.</summary>
    public static GameObject Child(Transform root, string path)
    {
        foreach (var part in path.Split('/'))
        {
            var next = root.Find(part);
            if (next == null) (next = new GameObject(part).transform).SetParent(root, false);
            root = next;
        }
        return root.gameObject;
    }

    public static C Add<C>(Component root, string path) where C : Component => Child(root.transform, path).AddComponent<C>();

    /// <summary>Gives each public field declared by the component's class a child of its name.</summary>
    public static void Fill(Component c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            if (f.IsInitOnly) continue;
            var child = Child(c.transform, f.Name);
            if (f.FieldType == typeof(LocalizationText)) child.AddComponent<Text>();
            f.SetValue(c, f.FieldType == typeof(GameObject) ? child
                : f.FieldType == typeof(List<GameObject>) ? new List<GameObject> { child }
                : f.FieldType == typeof(Transform) ? child.transform
                : child.AddComponent(f.FieldType));
        }
    }

    /// <summary>A click on the button at the path.</summary>
    public static void Click(Component root, string path) => root.transform.Find(path).GetComponent<Button>().onClick.Invoke();
}

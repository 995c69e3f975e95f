using UnityEngine;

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
}

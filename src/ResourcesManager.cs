/*
 * Loads assets from Resources: prefabs are cached per path and instantiated anew on each request,
 * while sprites are loaded again on every call.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourcesManager
{
    public static readonly ResourcesManager Instance = new ResourcesManager();

    Dictionary<string, GameObject> prefabDic = new Dictionary<string, GameObject>();

    /// <summary>
    /// Instantiates the prefab at path, loaded once, and names the instance.
    /// </summary>
    public GameObject GetGameObject(string path, string name)
    {
        GameObject prefab;
        if (!prefabDic.TryGetValue(path, out prefab))
        {
            prefab = Resources.Load<GameObject>(path);
            // A path with no prefab caches null, so Instantiate fails on this and every later call
            // for that path.
            prefabDic.Add(path, prefab);
        }
        GameObject go = Object.Instantiate(prefab);
        // Replacing the default Clone suffix lets callers find the instance by the name they gave.
        go.name = name;
        return go;
    }

    public Sprite GetSprite(string path)
    {
        return Resources.Load<Sprite>(path);
    }
}

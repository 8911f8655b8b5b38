// Stand-in for the PoolManager plug-in (PathologicalGames.SpawnPool): named prefabs, Spawn reusing
// despawned instances, Despawn (sends OnDespawned), DespawnAll. A spawned AudioSource plays at once.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
  public class PrefabPool
  {
    public Transform prefab;
    internal List<Transform> spawned = new List<Transform>();
    internal List<Transform> despawned = new List<Transform>();
    public PrefabPool(Transform prefab) { this.prefab = prefab; }
  }

  public class SpawnPool : MonoBehaviour
  {
    public Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
    public Dictionary<string, PrefabPool> prefabPools = new Dictionary<string, PrefabPool>();

    public void CreatePrefabPool(PrefabPool pool) {
      prefabs[pool.prefab.name] = pool.prefab;
      prefabPools[pool.prefab.name] = pool;
    }

    public Transform Spawn(string prefabName) {
      PrefabPool pool;
      return prefabPools.TryGetValue(prefabName, out pool) ? Spawn(pool) : null;
    }

    public Transform Spawn(Transform prefab) { return Spawn(prefab.name); }

    public T Spawn<T>(T prefab) where T : Component {
      Transform t = Spawn(prefab.transform);
      if (t == null) return null;
      T c = t.GetComponent<T>();
      AudioSource source = c as AudioSource;
      // The source goes back to the pool right after Play, so it can be spawned again at once.
      // PoolManager's audio spawn waits for the clip to stop before despawning.
      if (source != null) {
        source.Play();
        Despawn(t);
      }
      return c;
    }

    Transform Spawn(PrefabPool pool) {
      Transform t;
      pool.despawned.RemoveAll(x => !x);
      if (pool.despawned.Count > 0) {
        t = pool.despawned[0];
        pool.despawned.RemoveAt(0);
      } else {
        t = ((GameObject)Object.Instantiate(pool.prefab.gameObject)).transform;
        t.name = pool.prefab.name;
        t.SetParent(transform, false);
      }
      pool.spawned.Add(t);
      t.gameObject.SetActive(true);
      return t;
    }

    public void Despawn(Transform instance) {
      foreach (PrefabPool pool in prefabPools.Values) {
        if (!pool.spawned.Remove(instance)) continue;
        pool.despawned.Add(instance);
        instance.gameObject.SetActive(false);
        instance.gameObject.SendMessage("OnDespawned");
        instance.SetParent(transform, false);
        return;
      }
    }

    public void DespawnAll() {
      foreach (PrefabPool pool in prefabPools.Values) {
        foreach (Transform t in pool.spawned.ToArray()) {
          if (t) Despawn(t);
          else pool.spawned.Remove(t);
        }
      }
    }
  }
}

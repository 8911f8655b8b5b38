/*
 * Static front for the SpawnPool on the scene object named AudioPool. Init must run before any
 * other call, because every other method uses the pool it finds.
 */
using UnityEngine;
using PathologicalGames;

public class AudioPool
{
	public static void Init()
	{
		audioPool = GameObject.Find("AudioPool").GetComponent<PathologicalGames.SpawnPool>();
	}

	public static AudioSource Spawn(string prefab_name)
	{
		Transform pr;

		if(audioPool.prefabs.TryGetValue(prefab_name, out pr))
		{
			AudioSource src = audioPool.Spawn(pr.gameObject.GetComponent<AudioSource>());
			return src;
		}

		// A prefab name the pool does not know gives null rather than an exception.
		return null;
	}

	public static void Despawn(Transform xform)
	{
		audioPool.Despawn(xform);
	}
	public static void DespawnAll()
	{
		audioPool.DespawnAll();
	}

	public static bool ContainsPrefab(string key)
	{
		return audioPool.prefabPools.ContainsKey(key);
	}

	private static PathologicalGames.SpawnPool audioPool;
}

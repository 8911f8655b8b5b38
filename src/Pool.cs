/*
 * Static wrapper around the SpawnPool on the scene object named ObjectsPool. Init must run before
 * any other call.
 */
using UnityEngine;
using PathologicalGames;
using DG.Tweening;

public class Pool
{
    private static SpawnPool globalPool;

    public static void Init()
    {
        globalPool = GameObject.Find("ObjectsPool").GetComponent<SpawnPool>();
    }

    public static Transform GetPoolTransform()
    {
        return globalPool.transform;
    }

    public static Transform Spawn(string prefab_name)
    {
        return globalPool.Spawn(prefab_name);
    }

    public static void Despawn(Transform xform)
    {
        // Tweens on the transform are killed first, so an old tween cannot move the object after
        // it is reused.
        xform.DOKill();
        globalPool.Despawn(xform);
    }

    public static void DespawnAll()
    {
        globalPool.DespawnAll();
    }
}

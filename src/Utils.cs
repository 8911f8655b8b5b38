using System.Collections.Generic;
using UnityEngine;

public static class Utils
{
	/// <summary>
	/// Instantiates a Resources prefab under the state's root, so it dies with that state. Without
	/// a state the top state is used.
	/// </summary>
	public static GameObject CreateResource(string name)
	{
		return CreateResource(name, DNStateManager.GetInstance().GetTopState());
	}

	public static GameObject CreateResource(string name, DNGameState state)
	{
		GameObject obj = Object.Instantiate(Resources.Load(name)) as GameObject;
		obj.transform.SetParent(state.GetRoot().transform, false);
		return obj;
	}

	public static SpriteRenderer CreateSprite(string name)
	{
		return CreateResource(name).GetComponent<SpriteRenderer>();
	}

	public static SpriteRenderer CreateSprite(string name, DNGameState state)
	{
		return CreateResource(name, state).GetComponent<SpriteRenderer>();
	}

	public static T AnyOf<T>(this IList<T> list)
	{
		return list[Random.Range(0, list.Count)];
	}

	public static float RadToGrad(float rad)
	{
		return rad * 180.0f / Mathf.PI;
	}

	public static float GradToRad(float grad)
	{
		return grad * Mathf.PI / 180.0f;
	}

	/// <summary>
	/// 0xRRGGBB to an opaque colour, e.g. 0xFF8000 gives (1, 0.502, 0, 1).
	/// </summary>
	public static Color ToUnityColor(int rgb)
	{
		return new Color(((rgb >> 16) & 0xFF) / 255.0f, ((rgb >> 8) & 0xFF) / 255.0f, (rgb & 0xFF) / 255.0f, 1.0f);
	}

	/// <summary>
	/// Puts an object on the top state's plane, in front of the states below it.
	/// </summary>
	public static void InitZ(Transform trans)
	{
		trans.position = new Vector3(trans.position.x, trans.position.y, DNStateManager.GetInstance().GetTopStateZ());
	}

	/// <summary>
	/// Opens the game's page in the store.
	/// </summary>
	public static void Rate()
	{
		Application.OpenURL("market://details?id=com.talrinix.game.free.gibbets3");
	}
}

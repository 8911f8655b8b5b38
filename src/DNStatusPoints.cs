/*
 * A row of dots: Init creates points_count sprite children spaced evenly and centred on this
 * object, and SetCurrentPoint marks one of them with a different colour and a larger scale.
 */
using UnityEngine;
using System.Collections.Generic;

public class DNStatusPoints : MonoBehaviour   {
	public Sprite sprite;

	List<SpriteRenderer> points = new List<SpriteRenderer>();

	float pointsDistance = 60;

	Color colorOn = Utils.ToUnityColor(0x0AA7CC);
	Color colorOff = Utils.ToUnityColor(0x5E5862);


	Vector3 scaleOn = Vector3.one * 0.28f;
	Vector3 scaleOff = Vector3.one * 0.2f; 

	public void Init(int points_count) {
		// Left-most offset: 5 points give -(4)/2 * 60 = -120, so the dots sit at -120, -60, 0, 60
		// and 120.
		float xDistance = -(points_count - 1)/2.0f * pointsDistance;

		for(int i = 0; i < points_count; i++) {
			GameObject point = new GameObject();
			point.transform.SetParent(transform);
			var renderer = point.AddComponent<SpriteRenderer>();
			renderer.sprite = sprite;
			point.transform.localPosition = new Vector3(xDistance + i * pointsDistance, 0, 0);
			points.Add(renderer);
		}
	}

	public void SetCurrentPoint(int current_point) {
		for(int i = 0; i < points.Count; i++) {
			// An index outside 0..Count-1 leaves every dot in the off state.
			if(i == current_point) {
				points[i].color = colorOn;
				points[i].transform.localScale = scaleOn;
			}
			else {
				points[i].color = colorOff;
				points[i].transform.localScale = scaleOff;
			}
		}
	}
}//end DNStatusPoints.cs

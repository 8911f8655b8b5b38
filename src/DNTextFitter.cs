/*
 * Shrinks a UI Text uniformly when its preferred width exceeds maxWidth; for example, a width of
 * 1250 against 1000 gives a scale of 0.8.
 */
using UnityEngine;

public class DNTextFitter : MonoBehaviour {

	public float maxWidth = 1000;

	public void Fit() {
		UnityEngine.UI.Text textMesh = GetComponent<UnityEngine.UI.Text>();

		if(textMesh.preferredWidth > maxWidth) {

			float textScale = maxWidth / textMesh.preferredWidth;
			textMesh.transform.localScale = new Vector3(textScale, textScale);
		}
	}

}//end DNTextFitter.cs

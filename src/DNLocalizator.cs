/*
 * When run as a show tween, sets the Text's string from textID and shrinks the text uniformly if
 * it is wider than maxWidth.
 */
using UnityEngine;
using UnityEngine.UI;


public class DNLocalizator : DNShowGuiTweenBase {
  public string textID;
  public float maxWidth = 10000f;

  public override void Run() {
    Text tf = GetComponent<Text>();
    if (tf) {
      tf.text = DNStringManager.GetInstance().GetString(textID);

      // длине текста не превысит допустимого значения
      if (tf.preferredWidth > maxWidth) {
        // Example: a preferred width of 500 with maxWidth 400 gives scale 0.8.
        float scale = maxWidth/tf.preferredWidth;
        tf.transform.localScale = new Vector3(scale, scale);
      }
    } else {
      Debug.LogError("object has no text component");
    }
  }
}

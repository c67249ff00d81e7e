/*
 * Shows frame time and frames per second in the top-left corner, both derived from a smoothed
 * frame time.
 */
using UnityEngine;

public class fps : MonoBehaviour {
  private float deltaTime = 0.0f;

  void Update () {
    // An exponential average: each frame moves a tenth of the way toward the new delta, so 0.02
    // heading toward 0.03 becomes 0.021.
    this.deltaTime += (Time.deltaTime - this.deltaTime) * 0.1f;
  }

  void OnGUI () {
    int w = Screen.width, h = Screen.height;

    GUIStyle style = new GUIStyle();

    Rect rect = new Rect(0, 0, w, h * 2 / 100);
    style.alignment = TextAnchor.UpperLeft;
    style.fontSize = h * 2 / 100;
    style.normal.textColor = new Color (0.0f, 0.0f, 0.5f, 1.0f);
    float msec = this.deltaTime * 1000.0f;
    float fps = 1.0f / this.deltaTime;
    string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
    GUI.Label(rect, text, style);
  }
}

/*
 * Draws a texture on the immediate-mode GUI, centred on the object's local x and y used as screen
 * coordinates and rotated by angle degrees about its centre. The GUI matrix is restored
 * afterwards, so later GUI calls are not rotated.
 */
using UnityEngine;

public class HeroStrelica : MonoBehaviour {
	public Vector2 size = new Vector2(128, 128);
	public Texture2D texture;
	public float angle;
	
	private Vector2 pos = new Vector2(0,0);
	private Rect rect;
	private Vector2 pivot;
	
	void Start(){
		UpdateSettings();
	}
	
	void UpdateSettings(){
		pos = new Vector2(transform.localPosition.x,transform.localPosition.y);
		rect = new Rect(pos.x - (size.x * 0.5f), pos.y - (size.y * 0.5f), size.x, size.y);
		pivot = new Vector2(rect.xMin + rect.width * 0.5f , rect.yMin + rect.height * 0.5f);
	}
	
	void OnGUI() {
		UpdateSettings();
		Matrix4x4 matrixBackup = GUI.matrix;
		GUIUtility.RotateAroundPivot(angle, pivot);
		GUI.DrawTexture(rect, texture);
		GUI.matrix = matrixBackup;
	}
}

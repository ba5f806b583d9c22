/*
 * Plays a looping sprite-sheet animation by moving the main texture's offset across a grid of
 * _uvTieX by _uvTieY frames at _fps frames per second, counted from when Start ran.
 */
using UnityEngine;

public class SpriteLoop : MonoBehaviour
{
	public int index;
	public int _uvTieX = 4;
	public int _uvTieY = 4;
	public int _fps = 1;
	
	private Vector2 _size;
	private int _lastIndex = -1;
	private Renderer _myRenderer;
	private float lastKnownTime;
	
	void Start ( )
	{
		_size = new Vector2 ( 1f / _uvTieX, 1f / _uvTieY );
		_myRenderer = renderer;
		if ( _myRenderer == null ) {
			enabled = false;
		}
		lastKnownTime = Time.timeSinceLevelLoad;

	}
	
	void Update ( )
	{
		index = (int)((Time.timeSinceLevelLoad - lastKnownTime) * _fps % ( _uvTieX * _uvTieY) );
		
		// The material is touched only when the frame changes. Frames run left to right and then
		// top to bottom: on a 4x4 grid, index 6 gives column 2, row 1 and offset (0.5, 0.5).
		if ( index != _lastIndex ) {
			int iY = index % _uvTieX;
			int iX = index / _uvTieX;
			Vector2 offset = new Vector2 ( iY * _size.x, 1.0f - _size.y - iX * _size.y);
			
			_myRenderer.material.SetTextureOffset ( "_MainTex", offset );
			_myRenderer.material.SetTextureScale ( "_MainTex", _size);
			_lastIndex = index;
		}
	}
}

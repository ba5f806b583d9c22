/*
 * Plays a grid sprite sheet on this object's renderer by moving the main texture's offset one cell
 * at a time, based on elapsed time. Objects named "Smrt" only destroy their root once frame 32 has
 * been shown. Others, after frame 15, read an id from the root's SkillCollect and activate that
 * skill through the main camera's Skills component. They then destroy themselves and their root.
 */
using UnityEngine;

/// <summary>
/// Sprite sheet. Draw explosion ani.
/// </summary>
public class SpriteSheet : MonoBehaviour {
/// <summary>
/// The index. This is FX (within it!) index
/// </summary>
    public int	index;
	//size of ani stripe
	private Vector2 _size;
	//cast to render
	private Renderer _myRenderer;
	//number of rows and columns
    public int 	_uvTieX = 4;
    public int 	_uvTieY = 4;    // Number of rows and columns in Texture
    /// <summary>
    /// Frame index is elapsed seconds times _fps, wrapped by the cell count, so with 4x4 at 1 fps
    /// each frame lasts one second.
    /// </summary>
    public int  _fps 	= 1;
	//last index of frame
	private int _lastIndex = -1;
	//keep track of time to get to next frame
	float lastKnownTime;

	//is boolet hited
	bool smrt;
	
    void Start ()
		{
			// Calculate size of single frame
	        _size = new Vector2 (1.0f/_uvTieX,1.0f/_uvTieY);
	        _myRenderer = renderer;
	        // A disabled component gets no Update calls, so the later renderer use never runs
	        // without a renderer.
	        if (_myRenderer == null) // Disable if renderer is missing
	        {
	            enabled = false;
	        }
			//get animation start
			lastKnownTime = Time.timeSinceLevelLoad;
			if( transform.name == "Smrt"){
				smrt = true;
			}
		}
	
    void Update ()
    		{
				
				if(!smrt){
						// Calculate index 
						index = (int)((Time.timeSinceLevelLoad - lastKnownTime) * _fps % (_uvTieX * _uvTieY));
						// set state of texture after each change for index
						if ( index != _lastIndex && _lastIndex != 15 )
						{
							//get current coordinates
							int uIndex = index % _uvTieX;
							// Example at 3.5 s with 4x4: index 3, uIndex 3, vIndex 0, offset
							// (0.75, 0.75), which is the top-right cell, since V counts from the
							// bottom.
							int vIndex = index / _uvTieX;
							//convert to 0 -1 + correction
							Vector2 offset = new Vector2 (uIndex * _size.x, 1.0f - _size.y - vIndex * _size.y);
							//apply to the material
							_myRenderer.material.SetTextureOffset ("_MainTex", offset);
							//set size of material
							_myRenderer.material.SetTextureScale ("_MainTex", _size);
							// keep track of last known index
							_lastIndex = index;
						}
						// if at end of ani sprite destroy it and its root object
						else if( _lastIndex == 15 )
						{
							//get color id for special fx
							int colorId = transform.root.GetComponent<SkillCollect>().GetId();
							//Apply effects on hero
							GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Skills>().ActivateSkill(colorId, false);

							// Destroy particle after death and its parrent
							GameObject.Destroy(transform.root.gameObject,0.3f);
							// This object goes at the end of the frame and the root 0.3 s later.
							Destroy(gameObject);
						}
			        }//end if !smrt
				else{
						// Calculate index 
						index = (int)((Time.timeSinceLevelLoad - lastKnownTime) * _fps % (_uvTieX * _uvTieY));
						// set state of texture after each change for index
						if ( index != _lastIndex && _lastIndex != 32 )
						{
							//get current coordinates
							int uIndex = index % _uvTieX;
							int vIndex = index / _uvTieX;
							//convert to 0 -1 + correction
							Vector2 offset = new Vector2 (uIndex * _size.x, 1.0f - _size.y - vIndex * _size.y);
							//apply to the material
							_myRenderer.material.SetTextureOffset ("_MainTex", offset);
							//set size of material
							_myRenderer.material.SetTextureScale ("_MainTex", _size);
							// keep track of last known index
							_lastIndex = index;
						}
						// if at end of ani sprite destroy it and its root object
						else if( _lastIndex == 32 )
						{
							// Destroy particle after death and its parrent
							GameObject.Destroy(transform.root.gameObject);
						}
				}//end else smrt	
    }//end update
}

/*
 * Switches the sprite animation and its delay component off when the renderer leaves every
 * camera's view and back on when it returns.
 */
using UnityEngine;

public class jesliNiewidoczny : MonoBehaviour {
	
	public tk2dAnimatedSprite skry;
	public animOpoznienie skr2;
	
	public void Start()
    {
		
    }
	
	public void OnBecameInvisible()
    {
        
		skry.enabled=false;
		skr2.enabled=false;
    }

    public void OnBecameVisible()
    {
		
		skry.enabled=true;
		skr2.enabled=true;
    }
	
	
    
    public void Update()
    {

    }
}

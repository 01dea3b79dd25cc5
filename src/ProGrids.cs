/*
 * Draws an editor grid in the Scene view for whichever plane an orthographic camera looks straight
 * at. OnDrawGizmos picks the plane from the camera's forward direction, FindGridCenter snaps a
 * point 10 units in front of the camera onto the grid spacing, and CalcScreenSegs turns the
 * visible width and height into half line counts; the draw loops then read those shared fields.
 * Optional guide rays through activePoint show the two diagonals and the two axis lines of the
 * plane.
 */
using UnityEngine;

[System.Serializable]
public class ProGrids : MonoBehaviour {

	//Set up References
	public Color gridLineColor_XY;
	public Color gridLineColor_XZ;
	public Color gridLineColor_YZ;
	public bool showAngles = true;
	public bool showGrid = true;	
	public bool drawGrid_XZ;
	public bool drawGrid_XY;
	public bool drawGrid_YZ;
	public bool snapToGrid;
	public float gridSnapSize_Base = 0.25f;
	public int gridUnitsIndex = 1;
	/// <summary>
	/// gridSnapSize_Factored is the spacing every calculation below uses and must be positive; at
	/// zero the divisions give infinite or NaN results.
	/// </summary>
	public float gridSnapSize_Factored = 0.25f;
	public Vector3 gridCenterPos;
	/// <summary>
	/// Half line counts written by CalcScreenSegs and read by the draw loops in OnDrawGizmos.
	/// </summary>
	int halfSegs_H;
	int halfSegs_V;
	int visSegs;
	
	/// <summary>
	/// Indexed by gridUnitsIndex in OnDrawGizmos, so that index must stay 0 to 3.
	/// </summary>
	public int[] superUnitSize = new int[] {10,10,10,12};
	
	//View Controlls, For Rotating The Page Around
	Vector3 rightRotation 	= new Vector3( -1, 0, 0);
	/// <summary>
	/// These six unit vectors are the only camera forward directions matched; Unity's Vector3 ==
	/// allows only tiny float error, so a slightly tilted camera matches none and no grid is drawn.
	/// </summary>
	Vector3 leftRotation 	= new Vector3( 1, 0, 0);
	Vector3 topRotation 	= new Vector3( 0, -1, 0);
	Vector3 bottomRotation 	= new Vector3( 0, 1, 0);
	Vector3 frontRotation 	= new Vector3( 0, 0, -1);
	Vector3 backRotation 	= new Vector3( 0, 0, 1);
	
	public Vector3 camView;
	public Vector3 gridObjPos;
	public Vector3 nearestSnapPos;
	public Vector3 activePoint;
	
	/// <summary>
	/// If no camera is current, the previous nearestSnapPos is snapped again instead of a new one.
	/// </summary>
	public void FindGridCenter () {
		if(Camera.current){
        	
        	//Grab current camera position
        	nearestSnapPos = Camera.current.transform.position;
        	
        	//Scoot 10 units towards the object
			if(camView == rightRotation || camView == leftRotation )
				nearestSnapPos.x += 10f * camView.x;
			
			if(camView == backRotation || camView == frontRotation )
				nearestSnapPos.z += 10f * camView.z;
			if(camView == topRotation || camView == bottomRotation )
				nearestSnapPos.y += 10f * camView.y;
			
		}
		//Apply snapping rules to align it to the grid
		nearestSnapPos.x = ( gridSnapSize_Factored * ( Mathf.Round( nearestSnapPos.x / gridSnapSize_Factored ) ) );
		// As on the x line above, each axis rounds to the nearest multiple of the spacing: at
		// 0.25, x = 3.37 gives 3.37 / 0.25 = 13.48, rounded to 13, so 3.25.
		nearestSnapPos.y = ( gridSnapSize_Factored * ( Mathf.Round( nearestSnapPos.y / gridSnapSize_Factored ) ) );
		nearestSnapPos.z = ( gridSnapSize_Factored * ( Mathf.Round( nearestSnapPos.z / gridSnapSize_Factored ) ) );
	
		//Transfer it to Grid Center
		gridCenterPos = nearestSnapPos;
		
	}

	//Use screen width to find the number of segments to render
	public void CalcScreenSegs(int axisIndex){
		// Screen corners (0,0) and (pixelWidth,pixelHeight) mapped to world give the visible
		// extent; axisIndex picks which two world axes measure width and height, and the sign is
		// dropped below.
		Vector3 worldPosTL = Camera.current.ScreenToWorldPoint(new Vector3(0, 0, 0));
		Vector3 worldPosBR = Camera.current.ScreenToWorldPoint(new Vector3(Camera.current.pixelWidth, Camera.current.pixelHeight, 0));
		
		float splitX = 0f;
		float splitY = 0f;
		
		if (axisIndex == 0){//XZ
			splitX = worldPosTL.x - worldPosBR.x;
			splitY = worldPosTL.z - worldPosBR.z;
		}else if (axisIndex == 1){//XY
			splitX = worldPosTL.x - worldPosBR.x;
			splitY = worldPosTL.y - worldPosBR.y;
		}else if (axisIndex == 2){//YZ
			splitX = worldPosTL.z - worldPosBR.z;
			splitY = worldPosTL.y - worldPosBR.y;
		}
		if(splitX < 0)
			splitX *= -1;
		if(splitY < 0)
			splitY *= -1;
			
		// Example: 10 units wide at spacing 0.25 gives round(10 / 0.25 * 0.5) + 1 = 21, so lines
		// run from -21 to 21, one spacing past each edge.
		halfSegs_H = (int) (Mathf.Round(splitX / gridSnapSize_Factored * 0.5f) + 1 );
		halfSegs_V = (int) ( Mathf.Round( splitY / gridSnapSize_Factored * 0.5f) + 1 );
		
	}

	/// <summary>
	/// The three plane flags are cleared every call, so in a perspective view none is set and
	/// nothing is drawn, though camView keeps its last value.
	/// </summary>
	public void OnDrawGizmos(){
		if(showGrid){
			drawGrid_YZ = false;
			drawGrid_XY = false;
			drawGrid_XZ = false;
			
			//Determin the Current View
			if(Camera.current.orthographic ){
				camView = Camera.current.transform.TransformDirection (Vector3.forward);
				
				//Decide which grid to use based on orthographic view
				if(camView == rightRotation || camView == leftRotation )
					drawGrid_YZ = true;
				   
				if(camView == backRotation || camView == frontRotation )
					drawGrid_XY = true;
				
				if(camView == topRotation || camView == bottomRotation )
					drawGrid_XZ = true;	  
					
			}
			
			float i;
			float j;
			float z;
			
			//ISOMETRIC
			if(drawGrid_XZ == true){
				Gizmos.color = new Color(0.5f,0.5f,0,0.5f);
				
				// Guide rays, each 200 units long and centered on activePoint, drawn only when
				// showAngles is on.
				if(activePoint != null)
					if(showAngles){
						//Draw the 45 degree On the X axis
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y, activePoint.z-100), new Vector3(1,0,1) * 200);
						//Draw the 45 degree On the Y axis
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y, activePoint.z + 100), new Vector3(1,0,-1) * 200);
						//Draw the Vertical Angle
						Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y, activePoint.z+100), new Vector3(0,0,-1) * 200);
						//Draw the Horizontal Angle
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y, activePoint.z), new Vector3(1,0,0) * 200);
					}
				
				// Center and half counts are recomputed for this plane just before its lines are
				// drawn.
				FindGridCenter();
				CalcScreenSegs(0);
				
				Gizmos.color = gridLineColor_XZ;
				
				visSegs = superUnitSize[gridUnitsIndex];
				
				//XASIS - Forward Back
				for(i=(halfSegs_H * -1); i < halfSegs_H +1; i ++){
					// Lines along z, one per x step; each starts halfSegs_V spacings behind the
					// center and runs twice that, covering the visible depth.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x + (i * gridSnapSize_Factored), 
					gridCenterPos.y, 
					gridCenterPos.z ) - Vector3.forward * halfSegs_V * gridSnapSize_Factored, Vector3.forward * halfSegs_V * 2 * gridSnapSize_Factored);	
				}
				
				//ZASIS - Right Left
				for(j= (halfSegs_V * -1); j < halfSegs_V +1; j++){
					// Lines along x, one per z step, spanning halfSegs_H spacings each side of the
					// center.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x, 
					gridCenterPos.y, 
					gridCenterPos.z + (j * gridSnapSize_Factored) ) - Vector3.right * halfSegs_H * gridSnapSize_Factored, Vector3.right * halfSegs_H * 2 * gridSnapSize_Factored);
				}
			}
			
			//PERSPECTIVE
			if(drawGrid_XY == true){
				Gizmos.color = new Color(0.5f,0.5f,0,0.5f);
				
				if(activePoint != null)
					if(showAngles){
						//Draw the 45 degree On the X axis
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y-100,activePoint.z), new Vector3(1,1,0) * 200);
						//Draw the 45 degree On the Y axis
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y+100,activePoint.z), new Vector3(1,-1,0) * 200);
						//Draw the Vertical Angle
						Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y+100,activePoint.z), new Vector3(0,-1,0) * 200);
						//Draw the Horizontal Angle
						Gizmos.DrawRay(new Vector3(activePoint.x-100, activePoint.y,activePoint.z), new Vector3(1,0,0) * 200);
					}
				
				FindGridCenter();
				CalcScreenSegs(1);
				
				
				//XASIS - Up Down
				Gizmos.color = gridLineColor_XY;
				for(i=(halfSegs_H * -1); i < halfSegs_H +1; i ++){
					// Vertical lines, one per x step, each spanning halfSegs_V spacings above and
					// below the center.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x + (i * gridSnapSize_Factored), 
					gridCenterPos.y, 
					gridCenterPos.z) - Vector3.up * halfSegs_V * gridSnapSize_Factored, Vector3.up * halfSegs_V * 2 * gridSnapSize_Factored);	
				}
				
				//ZASIS - Right Left
				for(z= (halfSegs_V * -1); z < halfSegs_V +1; z++){
					// Horizontal lines, one per y step, spanning halfSegs_H spacings each side.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x , 
					gridCenterPos.y + (z * gridSnapSize_Factored), 
					gridCenterPos.z) - Vector3.right * halfSegs_H * gridSnapSize_Factored, Vector3.right * halfSegs_H * 2 * gridSnapSize_Factored);
				}
			}
			
			//ELEVATION
			if(drawGrid_YZ == true){
				Gizmos.color = new Color(0.5f,0.5f,0,0.5f);
				
				if(activePoint != null)
				if(showAngles){
					//Draw the 45 degree On the X axis
					Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y-100, activePoint.z-100), new Vector3(0,1,1) * 200);
					//Draw the 45 degree On the Y axis
					Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y+100, activePoint.z-100), new Vector3(0,-1,1) * 200);
					//Draw the Vertical Angle
					Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y+100, activePoint.z), new Vector3(0,-1,0) * 200);
					//Draw the Horizontal Angle
					Gizmos.DrawRay(new Vector3(activePoint.x, activePoint.y, activePoint.z-100), new Vector3(0,0,1) * 200);
				}
				
				FindGridCenter();
				CalcScreenSegs(2);
				
				//ZASIS - Right Left
				Gizmos.color = gridLineColor_YZ;
				for(z= (halfSegs_H * -1); z < halfSegs_H +1; z++){
					// With axisIndex 2 the horizontal count measures z, so these vertical lines
					// step along z.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x, 
					gridCenterPos.y, 
					gridCenterPos.z + (z * gridSnapSize_Factored)) - Vector3.up * halfSegs_V * gridSnapSize_Factored, Vector3.up * halfSegs_V * 2 * gridSnapSize_Factored);
				}
				 
				//XASIS - Up Down
				for(j=(halfSegs_V * -1); j < halfSegs_V +1; j ++){
					// Lines along z, each starting halfSegs_H spacings before the center and
					// shifted up by j spacings on y.
					Gizmos.DrawRay(new Vector3(gridCenterPos.x, 
					gridCenterPos.y, 
					gridCenterPos.z - (halfSegs_H * gridSnapSize_Factored) ) +(j * gridSnapSize_Factored) * Vector3.up, Vector3.forward * halfSegs_H * 2 * gridSnapSize_Factored);	
				}
				
			}
			
		}
	}
}

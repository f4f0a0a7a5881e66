/*
 * Each frame checks the four wheel colliders for ground contact. It marks the level as failed by
 * storing 0 under "rate" and loading "LevelFail" if the back-right wheel touches a collider tagged
 * "water", or if all four wheels stay off the ground for 50 frames in a row.
 */
using UnityEngine;

[System.Serializable]
public class WheelContactMonitor : MonoBehaviour {
	
	public WheelCollider WheelFrontLeft; 
	public WheelCollider WheelFrontRight;
	public WheelCollider WheelBackLeft;
	public WheelCollider WheelBackRight;
	
	int countL,countR;	
	
	
	public WheelContactMonitor()
	{
		
	}
	
		// Use this for initialization
	public virtual void Start () {
		
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		WheelHit hit = default(WheelHit);
		

		
		bool backLeft = true;
		bool frontLeft = true;
		bool backRight = true;
		bool frontRight = true;
		
		
		// Each call overwrites hit, so after the last call it holds only the back-right wheel's
		// contact, which is the only one checked for water.
		frontLeft = WheelFrontLeft.GetGroundHit(out hit);
	
		frontRight = WheelFrontRight.GetGroundHit(out hit);
		
		backLeft = WheelBackLeft.GetGroundHit(out hit);
		
		backRight = WheelBackRight.GetGroundHit(out hit);
		if ( backRight )
		{
		print("****" +  hit.collider.gameObject.tag);
		if(hit.collider.gameObject.tag == "water")
			{
				PlayerPrefs.SetInt("rate",0);
						
						Application.LoadLevel ("LevelFail");
			}
		}
		
		

		// countL counts consecutive frames with all wheels airborne and resets on any contact; the
		// failure fires on the frame it reaches 50.
		if(!frontLeft && !backLeft && !frontRight && !backRight)
						{
							 countL ++ ;
								if(countL == 50)
							{
								PlayerPrefs.SetInt("rate",0);
						
						Application.LoadLevel ("LevelFail");
							}
			
						}
							else 
								countL = 0 ;
} 

}

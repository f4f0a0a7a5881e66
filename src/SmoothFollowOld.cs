/*
 * A follow camera: Update turns a mouse drag or single-touch drag that starts outside three screen
 * rectangles into a yaw offset and a height offset, and LateUpdate eases the camera toward the
 * target's yaw and height plus those offsets. The two methods share angle_offsetX, height_offsetY
 * and the two damping values, with touch1 and touch2 as the last drag position. Start must run
 * before Update, since it builds the rectangles that Update tests against.
 */
using UnityEngine;
using System;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollowOld : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	
	private float wantedRotationAngle;
	private float wantedHeight;
	
	private Quaternion currentRotation;
	private float currentRotationAngle;
	private float currentHeight;
	private float angle_offsetX;
	private float height_offsetY;

	private Vector3 touch1 ;
	private Vector3 touch2 ; 
	
	public int platform ;
	public SmoothFollowOld()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;
	}

	public virtual void Start(){

			platform = (int)Application.platform;

			// Rectangles are laid out on an 800x480 reference and scaled to the real screen by
			// getX and getY; on a 1600x960 screen rect1 becomes (0, 400, 580, 560).
			rect1 = new Rect (getX (0), getY (200), getX (290), getY (280));
			rect2 = new Rect (getX (570), getY (340), getX (260), getY (140));
			rect3 = new Rect (getX (680), getY (200), getX (120), getY (160));
		}

	public virtual void SetTarget(Transform obj)
	{
		target = obj;
		
		angle_offsetX = 0;
		// The height offset starts at height, and it is clamped to 0..4.5 only once a drag moves
		// it.
		height_offsetY = height;
	}
	
	public Rect rect1,rect2,rect3;
	 
	public virtual void Update()
	{
		// Platform values 0 and 7 (the editors) take the mouse path. Any other value takes the touch path.
		if(platform == 0 || platform == 7)
		{
			// Rect uses a top-left origin while mousePosition uses bottom-left, so y is flipped
			// before the test; a press inside any rectangle leaves the offsets unchanged.
			if(!rect1.Contains(new Vector2( Input.mousePosition.x, Screen. height -Input.mousePosition.y)))
				if(!rect2.Contains(new Vector2( Input.mousePosition.x, Screen. height -Input.mousePosition.y)))
					if(!rect3.Contains(new Vector2( Input.mousePosition.x, Screen. height -Input.mousePosition.y)))
			{
			if (Input.GetMouseButtonDown (0)) {	// 마우스 버튼을 누르면
									
					touch1 = Input.mousePosition;
					touch2 = Input.mousePosition;
					
					}
								
				if (Input.GetMouseButton (0)) { // 마우스 버튼을 누르고 있으면
				
				int tempx1 = (int)touch1.x ;
				int tempx2 = (int)Input.mousePosition.x ;
				int tempy1 = (int)touch2.y;
				int tempy2 = (int)Input.mousePosition.y ;
							
							// Integer division truncates the per-frame step: a 5-pixel move right
							// adds 2 degrees, and a 40-pixel move up lowers the height offset by
							// 2.
							angle_offsetX += (tempx2 - tempx1)/2 ;
							height_offsetY -=  (tempy2 - tempy1)/20f ;
							
						if(!(height_offsetY>=	0))
							height_offsetY = 0 ;
						if(!(height_offsetY<=	4.5f))
							height_offsetY = 4.5f ;
				
					   // Higher damping while dragging makes the camera track the offsets quickly;
					   // release sets both values to 2, not the constructor's 3 for rotation.
					   rotationDamping = 6 ;
					   heightDamping = 6 ;
				
									
					// Moving the anchor every frame makes the next delta relative to this frame
					// rather than to the first press.
					touch1 = Input.mousePosition;
					touch2 = Input.mousePosition;
								
					}
					
				 if (Input.GetMouseButtonUp (0)) { // 마우스 버튼에서 손을 떼면
			    		rotationDamping = 2 ;
						 heightDamping = 2 ; 
 
					}
				}
				}	
				else
				{
					// The loop runs only while exactly one touch is present, so two or more
					// fingers never change the offsets.
					for (int i = 0 ; i < Input.touchCount && Input.touchCount == 1; ++i) // 갯수만큼		
					{		
						Touch touch = Input.GetTouch(i);
			
						if(!rect1.Contains(new Vector2(  touch.position.x, Screen. height - touch.position.y)))
							if(!rect2.Contains(new Vector2(  touch.position.x, Screen. height - touch.position.y)))
								if(!rect3.Contains(new Vector2(  touch.position.x, Screen. height - touch.position.y)))
	      				{
					if (touch.phase == TouchPhase.Began) {					
						           
				
							touch1 = touch.position;
							touch2 = touch.position ;
	
					}
						     
					if (touch.phase == TouchPhase.Moved) {
				
						int tempx1 = (int)touch1.x ;
						int tempx2 = (int)Input.mousePosition.x ;
						int tempy1 = (int)touch2.y;
						int tempy2 = (int)Input.mousePosition.y ;
			
							
							angle_offsetX += (tempx2 - tempx1)/2 ;
							height_offsetY -=  (tempy2 - tempy1)/20f ;
						
								if(!(height_offsetY>=	0))
									height_offsetY = 0 ;
								if(!(height_offsetY<=	4.5f))
									height_offsetY = 4.5f ;
			
									touch1 = touch.position;
									touch2 = touch.position ;
				
				
				rotationDamping = 6 ;
				heightDamping = 6 ;
					}
				
						if(touch.phase == TouchPhase.Ended)
					{
						           rotationDamping = 2 ;
						           heightDamping = 2 ; 			
					}
					}
					}
					} 
				
	}
	
	public virtual void LateUpdate()
	{
		if(!target)
			return ;
		
		wantedRotationAngle = target.eulerAngles.y + angle_offsetX ;
		wantedHeight = target.position.y + height_offsetY ; 
		
		currentRotationAngle = transform.eulerAngles.y;
		currentHeight = transform.position.y;
		
		// The lerp factor is damping times frame time: with damping 2 and a 0.02 s frame, the
		// camera covers 4% of the remaining gap. LerpAngle takes the short way across 360.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
				
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		
		currentRotation = Quaternion.Euler (0, currentRotationAngle, 0); 
		
		transform.position = target.position;
		// The rotation holds only yaw, so the camera sits exactly distance away horizontally
		// before its height is replaced.
		transform.position -=  currentRotation * Vector3.forward *distance;
		
		Vector3 staVec = transform.position;
		staVec.y = currentHeight;
		transform.position = staVec;
		// Aiming comes last, so it uses the final position.
		transform.LookAt (target);
	}
	
	public virtual void OnGUI()
	{
	}
	
	public virtual float getX (float valX)
	{
		// This reduces to valX / 800 * Screen.width; for example, 400 on a 1280-wide screen gives
		// 640.
		float tempX = valX / 800 * 100;
		return tempX / 100 * Screen.width;
		
	}
	
	public virtual float getY (float valY)
	{
		float tempY = valY / 480 * 100;
		return  tempY / 100 * Screen.height;
	}
}

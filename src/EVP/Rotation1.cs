/*
 * Draws an on-screen steering wheel and turns mouse, touch or keyboard input into an accumulated
 * angle, total, that drives the VehicleController's steerInput. FixedUpdate reads input each
 * physics step and feeds OnDown, OnDrag and OnUp, which track the pointer's angle around the wheel
 * centre and add its change to total. When input is released, total eases back toward zero. OnGUI
 * clamps total to ±270 and draws the wheel texture rotated by it.
 */
using UnityEngine;

namespace EVP{
public class Rotation1 : MonoBehaviour {

	public Camera hcamera;
	bool flag=false;
	
	bool isMouseUp=false;
	Rect steeringRect, steeringRect2;
	public Texture2D touchRectTexture, texture_steering;
	float stx, sty;
	public int busNum;
	Vector2 p1, p2;
	float angle2,angle1, total, prevtotal;
	bool isClockwise;
	/// <summary>
	/// The wheel's turn in degrees, total, read by SteeringControl.
	/// </summary>
	public float steerValue { get { return total; } }

	bool isPaused;
	void Pause(bool val){
		isPaused = val;
	}


	VehicleController target;
	public GameObject activevehicle;

	int Platform;
	RaycastHit hit,hit2;
	int steeringTouchPoint;

	// Use this for initialization
	void Start () {
		target = activevehicle.GetComponent<VehicleController>();
		sty = Utils.getY(360);
		stx = Utils.getX(30);
		flag = false;
		steeringRect = new Rect(stx, sty, Utils.getX(texture_steering.width / 1.2f), Utils.getX(texture_steering.height / 1.2f));
		steeringRect2 = new Rect(Utils.getX(-50), Utils.getY(200), Utils.getX(400), Utils.getY(400));
		// RuntimePlatform's hash code is its enum value, so 0 and 7 are the macOS and Windows
		// editors, which use keyboard and mouse below; every other platform uses touch.
		Platform = Application.platform.GetHashCode();
	}
	// Update is called once per frame
	void FixedUpdate () {
		// Applied before input is read, so a turn reaches the vehicle one step later; total 270
		// gives about 0.96.
		target.steerInput = total / 280;
		if(!isPaused){
			Ray ray;
			int touchcount = Input.touchCount;
			ray = hcamera.ScreenPointToRay(Input.mousePosition);
			if (Platform == 0 || Platform == 7)
			{
				if (Input.GetAxis("Horizontal") > 0)
				{
					isMouseUp = false;
					total += Input.GetAxis("Horizontal") * 8;
				}
				if (Input.GetAxis("Horizontal") < 0)
				{
					isMouseUp = false;
					total += Input.GetAxis("Horizontal") * 8;
				}
				else if (Input.GetAxis("Horizontal") == 0)
				{
					isMouseUp = true;
				}
				if (Input.GetMouseButtonDown(0))
				{
					OnDown(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
				}
				if (Input.GetMouseButton(0))
				{
					OnDrag(new Vector2(Input.mousePosition.x, Input.mousePosition.y));
				}
				else if (Input.GetMouseButtonUp(0))
				{
					OnUp();
				}
			}
			else {

				if(touchcount==0)
					OnUp();
				for (int i=0;i<Input.touchCount;i++){
					Touch t=Input.GetTouch(i);
					ray=hcamera.ScreenPointToRay(t.position);

					if (t.phase == TouchPhase.Began && isInBounds(t.position))
					{
						OnDown(t.position);
						// Remembers the index of the touch that grabbed the wheel so only that
						// touch's end releases it.
						steeringTouchPoint=i;
					}
					if (t.phase == TouchPhase.Moved && isInBounds(t.position))
					{

						OnDrag(t.position);
					}
					else if(t.phase==TouchPhase.Ended)
					{
						if(i==steeringTouchPoint)
						OnUp();
					}
					else if(t.phase==TouchPhase.Canceled)
					{

						if(i==steeringTouchPoint)
						OnUp();
					}

				}
			}
			// Each step moves total Utils.getX(14) toward zero; crossing zero snaps it to 0 and
			// ends the return.
			if (isMouseUp)
			{
				if (total > 0)
				{
					total -= Utils.getX(14);
					if (total < 0)
					{
						total = 0;
						isMouseUp = false;
					}
					target.steerInput = total / 280;

				}
				else if (total < 0)
				{
					total += Utils.getX(14);
					if (total > 0)
					{
						total = 0;
						isMouseUp = false;
						
					}
					target.steerInput = total / 280;
				}
				
			}
		}
	}

	bool isInBounds(Vector2 position)
	{
		// Touch y counts up from the bottom and GUI Rect y from the top, so y is flipped before
		// testing.
		Vector2 touchPoint=new Vector2(position.x,Screen.height-position.y);
		return steeringRect2.Contains (touchPoint);
	}
	void OnDown(Vector2 touch)
	{
		isMouseUp = false;
		p1 = touch;
		angle1 = GetAngleOfLineBetweenTwoPoints(new Vector2(stx + steeringRect.width / 2, Screen.height - sty - steeringRect.height / 2), p1);
	}
	void OnDrag(Vector2 touch)
	{
		angle2 = GetAngleOfLineBetweenTwoPoints(new Vector2(stx + steeringRect.width / 2, Screen.height - sty - steeringRect.height / 2), touch);
		if (total > 270)
		{
			total = 270;
		}
		if (total < -270)
		{
			total = -270;
		}
		
		// Angles are truncated to whole degrees. Only when both share a sign does total change: 30
		// to 20 adds 10, and -30 to -40 also adds 10, both clockwise on screen; a step crossing 0
		// or 180 degrees adds nothing.
		int x1 = (int)angle1;
		int x2 = (int)angle2;
		if (x1 != x2)
		{
			if (x1 < 0 && x2 < 0)
			{
				total = total + Mathf.Abs(x2) - Mathf.Abs(x1);
			}
			if (x1 > 0 && x2 > 0)
			{
				total = total + Mathf.Abs(x1) - Mathf.Abs(x2);
			}
			
			if (total >= prevtotal)
			{
				isClockwise = true;
			}
			else if (total <= prevtotal)
			{
				isClockwise = false;
			}
			prevtotal = total;
		}

		angle1 = angle2;
		p1 = touch;
		
	}
	void OnUp()
	{
		angle1 = angle2;
		isMouseUp = true;
	}
	
	float GetAngleOfLineBetweenTwoPoints(Vector2 p1, Vector2 p2)
	{
		float xDiff = p2.x - p1.x;
		float yDiff = p2.y - p1.y;
		return Mathf.Atan2(yDiff, xDiff) * (180.0f / Mathf.PI);
	}
	void OnGUI()
	{
		if (transform != null)
		{
			if (total > 270)
			{
				total = 270;
			}
			if (total < -270)
			{
				total = -270;
			}
			GUI.color = new Color32(255, 255, 255, 150);
			GUI.depth = 2;
			GUI.color = new Color32(255, 255, 255, 255);
			// Rotates later GUI drawing by total degrees around the wheel centre, so a positive
			// total turns the texture clockwise.
			GUIUtility.RotateAroundPivot(total, new Vector2(stx + steeringRect.width / 2, sty + steeringRect.height / 2));
			GUI.DrawTexture(steeringRect, texture_steering);
		}
	}	
}
}

/*
 * Runs the level flow of a Unity boat-and-car parking game by switching which cameras, control
 * panels, controllers and scene props are active. EnableControl puts a level into its starting
 * mode, either boat driving or car driving. ChangeControl then moves the level through numbered
 * objectives: each branch turns on the props for the next task, may move the object named "Car" to
 * a spawn transform, and points the guide arrows at the new target. The level number comes from
 * the "LevelNo" PlayerPrefs key, and each level's last objective saves progress and loads the
 * "LevelComplete" scene. Many objects are reached through GameObject.Find by name, which only
 * finds active objects, so those names must exist and be active when these methods run.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Objects assigned in the Inspector are toggled between boat and car modes. Objects found by name
/// are looked up again on every call and are not cached.
/// </summary>
public class ControlSwitch : MonoBehaviour {
	/// <summary>
	/// ChangeControl overwrites this from PlayerPrefs on every call, so an Inspector value never
	/// reaches its switch. EnableControl ignores this field and uses its own parameter.
	/// </summary>
	public int levelNo;
	public GameObject boatCamera;
	public GameObject CarSteer;
	public GameObject CarControles;
	public GameObject carCamera;
	public GameObject boatCanvas;
	public GameObject Sloop;
	/// <summary>
	/// UnloadContainer is switched on in the unload stages of levels 4, 7 and 10. UnloadContainer1
	/// is only used for the second container in level 10.
	/// </summary>
	public GameObject UnloadContainer,UnloadContainer1;
	/// <summary>
	/// Parking targets for the car stages, activated one after another and used as the car arrow's
	/// target.
	/// </summary>
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	/// <summary>
	/// Turned on in the container-loading stages (levels 1, 6, 7, 9) and off again where a later
	/// stage of the level clears them.
	/// </summary>
	public GameObject BoatDetachContainer1;
	public GameObject BoatDetachContainer2;
	public GameObject ThirdPerson;
	/// <summary>
	/// Only SetBoatPosition uses this, to zero the acceleration before moving the boat.
	/// </summary>
	public BoatInpuController boatInputController;
	/// <summary>
	/// Entries 0 to 2 always share the boat target and entry 3 holds the car target, so the array
	/// needs at least four elements.
	/// </summary>
	public  ArrowDirectionScript[] arrowdir;
	public GameObject Camerabutton;
	public GameObject WaterPartical;
	public Text objText;
	/// <summary>
	/// Cars[0] is switched on when a second car is to be parked (levels 5, 8, 9). Cars[1] is
	/// switched on for the third car in level 8.
	/// </summary>
	public GameObject[] Cars;
	/// <summary>
	/// Indices 0, 1, 2 and 4 are read here, so level 10 needs at least five elements. Level 1 uses
	/// index 0, level 3 uses index 2, and level 7 uses 0 and 1.
	/// </summary>
	public GameObject[] colliders;
	void Start()
	{
		
	}

	/// <summary>
	/// Changing the objective text is usually followed by playing the Animation on the object named
	/// "Objective".
	/// </summary>
	void Setobjective(string obj)
	{
		objText.text=obj;
	}
	/// <summary>
	/// Sets the boat input's acceleration to 0, then copies obj's position and rotation onto the
	/// object named ThirdPersonController. obj must be non-null because its transform is read for
	/// the log line first.
	/// </summary>
	public void SetBoatPosition (GameObject obj) {
	
		print("CALLLEDDD"+obj.transform.position);
		boatInputController.setAccerate(0);
		// Each of these Find calls searches the scene separately, and both must find the same
		// active object.
		GameObject.Find("ThirdPersonController").transform.position=obj.transform.position;
		GameObject.Find("ThirdPersonController").transform.rotation=obj.transform.rotation;
	}
	/// <summary>
	/// All three boat arrows get the same target, which is null if the Find in the caller failed.
	/// The car arrow at index 3 keeps whatever target it had.
	/// </summary>
	void SetBoatArrowTarget(GameObject target)
	{
		print (target.name+"-----");
		arrowdir [0].Target = target;
		arrowdir [1].Target = target;
		arrowdir [2].Target = target;
	}
	/// <summary>
	/// Only index 3 changes, so the boat arrows keep pointing at their last target while the car is
	/// driven.
	/// </summary>
	void SetCarArrowTarget(GameObject target)
	{
		arrowdir [3].Target = target;
	}
	/// <summary>
	/// Uses its levelno argument rather than the field or PlayerPrefs. Levels 1, 2, 3, 4, 6, 9 and
	/// 10 start in boat mode, levels 5, 7 and 8 start in car mode, and any other value matches no
	/// branch and changes nothing.
	/// </summary>
	public void EnableControl(int levelno)
	{
		if(levelno==1)
		{
			Setobjective ("Park the Boat to the destination");
			// Boat start: the boat camera, the boat UI and the camera button come on, and the
			// BoatController component on ThirdPersonController is enabled.
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			SetBoatArrowTarget (GameObject.Find ("Destination"));
			// Throws if ThirdPersonController is inactive or missing, because Find returns null
			// and GetComponent is then called on null.
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
		}
		else if(levelno==2)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}
		else if(levelno==3)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}
		else if(levelno==4)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}
		else if(levelno==5)
		{
			// Car start: the car camera, steering, controls, Sloop and point1 come on, while the
			// camera button and water particles go off.
			Setobjective ("Park the Car into the Boat");
			carCamera.SetActive (true);
			CarSteer.SetActive (true);
			CarControles.SetActive (true);
			Sloop.SetActive (true);
			point1.SetActive (true);
			Camerabutton.SetActive (false);
			WaterPartical.SetActive (false);
			// The car spawn is the first child of "level5", so the child order under each level
			// object matters: index 0 is always the car start in levels 5, 7 and 8.
			GameObject.Find ("Car").transform.position = GameObject.Find ("level5").transform.GetChild (0).transform.position;
			GameObject.Find ("Car").transform.rotation = GameObject.Find ("level5").transform.GetChild (0).transform.rotation;
			SetCarArrowTarget (point1);
			// The third-person CharacterController is off while the car is driven. Later boat
			// stages in levels 6, 7 and 8 switch it back on.
			ThirdPerson.GetComponent<CharacterController>().enabled=false;
		}
		else if(levelno==6)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}
		else if(levelno==7)
		{
			Setobjective ("Park the Car into the Boat");
			carCamera.SetActive (true);
			CarSteer.SetActive (true);
			CarControles.SetActive (true);
			Sloop.SetActive (true);
			point1.SetActive (true);
			Camerabutton.SetActive (false);
			WaterPartical.SetActive (false);
			GameObject.Find ("Car").transform.position = GameObject.Find ("level7").transform.GetChild (0).transform.position;
			GameObject.Find ("Car").transform.rotation = GameObject.Find ("level7").transform.GetChild (0).transform.rotation;
			SetCarArrowTarget (point1);
			ThirdPerson.GetComponent<CharacterController>().enabled=false;
		}
		else if(levelno==8)
		{
			Setobjective ("Park the Car into the Boat");
			carCamera.SetActive (true);
			CarSteer.SetActive (true);
			CarControles.SetActive (true);
			Sloop.SetActive (true);
			point1.SetActive (true);
			Camerabutton.SetActive (false);
			WaterPartical.SetActive (false);
			GameObject.Find ("Car").transform.position = GameObject.Find ("level8").transform.GetChild (0).transform.position;
			GameObject.Find ("Car").transform.rotation = GameObject.Find ("level8").transform.GetChild (0).transform.rotation;
			SetCarArrowTarget (point1);
			ThirdPerson.GetComponent<CharacterController>().enabled=false;
		}
		else if(levelno==9)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}
		else if(levelno==10)
		{
			Setobjective ("Park the Boat to the destination");
			boatCamera.SetActive (true);
			boatCanvas.SetActive (true);
			Camerabutton.SetActive (true);
			GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
			SetBoatArrowTarget (GameObject.Find ("Destination"));
		}

	}

	/// <summary>
	/// objectiveNo is the 1-based step reached in the current level, and the level comes from
	/// PlayerPrefs. The finishing step is 2 for levels 1 to 5, 4 for levels 6 and 7, 4 or more for
	/// level 8, and 5 for levels 9 and 10. Any other objective number matches no branch and does
	/// nothing.
	/// </summary>
	public void ChangeControl(int objectiveNo)
	{
		// GetInt returns 0 when the key is missing, and the next step maps 0 to 1, so a missing
		// key plays as level 1.
		levelNo=PlayerPrefs.GetInt("LevelNo");
		if(levelNo==0)
		{
			levelNo++;
		}
		// A stored level outside 1 to 10 matches no case, so the call has no effect.
		switch(levelNo)
		{
		case 1:
		{
			if(objectiveNo==1)
			{
					// Level 1, step 1: boat mode ends and container loading begins. Children 1 to
					// 3 of "level1" are switched on by index, so their order in the hierarchy is
					// part of the setup.
					colliders[0].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Load Container on the Boat");
					// Restarts the animation on the object named "Objective" so the new objective
					// text is shown.
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				boatCamera.SetActive (false);
				boatCanvas.SetActive (false);
				Camerabutton.SetActive (false);
				BoatDetachContainer1.SetActive (true);
				WaterPartical.SetActive (false);
				GameObject.Find("level1").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("level1").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("level1").transform.GetChild(3).gameObject.SetActive(true);
			}
			else if(objectiveNo==2)
			{
				BoatDetachContainer1.SetActive (false);
				// Completion block, repeated in every level: "rate" goes up by one on every
				// finish, replays included. UnlockLevel only advances when it is below 10 and
				// equals the raw stored LevelNo. For example, finishing level 4 with UnlockLevel 4
				// sets it to 5, finishing level 2 leaves 4 unchanged, and nothing changes at 10.
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				// This reads the raw stored value, not the adjusted levelNo. With both keys
				// missing, current and unlocked are both 0, so UnlockLevel becomes 1.
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);

				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
						print ("after" + PlayerPrefs.GetInt ("UnlockLevel"));
					}
				}
				// Writes the PlayerPrefs changes to disk before the scene is replaced.
				PlayerPrefs.Save ();	
				// Switches to the scene named "LevelComplete", which has to be in the build's
				// scene list.
				Application.LoadLevel("LevelComplete");

			}
		break;
		}
		case 2:
		{
			if(objectiveNo==1)
			{
					// Level 2, step 1: the boat stage ends and the car is placed at the first
					// child of "level2", with its arrow aimed at point1.
					colliders[0].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Park the Car into the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				Sloop.SetActive (true);
				boatCamera.SetActive (false);
				boatCanvas.SetActive (false);
				Camerabutton.SetActive (false);
				WaterPartical.SetActive (false);
				GameObject.Find ("Car").transform.position = GameObject.Find ("level2").transform.GetChild (0).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level2").transform.GetChild (0).transform.rotation;
				carCamera.SetActive (true);
				CarSteer.SetActive (true);
				CarControles.SetActive (true);
				point1.SetActive (true);
				SetCarArrowTarget (point1);
				ThirdPerson.GetComponent<CharacterController>().enabled=false;
			}
			else if(objectiveNo==2)
			{
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}
		case 3:
		{
			if(objectiveNo==1)
			{
					// Level 3, step 1: the car spawns at the object named "CarPosition", and its
					// target is the first child of "level3".
					colliders[2].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Park the Car to the destination");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				Sloop.SetActive (true);
				Camerabutton.SetActive (false);
				WaterPartical.SetActive (false);
				GameObject.Find ("Car").transform.position = GameObject.Find ("CarPosition").transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("CarPosition").transform.rotation;
				// Activated before it is given to the car arrow in the last line of this branch.
				// GetChild reaches children whether or not they are active.
				GameObject.Find ("level3").transform.GetChild (0).gameObject.SetActive (true);
				boatCamera.SetActive (false);
				carCamera.SetActive (true);
				CarSteer.SetActive (true);
				CarControles.SetActive (true);
				boatCanvas.SetActive (false);
				ThirdPerson.GetComponent<CharacterController>().enabled=false;
					SetCarArrowTarget (GameObject.Find ("level3").transform.GetChild (0).gameObject);
			}

			else if(objectiveNo==2)
			{
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}
		case 4:
		{
			if(objectiveNo==1)
			{
					// Level 4, step 1: boat mode ends and the unload props (children 0 to 2 of
					// "level4") plus UnloadContainer come on.
					colliders[2].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Unload Container from the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				Camerabutton.SetActive (false);
				boatCamera.SetActive (false);
				boatCanvas.SetActive (false);
				WaterPartical.SetActive (false);
				GameObject.Find("level4").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find("level4").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("level4").transform.GetChild(2).gameObject.SetActive(true);

				UnloadContainer.SetActive(true);
			}
			else if(objectiveNo==2)
			{
				// Child 2, switched on at step 1, is switched off again before the scene changes.
				GameObject.Find("level4").transform.GetChild(2).gameObject.SetActive(false);
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}
		case 5:
		{
			if(objectiveNo==1)
			{
					// Level 5, step 1: the same Car object goes back to the level5 spawn used by
					// EnableControl, point2 replaces point1 as the target, and Cars[0] is switched
					// on.
					Setobjective("Park the 2nd Car into the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				point1.SetActive (false);
				Camerabutton.SetActive (false);
				WaterPartical.SetActive (false);
				GameObject.Find ("Car").transform.position = GameObject.Find ("level5").transform.GetChild (0).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level5").transform.GetChild (0).transform.rotation;
				SetCarArrowTarget (point2);
				point2.SetActive (true);
				ThirdPerson.GetComponent<CharacterController>().enabled=false;
				Cars [0].SetActive (true);
			}
			else if(objectiveNo==2)
				{
					PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
					int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
					int current = PlayerPrefs.GetInt ("LevelNo");
					print ("complete" + unlocked);
					if (unlocked < 10)
					{
						if (current == unlocked)
						{
							PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
						}
					}
					PlayerPrefs.Save ();	
					Application.LoadLevel("LevelComplete");
				}

		break;
		}

		case 6:
		// This print sits between the case label and its block, so it runs on every call in level
		// 6, whatever the objective number.
		print("^^^^^^^^^^");
		{
			// Level 6 order: step 1 loads the first container, step 2 the second, step 3 returns
			// to boat mode towards "Destination2", and step 4 completes the level.
			if(objectiveNo==1)
			{
					colliders[0].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Load container on the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				boatCamera.SetActive (false);
				boatCanvas.SetActive (false);
				Camerabutton.SetActive (false);
				BoatDetachContainer1.SetActive (true);
				WaterPartical.SetActive (false);
				GameObject.Find("level6").transform.GetChild(0).gameObject.SetActive(true);
				GameObject.Find("level6").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("level6").transform.GetChild(2).gameObject.SetActive(true);

			}
			else if(objectiveNo==2)
			{
					// Step 2 adds BoatDetachContainer2 and child 3 of "level6" on top of what step
					// 1 switched on.
					Setobjective("Load 2nd container on the Boat");
					print("^^^^^^^^^^2");
					BoatDetachContainer2.SetActive (true);
					GameObject.Find("level6").transform.GetChild(3).gameObject.SetActive(true);
				
			}
			else if(objectiveNo==3)
			{
				Setobjective ("Park the Boat to the destination");
				GameObject.Find("Objective").GetComponent<Animation>().Play();
				boatCamera.SetActive (true);
				boatCanvas.SetActive (true);
				Camerabutton.SetActive (true);
				WaterPartical.SetActive (true);
				// Boat stage again: the CharacterController and BoatController come back on,
				// children 0 and 1 are switched off and child 5 is switched on.
				ThirdPerson.GetComponent<CharacterController>().enabled=true;
				GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
					GameObject.Find("level6").transform.GetChild(5).gameObject.SetActive(true);
					GameObject.Find("level6").transform.GetChild(0).gameObject.SetActive(false);
					GameObject.Find("level6").transform.GetChild(1).gameObject.SetActive(false);
				SetBoatArrowTarget (GameObject.Find ("Destination2"));
			}
			else if(objectiveNo==4)
			{
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}

		case 7:
		{
			// Level 7 starts in car mode (see EnableControl). Step 1 ends the car stage and begins
			// container loading, step 2 drives the boat, step 3 unloads, and step 4 completes the
			// level.
			if(objectiveNo==1)
			{
					Setobjective("Load container on the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				point1.SetActive (false);
				Sloop.SetActive (false);
				Camerabutton.SetActive (false);
				WaterPartical.SetActive (false);
				ThirdPerson.GetComponent<CharacterController>().enabled=false;
				GameObject.Find("level7").transform.GetChild(1).gameObject.SetActive(true);
				GameObject.Find("level7").transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("level7").transform.GetChild(3).gameObject.SetActive(true);
				// The car is moved back to its level7 spawn, the first child, and its controls and
				// camera are turned off.
				GameObject.Find ("Car").transform.position = GameObject.Find ("level7").transform.GetChild (0).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level7").transform.GetChild (0).transform.rotation;
				CarControles.SetActive (false);
				CarSteer.SetActive (false);
				carCamera.SetActive (false);
				BoatDetachContainer1.SetActive (true);
			}
			else if(objectiveNo==2)
			{
					// Step 2 clears the loading props (children 1 to 3), turns the boat controls
					// and particles back on, and aims the boat arrows at "Destination".
					Setobjective ("Park the Boat to the destination");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
					GameObject.Find("level7").transform.GetChild(1).gameObject.SetActive(false);
					GameObject.Find("level7").transform.GetChild(2).gameObject.SetActive(false);
					GameObject.Find("level7").transform.GetChild(3).gameObject.SetActive(false);
					boatCamera.SetActive (true);
					boatCanvas.SetActive (true);
					Camerabutton.SetActive (true);
					WaterPartical.SetActive (true);
					GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
					BoatDetachContainer1.SetActive (false);
					ThirdPerson.GetComponent<CharacterController>().enabled=true;
					GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
					GameObject.Find("level7").transform.GetChild(4).gameObject.SetActive(true);
					SetBoatArrowTarget (GameObject.Find ("Destination"));
					// Puts the Car back on its level7 spawn again after the boat stage has begun.
					GameObject.Find ("Car").transform.position = GameObject.Find ("level7").transform.GetChild (0).transform.position;
					GameObject.Find ("Car").transform.rotation = GameObject.Find ("level7").transform.GetChild (0).transform.rotation;
			}
			else if(objectiveNo==3)
			{
					// Step 3 turns off two colliders, colliders[0] and colliders[1], and switches
					// on the unload props, children 5 to 7.
					colliders[0].GetComponent<BoxCollider>().enabled=false;
					colliders[1].GetComponent<BoxCollider>().enabled=false;
					Setobjective("Unload container from the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
					GameObject.Find("level7").transform.GetChild(5).gameObject.SetActive(true);
					GameObject.Find("level7").transform.GetChild(6).gameObject.SetActive(true);
					GameObject.Find("level7").transform.GetChild(7).gameObject.SetActive(true);
				boatCamera.SetActive (false);
				boatCanvas.SetActive (false);
				Camerabutton.SetActive (false);
				UnloadContainer.SetActive (true);
				WaterPartical.SetActive (false);
			}
			else if(objectiveNo==4)
			{
				// Child 7, switched on at step 3, is switched off again before completion.
				GameObject.Find("level7").transform.GetChild(7).gameObject.SetActive(false);
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}
		case 8:
		{
			// Level 8 parks three cars, one per step, using spawn children 1 and 2 of "level8" and
			// targets point2 and point3. Step 3 switches to boat mode.
			if(objectiveNo==1)
			{
					Setobjective ("Park the 2nd Car into the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				point1.SetActive (false);
				SetCarArrowTarget (point2);
				Camerabutton.SetActive (false);
				WaterPartical.SetActive (false);
				GameObject.Find ("Car").transform.position = GameObject.Find ("level8").transform.GetChild (1).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level8").transform.GetChild (1).transform.rotation;
				point2.SetActive (true);
				// Cars[0] comes on with the second car, and Cars[1] follows at step 2.
				Cars [0].SetActive (true);

			}
			else if(objectiveNo==2)
			{
				Setobjective("Park the 3rd Car into the Boat");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
				SetCarArrowTarget (point3);
				Camerabutton.SetActive (false);
				GameObject.Find ("Car").transform.position = GameObject.Find ("level8").transform.GetChild (2).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level8").transform.GetChild (2).transform.rotation;
				point2.SetActive (false);
				point3.SetActive(true);
				Cars [1].SetActive (true);
			}
			else if(objectiveNo==3)
			{
				// Step 3 swaps every car control for boat control, turns off Sloop, and switches
				// on child 3 of "level8".
				Setobjective ("Park the Boat to the destination");
					GameObject.Find("Objective").GetComponent<Animation>().Play();
					boatCamera.SetActive (true);
					carCamera.SetActive (false);
					boatCanvas.SetActive (true);
					Camerabutton.SetActive (true);
					CarControles.SetActive (false);
					CarSteer.SetActive (false);
					Sloop.SetActive (false);
					WaterPartical.SetActive (true);
					ThirdPerson.GetComponent<CharacterController>().enabled=true;
					GameObject.Find ("ThirdPersonController").GetComponent<BoatController> ().enabled = true;
					GameObject.Find("level8").transform.GetChild(3).gameObject.SetActive(true);
					SetBoatArrowTarget (GameObject.Find ("Destination"));
				// The Car stays at the third-car spawn, child 2, while the boat is driven.
				GameObject.Find ("Car").transform.position = GameObject.Find ("level8").transform.GetChild (2).transform.position;
				GameObject.Find ("Car").transform.rotation = GameObject.Find ("level8").transform.GetChild (2).transform.rotation;
			}
			else if(objectiveNo>=4)
			{
				PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
				int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
				int current = PlayerPrefs.GetInt ("LevelNo");
				print ("complete" + unlocked);
				if (unlocked < 10)
				{
					if (current == unlocked)
					{
						PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
					}
				}
				PlayerPrefs.Save ();	
				Application.LoadLevel("LevelComplete");
			}
		break;
		}

		case 9:
			{
				// Level 9 order: step 1 loads a container, step 2 loads a second one, steps 3 and
				// 4 park two cars, and step 5 completes the level.
				if (objectiveNo == 1)
				{
					colliders [0].GetComponent<BoxCollider> ().enabled = false;
					Setobjective ("Load container on the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					Camerabutton.SetActive (false);
					boatCanvas.SetActive (false);
					boatCamera.SetActive (false);
					WaterPartical.SetActive (false);
					GameObject.Find ("level9").transform.GetChild (0).gameObject.SetActive (true);
					GameObject.Find ("level9").transform.GetChild (1).gameObject.SetActive (true);
					GameObject.Find ("level9").transform.GetChild (2).gameObject.SetActive (true);
					BoatDetachContainer1.SetActive (true);

				}
				else if (objectiveNo == 2)
				{
					Setobjective ("Load 2nd container on the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					Camerabutton.SetActive (false);
					// Step 2 replaces child 2 with child 3 of "level9" and adds
					// BoatDetachContainer2.
					GameObject.Find ("level9").transform.GetChild (2).gameObject.SetActive (false);
					GameObject.Find ("level9").transform.GetChild (3).gameObject.SetActive (true);
					BoatDetachContainer2.SetActive (true);
				}
				else if (objectiveNo == 3)
				{
					// Step 3 switches to car mode, removes the container props from steps 1 and 2
					// (children 0, 1, 3 and both detach containers), and spawns the Car at child
					// 4.
					Setobjective ("Park the Car into the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					Sloop.SetActive (true);
					point1.SetActive (true);
					SetCarArrowTarget (point1);
					Camerabutton.SetActive (false);
					carCamera.SetActive (true);
					CarControles.SetActive (true);
					CarSteer.SetActive (true);
					ThirdPerson.GetComponent<CharacterController>().enabled=false;
					GameObject.Find ("level9").transform.GetChild (3).gameObject.SetActive (false);
					GameObject.Find ("level9").transform.GetChild (0).gameObject.SetActive (false);
					GameObject.Find ("level9").transform.GetChild (1).gameObject.SetActive (false);
					GameObject.Find ("Car").transform.position = GameObject.Find ("level9").transform.GetChild (4).transform.position;
					GameObject.Find ("Car").transform.rotation = GameObject.Find ("level9").transform.GetChild (4).transform.rotation;
					BoatDetachContainer1.SetActive (false);
					BoatDetachContainer2.SetActive (false);
				}
				else if (objectiveNo == 4)
				{
					// Step 4 moves the Car to child 5 for the second car and switches on Cars[0].
					Setobjective ("Park the 2nd Car into the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					point1.SetActive (false);
					point2.SetActive (true);
					SetCarArrowTarget (point2);
					GameObject.Find ("Car").transform.position = GameObject.Find ("level9").transform.GetChild (5).transform.position;
					GameObject.Find ("Car").transform.rotation = GameObject.Find ("level9").transform.GetChild (5).transform.rotation;
					Cars [0].SetActive (true);

				}
			else if (objectiveNo == 5)
				{
					PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
					int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
					int current = PlayerPrefs.GetInt ("LevelNo");
					print ("complete" + unlocked);
					if (unlocked < 10)
					{
						if (current == unlocked)
						{
							PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
						}
					}
					PlayerPrefs.Save ();	
					Application.LoadLevel("LevelComplete");
				}

			break;
			}

		case 10:
			{
				// Level 10 order: steps 1 and 2 unload two containers, steps 3 and 4 park two cars
				// at children 4 and 5, and step 5 completes the level. This level is the only one
				// that uses colliders[4].
				if (objectiveNo == 1)
				{
					colliders [4].GetComponent<BoxCollider> ().enabled = false;
					Setobjective ("Unload container from the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					UnloadContainer.SetActive (true);
					Camerabutton.SetActive (false);
					boatCamera.SetActive (false);
					boatCanvas.SetActive (false);
					WaterPartical.SetActive (false);
					GameObject.Find ("level10").transform.GetChild (0).gameObject.SetActive (true);
					GameObject.Find ("level10").transform.GetChild (1).gameObject.SetActive (true);
					GameObject.Find ("level10").transform.GetChild (2).gameObject.SetActive (true);

				}
				else if (objectiveNo == 2)
				{
					Setobjective ("Unload 2nd container from the Boat");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					// Hands the unload role from UnloadContainer to UnloadContainer1.
					UnloadContainer.SetActive (false);
					UnloadContainer1.SetActive (true);
					Camerabutton.SetActive (false);
					GameObject.Find ("level10").transform.GetChild (3).gameObject.SetActive (true);
				}
				else if (objectiveNo == 3)
				{
					// Both car steps spawn the Car at "CarPosition", and only the arrow target and
					// the activated child change between them.
					Setobjective ("Park the Car to the destination");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					Sloop.SetActive (true);
					Camerabutton.SetActive (false);
					UnloadContainer1.SetActive (false);
					carCamera.SetActive (true);
					CarSteer.SetActive (true);
					CarControles.SetActive (true);
					ThirdPerson.GetComponent<CharacterController>().enabled=false;
					// The car arrow is aimed at child 4 before it is activated, and then the
					// unload props (children 0 and 1) are switched off.
					SetCarArrowTarget (GameObject.Find ("level10").transform.GetChild (4).gameObject);
					GameObject.Find ("level10").transform.GetChild (4).gameObject.SetActive (true);
					GameObject.Find ("level10").transform.GetChild (0).gameObject.SetActive (false);
					GameObject.Find ("level10").transform.GetChild (1).gameObject.SetActive (false);
					GameObject.Find ("Car").transform.position = GameObject.Find ("CarPosition").transform.position;
					GameObject.Find ("Car").transform.rotation = GameObject.Find ("CarPosition").transform.rotation;

				}
				else if (objectiveNo == 4)
				{
					Setobjective ("Park the 2nd Car to the destination");
					GameObject.Find ("Objective").GetComponent<Animation> ().Play ();
					Camerabutton.SetActive (false);
					ThirdPerson.GetComponent<CharacterController>().enabled=false;
					SetCarArrowTarget (GameObject.Find ("level10").transform.GetChild (5).gameObject);
					GameObject.Find ("level10").transform.GetChild (5).gameObject.SetActive (true);
					// Returning to "CarPosition" makes the second car start where the first one
					// did.
					GameObject.Find ("Car").transform.position = GameObject.Find ("CarPosition").transform.position;
					GameObject.Find ("Car").transform.rotation = GameObject.Find ("CarPosition").transform.rotation;


				}
				else if (objectiveNo == 5)
				{
					PlayerPrefs.SetInt ("rate", PlayerPrefs.GetInt ("rate") + 1);
					int unlocked = PlayerPrefs.GetInt ("UnlockLevel");
					int current = PlayerPrefs.GetInt ("LevelNo");
					print ("complete" + unlocked);
					if (unlocked < 10)
					{
						if (current == unlocked)
						{
							PlayerPrefs.SetInt ("UnlockLevel", unlocked + 1);
						}
					}
					PlayerPrefs.Save ();	
					Application.LoadLevel("LevelComplete");
				}

				break;
			}

		}
	}

		




}

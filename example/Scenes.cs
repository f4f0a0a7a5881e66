// The five scenes that the scripts load by name, built with just the objects, names, tags,
// children, components and wiring that the scripts find or bind. Art is blank placeholders.
using EVP;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Each object joins the scene through the GameObject constructor. Setting active changes only
	/// activeSelf, so a child of an inactive parent is still inactive in the hierarchy.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, float x = 0, float z = 0)
	{
		var go = new GameObject(name) { activeSelf = active };
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.SetParent(parent.transform);
		// SetParent keeps the world position, so the offset is set afterwards to place the object
		// relative to its parent; y is always 0.
		go.transform.localPosition = new Vector3(x, 0, z); // under its parent, if any
		return go;
	}

	static GameObject MainCamera()
	{
		// A camera is built for every scene and tagged so Camera.main finds it, 10 units behind
		// the origin.
		var cam = Obj("Main Camera", tag: "MainCamera", z: -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		return cam;
	}

	public static void Build(string scene)
	{
		var cam = MainCamera();
		// An unknown scene name leaves only the camera.
		switch (scene)
		{
			case "MainMenu":
				var menu = Obj("MainMenuController").AddComponent<MainMenuController>();
				menu.exitmenu = Obj("ExitMenu", active: false);
				menu.removeAdBtn = Obj("RemoveAdButton");
				break;
			case "LevelSelection":
				LevelSelection();
				break;
			case "LevelComplete":
			// Complete and Fail share one layout; only the name of the panel shown differs.
			case "LevelFail":
				var level = Obj("LevelController").AddComponent<LevelController>();
				level.loading = Obj("Loading", active: false);
				level.rate = Obj("RatePanel", active: false);
				level.complete = Obj(scene == "LevelFail" ? "FailPanel" : "CompletePanel");
				level.removeAdBtn = Obj("RemoveAdButton");
				break;
			case "GamePlay":
				GamePlay(cam);
				break;
		}
	}

	static void LevelSelection()
	{
		var select = Obj("SelectLevel").AddComponent<SelectLevel>();
		var scroller = Obj("ScrollerLevelhandler").AddComponent<ScrollerLevelhandler>();
		var content = Obj("Levels");
		// The four arrays share index i for level i + 1: i = 0 gives button Level1, its hidden
		// child Lock1, and sprites level1 and level1-selected.
		select.LevelNoImages = new GameObject[10];
		scroller.levels = new Button[10];
		scroller.sprites = new Sprite[10];
		scroller.sprites2 = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			var button = Obj("Level" + (i + 1), content);
			button.AddComponent<Image>();
			scroller.levels[i] = button.AddComponent<Button>();
			Obj("Lock" + (i + 1), button, active: false).AddComponent<Image>();
			select.LevelNoImages[i] = button;
			scroller.sprites[i] = new Sprite { name = "level" + (i + 1) };
			scroller.sprites2[i] = new Sprite { name = "level" + (i + 1) + "-selected" };
		}
		select.lockDialouge = Obj("LockDialog", active: false);
		select.loading = Obj("Loading", active: false);
		select.audio = new AudioClip { name = "click" };
		scroller.levelsScript = select;
	}

	static void GamePlay(GameObject cam)
	{
		var game = Obj("GameController").AddComponent<GameController>();
		var control = Obj("ControlSwitch").AddComponent<ControlSwitch>();
		game.controlswitch = control;
		game.audio = new AudioClip { name = "click" };

		var boat = Obj("ThirdPersonController", tag: "boat");
		boat.AddComponent<CharacterController>();
		// BoatController starts disabled, so Wake Awakes it but gives it no Start or frame
		// messages until a script enables it.
		boat.AddComponent<BoatController>().enabled = false;
		boat.AddComponent<ThirdPersonController>();
		var boatInput = boat.AddComponent<BoatInpuController>();
		var boatArrows = boat.AddComponent<SetBoatArrowTarget>();
		boatArrows.arrowdir1 = Arrow("BoatArrow1");
		boatArrows.arrowdir2 = Arrow("BoatArrow2");
		cam.AddComponent<SmoothFollowOld>().SetTarget(boat.transform);
		// GameController and ControlSwitch get the same boat object.
		game.Boat = control.ThirdPerson = boat;
		control.boatInputController = boatInput;

		var road = Obj("Road").AddComponent<BoxCollider>();
		Obj("Sea", tag: "water").AddComponent<BoxCollider>();
		var car = Obj("Car", tag: "Car", x: -50);
		car.AddComponent<VehicleController>();
		car.AddComponent<BoxCollider>();
		var wheels = car.AddComponent<WheelContactMonitor>();
		car.AddComponent<checkwatercollision>();
		// Each wheel is a child of the car and rests on the Road's collider, so the car starts
		// grounded until the ground command changes it.
		wheels.WheelFrontLeft = Wheel("WheelFrontLeft", car, road);
		wheels.WheelFrontRight = Wheel("WheelFrontRight", car, road);
		wheels.WheelBackLeft = Wheel("WheelBackLeft", car, road);
		wheels.WheelBackRight = Wheel("WheelBackRight", car, road);
		Obj("CarPosition", x: -40, z: 10);

		// Ten inactive level roots stand at x 100 to 1000, each with eight inactive parking spots
		// at local x 0 to 70 and z 20. For example, level3-2 sits at world (320, 0, 20) because
		// its parent is unrotated at x 300.
		game.StartingPosition = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			var level = game.StartingPosition[i] = Obj("level" + (i + 1), active: false, x: 100 * (i + 1));
			for (int j = 0; j < 8; j++)
				Spot(Obj("level" + (i + 1) + "-" + j, level, active: false, x: 10 * j, z: 20), control);
		}
		// The two destinations use their mooring as positionObj, while every other spot points at
		// itself.
		Spot(Obj("Destination", z: 200), control, Obj("Mooring1", x: 5, z: 205));
		Spot(Obj("Destination2", z: 400), control, Obj("Mooring2", x: 5, z: 405));
		control.BoatDetachContainer1 = Spot(Obj("BoatDetachContainer1", active: false, z: 210), control);
		control.BoatDetachContainer2 = Spot(Obj("BoatDetachContainer2", active: false, z: 212), control);
		control.UnloadContainer = Spot(Obj("UnloadContainer", active: false, x: 30, z: 200), control);
		control.UnloadContainer1 = Spot(Obj("UnloadContainer1", active: false, x: 32, z: 200), control);
		control.point1 = Point("point1", control);
		control.point2 = Point("point2", control);
		control.point3 = Point("point3", control);

		// The crane chain runs Crane, CraneTop, CranePole, Hook, Magnet. With the hook 500 ahead
		// of the pole, the magnet starts at world (20, 0, 700).
		var crane = Obj("Crane", x: 20, z: 200);
		var top = Obj("CraneTop", crane);
		var pole = Obj("CranePole", top);
		var hook = Obj("Hook", pole, z: 500);
		var poleRotation = crane.AddComponent<CranePoleRotation>();
		poleRotation.Pol = pole;
		poleRotation.Top = top;
		crane.AddComponent<CraneHokTransform>().Hok = hook;
		var magnet = Obj("Magnet", hook);
		magnet.AddComponent<BoxCollider>();
		var attach = magnet.AddComponent<AttacheContaner>();
		attach.magnet = magnet;
		attach.objectToEnableOnAttach = Obj("ReleaseButton", active: false);
		// The container shares the Car tag with the vehicle and is the only object here with a
		// Rigidbody.
		var container = Obj("contriner-joint", tag: "Car", x: 20, z: 190);
		container.AddComponent<Rigidbody>();
		container.AddComponent<BoxCollider>();
		Obj("ContainerBody", container);
		Obj("ContainerHookRing", container);

		var objective = Obj("Objective");
		objective.AddComponent<Animation>();
		objective.AddComponent<Image>();
		control.objText = Obj("ObjectiveText", objective).AddComponent<Text>();
		game.objectiveDai = objective;
		// The gameplay sound is marked as already playing.
		Obj("GPSound").AddComponent<AudioSource>().isPlaying = true;
		var timer = Obj("Timer").AddComponent<TimeCounter>();
		timer.time = 300;
		// The timer's text sits on the timer's own object, and the count starts from 300.
		timer.TimerMinutesText = timer.gameObject.AddComponent<Text>();

		// The throttle and the boat steering wheel are children of the inactive BoatCanvas, so
		// they stay inactive until the canvas is shown.
		var water = control.WaterPartical = Obj("WaterPartical", active: false);
		var canvas = control.boatCanvas = Obj("BoatCanvas", active: false);
		var throttle = game.boatControle = Obj("Throttle", canvas);
		throttle.AddComponent<Slider>();
		var slider = throttle.AddComponent<SliderHandler>();
		slider.boatInputController = boatInput;
		slider.BoatWater = water;
		var boatSteer = game.BoatSteer = Obj("BoatSteer", canvas);
		var steering = boatSteer.AddComponent<SteeringControl>();
		steering.boatInput = boatInput;
		// Both steering wheels drive the car; the CarSteer one is not kept in any field.
		steering.steering = SteeringWheel(boatSteer, cam, car);
		var carSteer = game.CarSteer = control.CarSteer = Obj("CarSteer", active: false);
		SteeringWheel(carSteer, cam, car);
		// The same object is bound in both GameController and ControlSwitch.
		var carControls = game.CarControle = control.CarControles = Obj("CarControles", active: false);
		carControls.AddComponent<RaceBrakeController>().Car = car;

		game.PauseDialog = Obj("PauseDialog", active: false);
		control.boatCamera = Obj("BoatCamera", active: false);
		control.carCamera = Obj("CarCamera", active: false);
		control.Camerabutton = Obj("CameraButton", active: false);
		control.Sloop = Obj("Sloop", active: false);
		control.arrowdir = new[] { Arrow("Arrow0"), Arrow("Arrow1"), Arrow("Arrow2"), Arrow("Arrow3") };
		control.Cars = new[] { Obj("ParkedCar1", active: false), Obj("ParkedCar2", active: false) };
		// Five active box colliders, Collider0 to Collider4, all at the origin.
		control.colliders = new GameObject[5];
		for (int i = 0; i < 5; i++)
			(control.colliders[i] = Obj("Collider" + i)).AddComponent<BoxCollider>();
		Obj("Propeller").AddComponent<RotationHelper>();
		var mes = Obj("mes");
		mes.AddComponent<BoxCollider>();
		mes.AddComponent<mes>();
		var test = Obj("test");
		test.AddComponent<BoxCollider>();
		test.AddComponent<test>();
	}

	/// <summary>
	/// An arrow is an active object at the origin with no Target until a script sets one.
	/// </summary>
	static ArrowDirectionScript Arrow(string name) => Obj(name).AddComponent<ArrowDirectionScript>();

	static WheelCollider Wheel(string name, GameObject car, Collider ground)
	{
		var wheel = Obj(name, car).AddComponent<WheelCollider>();
		wheel.ground = ground;
		return wheel;
	}

	/// <summary>The on-screen steering wheel, steering the car.</summary>
	static Rotation1 SteeringWheel(GameObject go, GameObject cam, GameObject car)
	{
		var wheel = go.AddComponent<Rotation1>();
		wheel.hcamera = cam.GetComponent<Camera>();
		wheel.activevehicle = car;
		// Both texture fields get the same 240 by 240 texture, and the camera is the scene's main
		// camera.
		wheel.texture_steering = wheel.touchRectTexture = new Texture2D(240, 240);
		return wheel;
	}

	static GameObject Spot(GameObject go, ControlSwitch control, GameObject mooring = null)
	{
		// Each spot names itself as its Destination and gets a MeshCollider. The object is
		// returned so callers may keep it or ignore it.
		var spot = go.AddComponent<ParkingScript>();
		spot.Destination = go;
		spot.controlswitch = control;
		spot.positionObj = mooring ?? go;
		go.AddComponent<MeshCollider>();
		return go;
	}

	static GameObject Point(string name, ControlSwitch control)
	{
		// All three points share the position (10, 0, 205) and start inactive.
		var go = Obj(name, active: false, x: 10, z: 205);
		go.AddComponent<CarParkingInBoat>().controlswitch = control;
		go.AddComponent<MeshCollider>();
		return go;
	}
}

/*
 * Builds each scene of the game in code: Register lists the builders in build order, and Host.Load
 * later runs one while its building flag is set. While that flag is set, AddComponent calls no
 * Awake or OnEnable; once the builder returns, Host wakes the new root objects that are active.
 * The small factory helpers return the object they make, so calls chain and a child can be made
 * inside its parent's call. Templates that scripts copy during play go through Host.Prefab, which
 * takes them and their children out of Host.Objects, so they get no Start or Update and a scene
 * load does not remove them. The Level builder wires these templates, the HUD, the player, the
 * vehicles and the targets into each other's public fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as Unity would load them from its scene files: Boot (0),
/// Level_01 to Level_10 (1 to 10) and Shop (11). Art is a blank placeholder object.
/// </summary>
public static class Scene_Builder
{

	public static void Register()
	{
		// Boot is registered first, so it gets build index 0, which Host.Start loads when called
		// without an argument, as the start program does.
		Host.AddScene("Boot", Boot);
		for (int i = 1; i <= 10; i++)
		{
			// The "00" format pads the number, so i = 3 registers Level_03 at index 3; all ten
			// levels share the one Level builder and so get the same layout.
			Host.AddScene("Level_" + i.ToString("00"), Level);
		}
		Host.AddScene("Shop", Shop);
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var o = new GameObject(name);
		// The parent is set before localPosition so that x, y and z count from the parent: the
		// Muzzle made at (0, 0, 2) under Player_Human sits two units ahead of it.
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static GameObject Label(string name, Transform parent, string text = "")
	{
		var o = Make(name, parent);
		// The Text makes the object readable from the command line, since Command_Line.Show prints
		// the name and text of each active object with an enabled Text.
		o.AddComponent<Text>().text = text;
		return o;
	}

	static GameObject Sphere(GameObject o, float radius, bool trigger)
	{
		// Every collider here is a sphere. Host.Triggers pairs two only if at least one is a
		// trigger, their roots differ and their centres are closer than the two radii added. So
		// the player's body (0.5) meets a money pickup (1) once under 1.5 units away.
		var c = o.AddComponent<Collider>();
		c.radius = radius;
		c.isTrigger = trigger;
		return o;
	}

	static GameObject View(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var o = Make(name, parent, x, y, z);
		// Every view carries the MainCamera tag, so Camera.main gives the first active object with
		// an enabled Camera in Host.Objects; which view counts as main depends on which are
		// switched on.
		o.tag = "MainCamera";
		o.AddComponent<Camera>();
		return o;
	}

	static GameObject Hidden(GameObject o)
	{
		// Switching an object off while a scene builds runs nothing, since Host.ActiveChanged
		// returns early then, and the wake after the build skips inactive objects; a hidden
		// object's scripts first get Awake and OnEnable when it is activated later.
		o.SetActive(false);
		return o;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static GameObject Effect(string name, float seconds)
	{
		var o = Make(name);
		o.AddComponent<ParticleEmitter>().maxSize = 1;
		o.AddComponent<ParticleScale>();
		o.AddComponent<destroyThisTimed>().destroyTime = seconds;
		return o;
	}

	static GameObject Sound(string name, float seconds)
	{
		var o = Make(name);
		o.AddComponent<AudioSource>().Play();
		o.AddComponent<destroyThisTimed>().destroyTime = seconds;
		return o;
	}

	public static void Boot()
	{
		// The music sits on the Controller object, which Controller.Start keeps across loads.
		var controller = Make("Controller");
		controller.AddComponent<Controller>();
		controller.AddComponent<AudioSource>();
		var tracks = controller.AddComponent<Sound_Controller>();
		tracks.audio_01 = Clip("track_01");
		tracks.audio_02 = Clip("track_02");
		tracks.audio_03 = Clip("track_03");
		tracks.audio_04 = Clip("track_04");
		var audio = Make("Audio_Controller");
		audio.AddComponent<AudioSource>();
		var sounds = audio.AddComponent<Audio_Controller>();
		sounds.click = Clip("click");
		sounds.money = Clip("money");
		sounds.cant = Clip("cant");
		sounds.paint = Clip("paint");
		// Ads and HeyZap share Ads_Network, whose Start calls DontDestroyOnLoad, so once the first
		// frame has run both stay in place through later scene loads.
		Make("Ads").AddComponent<Ads_Network>();
		Make("HeyZap").AddComponent<Ads_Network>();
		Make("ChartBoost_Load").AddComponent<ChartBoost_Load>();
	}

	static GameObject Models(string name, Transform parent)
	{
		var o = Make(name, parent);
		// The eight models hang under one Player_Object_Switch; the same set is built for the
		// level's player and for the shop's preview.
		var models = o.AddComponent<Player_Object_Switch>();
		models.player_01 = Make("Player_01", o.transform);
		models.player_02 = Make("Player_02", o.transform);
		models.player_03 = Make("Player_03", o.transform);
		models.player_04 = Make("Player_04", o.transform);
		models.player_05 = Make("Player_05", o.transform);
		models.player_06 = Make("Player_06", o.transform);
		models.player_07 = Make("Player_07", o.transform);
		models.player_08 = Make("Player_08", o.transform);
		return o;
	}

	static GameObject ScoreTable(bool win, GameObject loading_start, GameObject loading_mainmenu)
	{
		var o = Make(win ? "ScoreTable_Win" : "ScoreTable_Lose");
		Label("Result", o.transform, win ? "Mission complete" : "Mission failed");
		// ScoreTable_Total pays a win and raises and saves the level, so ScoreTable's win stays off.
		var table = o.AddComponent<ScoreTable>();
		table.win = false;
		table.next = loading_start;
		table.mainmenu = loading_mainmenu;
		// The outcome goes only to Level_Bonus and the Total, so one builder serves both tables,
		// which differ in these two flags, the root name and the result text.
		Label("Level_Bonus", o.transform).AddComponent<Level_Bonus>().win = win;
		Label("Time_Left", o.transform).AddComponent<Time_Left_Controller>();
		Label("Position", o.transform).AddComponent<Position>();
		Make("Total", o.transform).AddComponent<ScoreTable_Total>().win = win;
		Label("Record", o.transform).AddComponent<ScoreTable_Record>();
		var buttons = Make("Canvas_ScoreTable", o.transform).AddComponent<Canvas_ScoreTable>();
		buttons.next = loading_start;
		buttons.loading_mainmenu = loading_mainmenu;
		// The finished table becomes a template: Host.Prefab takes it and every child out of
		// Host.Objects, so none of these scripts runs until a copy is made, and Host.Clone wakes
		// that copy if it is active.
		return Host.Prefab(o);
	}

	public static void Level()
	{
		// Prefabs.
		var bullet = Sphere(Make("Bullet"), 0.2f, true);
		bullet.tag = "bullet_enemy";
		bullet.AddComponent<Bullet>();
		Host.Prefab(bullet);
		var spark = Host.Prefab(Effect("Spark", 0.5f));
		var explosion = Effect("Explosion", 3);
		explosion.AddComponent<scaleThisTimed>().scale = 2;
		explosion.GetComponent<ParticleScale>().particleScale = 2;
		// Smoke starts off inside the template, so when an explosion is copied, Host.Wake skips it
		// and its scripts wake only once something activates it.
		explosion.AddComponent<activateWithDelay>().activateThis = Hidden(Make("Smoke", explosion.transform));
		Host.Prefab(explosion);
		var blood = Effect("Blood", 1);
		blood.AddComponent<moveThisAdvanced>();
		Host.Prefab(blood);
		var money_sound = Host.Prefab(Sound("Money_Sound", 1));
		var sound_dead = Host.Prefab(Sound("Sound_Dead", 2));
		var money_drop = Sphere(Make("Money_Drop"), 1.5f, true);
		money_drop.AddComponent<Money_Trigger>().money_sound = money_sound;
		Host.Prefab(money_drop);
		var loading_start = Make("Loading");
		loading_start.AddComponent<Loading>().start = true;
		Host.Prefab(loading_start);
		var loading_mainmenu = Make("Loading_MainMenu");
		loading_mainmenu.AddComponent<Loading>().mainmenu = true;
		Host.Prefab(loading_mainmenu);
		// Each level load makes one win table and one lose table; lose goes to the timer, the
		// traffic front and the hit boxes of the player, the enemies and the car, while win goes
		// only to Mission_Manager.
		var win = ScoreTable(true, loading_start, loading_mainmenu);
		var lose = ScoreTable(false, loading_start, loading_mainmenu);
		var ending = Label("Canvas_Ending", null, "The end");
		ending.AddComponent<Canvas_Ending>();
		Host.Prefab(ending);
		var pause = Label("Canvas_Pause", null, "Paused");
		pause.AddComponent<Canvas_Pause>();
		Host.Prefab(pause);
		var mission_go = Host.Prefab(Label("Mission_Go", null, "GO!"));
		var checkpoint = Make("CheckPoint");
		checkpoint.AddComponent<rotateThis>();
		Host.Prefab(checkpoint);
		var time_effect = Host.Prefab(Effect("Time_Effect", 1));
		var time_set = Make("CheckPoint_Time_Set");
		// The trigger sits on the child CheckPoint_Time, so trigger calls reach that child's
		// scripts; the set's root only groups it.
		Sphere(Make("CheckPoint_Time", time_set.transform), 2, true).AddComponent<CheckPoint_Time_Trigger>().effect = time_effect;
		Host.Prefab(time_set);
		var traffic = Make("Traffic_Car");
		// The front trigger sits two units ahead of the traffic car's centre with radius 1.5, so a
		// walking player's body (0.5) touches it once within 2 units of that point.
		var front = Sphere(Make("Collider_Front", traffic.transform, 0, 0, 2), 1.5f, true);
		front.AddComponent<Collider_Front>().scoretable = lose;
		Host.Prefab(traffic);

		// The menu.
		var menu = Label("Canvas_MainMenu", null, "Play | Shop | More Games");
		var main_menu = menu.AddComponent<Canvas_MainMenu>();
		Label("Level", null, "").AddComponent<Level>();
		Label("Level_Number", null).AddComponent<Level_Controller>();
		var mission = Make("Mission").AddComponent<Mission>();
		mission.mission_info = Label("Mission_Info", mission.transform, "Kill the enemies, steal the car, drive it to the garage");
		mission.mission_go = mission_go;
		var video = Label("Ads_Video_Panel", null, "Watch a video for $5000");
		Make("Ads_Video", video.transform).AddComponent<Ads_Video>();
		var intro = Make("Intro_Controller").AddComponent<Intro_Controller>();
		intro.camera_01 = View("Camera_Intro_01", intro.transform, -20, 10, -20);
		intro.camera_02 = View("Camera_Intro_02", intro.transform, 20, 10, -20);
		intro.camera_03 = View("Camera_Intro_03", intro.transform, 0, 30, 0);
		intro.camera_04 = View("Camera_Intro_04", intro.transform, 0, 5, -10);
		Label("Tutorial", null, "Tap the screen to begin").AddComponent<Tutorial>();
		Make("ChartBoost_Show").AddComponent<ChartBoost_Show>();

		// A time checkpoint set, only when the last round ended with under 30 s left; it starts
		// before the timer resets the time.
		Make("CheckPoint_Time_Creator", null, -10, 0, 30).AddComponent<CheckPoint_Time_Creator>().checkpoint_time_set = time_set;

		// The gameplay canvas: active from the start, so the timer starts before the car and the
		// enemies add their time.
		var gameplay = Make("Canvas_Gameplay");
		main_menu.canvas_gameplay = gameplay;
		main_menu.countdown = mission.gameObject;
		var timer = Label("Timer", gameplay.transform).AddComponent<Timer_Controller>();
		timer.scoretable = lose;
		Make("Timer_Warning", gameplay.transform).AddComponent<RawImage>().gameObject.AddComponent<Timer_Warning>();
		Make("Arrow", gameplay.transform).AddComponent<Arrow>();
		Label("Pause_GamePlay", gameplay.transform, "||").AddComponent<Pause_GamePlay>().pause = pause;
		Label("Money", gameplay.transform).AddComponent<Money>();
		var place = Make("Position_Controller", gameplay.transform);
		place.AddComponent<Image>();
		var places = place.AddComponent<Position_Controller>();
		places.position_01 = new Sprite { name = "1st" };
		places.position_02 = new Sprite { name = "2nd" };
		main_menu.position = place;
		Make("Progress_Bar", gameplay.transform, 0, 400, 0).AddComponent<Progress_Bar>();
		Make("Progress_Bar_Player", gameplay.transform).AddComponent<Progress_Bar_Player>().checkpoint = checkpoint;
		Label("Distance", gameplay.transform).AddComponent<Distance_To_CheckPoint>();

		// The player.
		var human = Make("Player_Human");
		// The tagged body is a child of Player_Human, so the move command, which places
		// Player_Human, carries it along. Its CharacterController is measured each frame, so move
		// 0 10 from the origin at time scale 1 gives a velocity of 10 / 0.02 = 500 along z for
		// that frame.
		var body = Make("Player", human.transform);
		body.tag = "Player";
		body.AddComponent<CharacterController>().radius = 0.5f;
		var player_object = Models("Player_Object", human.transform);
		player_object.AddComponent<Animator>();
		var camera_run = View("Camera_Human", human.transform, 0, 3, -6);
		var camera_aim = Hidden(View("Camera_Human_Aim", human.transform, 0.5f, 1.8f, -2));
		var cameras = human.AddComponent<Camera_Human_Manager>();
		cameras.camera_run = camera_run;
		cameras.camera_aim = camera_aim;
		var muzzle = Make("Muzzle", human.transform, 0, 0, 2);
		var weapon = muzzle.AddComponent<Weapon>();
		weapon.bullet = bullet;
		weapon.flare = Hidden(Make("Flare", muzzle.transform));
		weapon.sound = Make("Weapon_Sound", muzzle.transform);
		weapon.sound.AddComponent<AudioSource>();
		weapon.sound_reload = Clip("reload");
		// The player's hit box shares the Player_Human root with the body, so Host.Triggers never
		// pairs the two; it meets an enemy bullet (radius 0.2) when their centres are under 1.2
		// apart.
		var hit_box = Sphere(Make("Hit_Box", human.transform), 1, true).AddComponent<Bullet_Detector_Player>();
		hit_box.blood_splat = blood;
		hit_box.scoretable = lose;

		// The cameras and canvases for walking, driving and riding.
		var manager = Make("Cameras_Canvas_Manager").AddComponent<Cameras_Canvas_Manager>();
		manager.camera_human = camera_run;
		manager.camera_human_aim = camera_aim;
		var walking = Make("Canvas_Walking");
		manager.canvas_human = walking;
		Label("Button_Aim", walking.transform, "Aim").AddComponent<Button_Aim>();
		Make("Aim", walking.transform).AddComponent<Aim>().aim = Label("Crosshair", walking.transform, "+");
		Label("Bullets", walking.transform).AddComponent<Bullets_Controller>();
		Make("Life", walking.transform).AddComponent<Life_Controller>();
		Label("Money_Walking", walking.transform).AddComponent<Money_Controller>();
		// Camera_Car copies its static target into SmoothFollow every frame, so this camera
		// follows whichever car was last set there; the moto camera waits for Find_Target instead.
		var car_camera = View("Camera_Car");
		car_camera.AddComponent<SmoothFollow>();
		car_camera.AddComponent<Camera_Car>();
		manager.camera_car = car_camera;
		var moto_camera = View("Camera_Moto");
		moto_camera.AddComponent<SmoothFollow>();
		moto_camera.AddComponent<Camera_Moto>();
		manager.camera_moto = moto_camera;
		manager.canvas_car = Make("Canvas_Car");
		manager.canvas_moto = Make("Canvas_Moto");
		// Each of the three canvases gets an enter/exit control, labelled Enter on foot and Exit
		// in a vehicle; only the vehicle canvases go on to get turbo buttons.
		foreach (var canvas in new[] { walking, manager.canvas_car, manager.canvas_moto })
		{
			var enter = Make("Enter_Exit_Car", canvas.transform).AddComponent<Enter_Exit_Car>();
			enter.button = Label("Button_Enter_Exit", enter.transform, canvas == walking ? "Enter" : "Exit");
			if (canvas == walking)
			{
				continue;
			}
			var buttons = Make("Buttons", canvas.transform);
			buttons.AddComponent<AudioSource>();
			// Car_Controller reads the static Buttons flags, so the buttons steer whichever
			// vehicle currently has control.
			buttons.AddComponent<Buttons>().fill = Make("Turbo_Fill", buttons.transform);
			Label("Button_Turbo", canvas.transform, "Turbo").AddComponent<Button_Turbo>();
		}

		// The race HUD's rival and checkpoint.
		var challenger = Make("Challenger", null, 3, 0, 0).AddComponent<moveThis>();
		challenger.translationSpeedY = 0;
		challenger.translationSpeedZ = 5;
		Make("CheckPoint", null, 0, 0, 200).AddComponent<rotateThis>();

		// Two enemies, apart and beyond 60 units from the start.
		foreach (var x in new[] { -40f, 40f })
		{
			// Each enemy is a solid sphere named exactly Enemy, the name Car_Controller checks,
			// and a driven car (radius 2) reaches it when their centres are under 3 apart. At x =
			// ±40 and z = 70, each enemy is about 80.6 units from the origin and 80 from the
			// other.
			var enemy = Sphere(Make("Enemy", null, x, 0, 70), 1, false);
			enemy.AddComponent<Rigidbody>();
			var e = enemy.AddComponent<Enemy>();
			e.money = money_drop;
			e.sound_dead = sound_dead;
			e.arrow_red = Make("Arrow_Red", enemy.transform, 0, 3, 0);
			e.arrow_red.AddComponent<ObjectSpin>().DegreesY = 180;
			e.arrow_black = Hidden(Make("Arrow_Black", enemy.transform, 0, 3, 0));
			e.enemy_object = Make("Enemy_Object", enemy.transform);
			e.enemy_object.AddComponent<Animator>();
			var gun = Make("Enemy_Muzzle", enemy.transform, 0, 0, 2);
			var weapon_enemy = gun.AddComponent<Weapon_Enemy>();
			weapon_enemy.bullet = bullet;
			weapon_enemy.flare = Hidden(Make("Flare", gun.transform));
			weapon_enemy.sound = Make("Enemy_Sound", gun.transform);
			weapon_enemy.sound.AddComponent<AudioSource>();
			var enemy_hit_box = Sphere(Make("Enemy_Hit_Box", enemy.transform), 1.2f, true).AddComponent<Bullet_Detector_Car>();
			enemy_hit_box.spark = spark;
			enemy_hit_box.explosion = explosion;
			enemy_hit_box.scoretable = lose;
		}

		// The car to steal, facing the garage.
		var car = Sphere(Make("Car", null, 0, 0, 20), 2, true);
		car.AddComponent<Car_Controller>();
		Sphere(Make("Door", car.transform, -1.5f, 0, 0), 1.5f, true).AddComponent<Door>();
		// The steal zone (radius 3) meets the garage (radius 4) once their centres are under 7
		// apart, so from z = 20 the car has about 43 units to drive: some 4.3 s at speed 10, or
		// 2.2 s on turbo.
		var target = Sphere(Make("Car_To_Steal", car.transform), 3, true);
		target.tag = "car_to_steal";
		target.AddComponent<Car_To_Steal>();
		var car_hit_box = Sphere(Make("Car_Hit_Box", car.transform), 1.5f, true).AddComponent<Bullet_Detector_Car>();
		car_hit_box.spark = spark;
		car_hit_box.explosion = explosion;
		car_hit_box.scoretable = lose;
		var marker = Make("Mission_Arrow", car.transform, 0, 3, 0);
		marker.AddComponent<Renderer>();
		marker.AddComponent<Mission_Arrow_Car_To_Steal>();
		foreach (var (x, z) in new[] { (-1f, 1.5f), (1f, 1.5f), (-1f, -1.5f), (1f, -1.5f) })
		{
			Make("Wheel", car.transform, x, 0, z).AddComponent<Vehicles_Wheels>();
		}

		// The motorbike.
		var moto = Sphere(Make("Moto", null, 6, 0, 10), 1, true);
		moto.AddComponent<Car_Controller>();
		Sphere(Make("Door_Moto", moto.transform, -1, 0, 0), 1.5f, true).AddComponent<Door_Moto>();
		var rider = Make("Moto_Rider", moto.transform);
		rider.AddComponent<Renderer>();
		rider.AddComponent<Moto_Rider>();

		var garage = Sphere(Make("Garage", null, 0, 0, 70), 4, true).AddComponent<Garage>();
		garage.garage_circle = Make("Garage_Circle", garage.transform);

		// Traffic: a car whose front kills a walking player.
		Make("Vehicles", null, 20, 0, 40).AddComponent<Vehicles>().@object = new[] { traffic };

		foreach (var x in new[] { -5f, 5f })
		{
			// The pickups at x = ±5, z = 5 are about 7.1 units from the player's start, beyond the
			// 1.5 needed to touch the body, so none is collected until the player moves.
			Sphere(Make("Money_Pickup", null, x, 0, 5), 1, true).AddComponent<Money_Trigger>().money_sound = money_sound;
		}

		var missions = Make("Mission_Manager").AddComponent<Mission_Manager>();
		missions.scoretable = win;
		missions.ending = ending;
	}

	public static void Shop()
	{
		View("Camera_Shop", null, 0, 2, -6);
		// Inside this class the method named Shop hides the type, so global:: is needed to reach
		// the Shop component.
		var shop = Make("Shop").AddComponent<global::Shop>();
		Label("Price", null);
		Label("button_right", null, ">");
		Label("button_left", null, "<");
		shop.button_buy = Label("Button_Buy", null, "Buy");
		shop.button_next = Label("Button_Next", null, "Next");
		var full = Label("Canvas_FullVersion", null, "Get the full version");
		full.AddComponent<Canvas_FullVersion>();
		shop.canvas_fullversion = Host.Prefab(full);
		var paints = Make("Canvas_item_b");
		for (int i = 1; i <= 10; i++)
		{
			Make("Button_" + i.ToString("00"), paints.transform).AddComponent<Button_item_b>();
		}
		for (int i = 1; i <= 8; i++)
		{
			Label("locker_" + i.ToString("00"), paints.transform, "$5000").AddComponent<Button_Locker_item_b>();
		}
		Make("Canvas_item_c");
		var stats = Make("Statistic").AddComponent<Statistic>();
		stats.speed = Make("Speed", stats.transform);
		stats.power = Make("Power", stats.transform);
		Models("Player_Object_Update", null);
		Label("Money", null).AddComponent<Money_Controller>();
	}

}

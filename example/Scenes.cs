// The game's scenes, built in code as the scene files would hold them: every field the Inspector sets is
// filled, and each object is named after the field that holds it (an array's entries with their index).
// The example program and the tests load them, and run frames, through this class.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

	public const float frame = 1 / 30f;
	static readonly Dictionary<string, Action> all = new Dictionary<string, Action> {
		{ "MainScene", MainScene }, { "Happy_Level", Happy_Level }, { "Loading", () => { } }, { "mainmenu", () => { } } };
	static int placed;

	// Loads the scene as Application.LoadLevel does and runs its first frame; false for a name no scene has.
	public static bool Load(string name) {
		if (!all.ContainsKey(name)) return false;
		Application.LoadLevel(name);
		Loaded();
		Step();
		return true;
	}

	// One frame of 1/30 s, then the scene a script asked for, if any.
	public static void Step() {
		Host.Frame(frame);
		Loaded();
	}

	// The mouse goes down at the first point in one frame and up at the second in the next.
	public static void Swipe(float x1, float y1, float x2, float y2) {
		Host.mouse = new Vector3(x1, y1, 0);
		Host.mouseDown = true;
		Step();
		Host.mouse = new Vector3(x2, y2, 0);
		Host.mouseUp = true;
		Step();
	}

	public static void Wait(float seconds) {
		for (int i = 0; i < Math.Round(seconds / frame); i++) Step();
	}

	static void Loaded() {
		string name = Host.TakeLevel();
		if (name == null) return;
		Console.WriteLine("Scene " + name + " loaded");
		placed = 0;
		all[name]();
	}

	// Each object stands at a place of its own, so that moves show.
	static GameObject Obj(string name) {
		placed++;
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(placed, 0, 2 * placed);
		return o;
	}

	static T Obj<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	static GameObject[] Row(string name, int n, bool camera = false) {
		GameObject[] row = new GameObject[n];
		for (int i = 0; i < n; i++) {
			row[i] = Obj(name + i);
			if (camera) row[i].AddComponent<Camera>();
		}
		return row;
	}

	static T Asset<T>(string name) where T : UnityEngine.Object, new() { return new T { name = name }; }

	static void MainScene() {
		GameObject gc = Obj("GameController");
		quest_controlar qc = gc.AddComponent<quest_controlar>();
		quest_fisrt qf = gc.AddComponent<quest_fisrt>();
		Popup_script ps = gc.AddComponent<Popup_script>();
		tranfermation tr = gc.AddComponent<tranfermation>();
		gc.AddComponent<Animator>();
		gc.AddComponent<AudioSource>();

		GameObject target = Obj("target");
		target.tag = "emeny";
		Text counter = Obj<Text>("counter"), ep = Obj<Text>("EP");
		for (int i = 0; i < 10; i++)
			qf.AllQ[i] = new quest_fisrt.allquest { target = target, QuestExp = 40 + 20 * i, Statement = "Quest " + (i + 1) + ": destroy the enemy robots",
				counter = counter, Quest_ = i, EP = ep, Lock_k = i, zone_emeny = 9 - i };
		qf.Suc = Asset<AudioClip>("Suc");
		qc.zone_enemy = Row("zone_enemy", 7);

		GameObject[] robots = Row("player", 2);
		foreach (GameObject r in robots) {
			r.tag = "Player";
			StatusC s = r.AddComponent<StatusC>();
			s.maxHealth = 100; s.health = 40; s.maxMana = 50; s.mana = 10;
			r.AddComponent<Animation>();
			r.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);
		}
		robots[0].AddComponent<moving>();
		GameObject[] vehicles = { Obj("Bike"), Obj("Helicopter") };
		qf.ply = ps.player = tr.player = robots;
		ps.Player_bike = tr.Player_bike = vehicles;

		ps.task_info = Obj<Text>("task_info");
		ps.task_I = Obj<Text>("task_I");
		ps.img = Obj<Image>("img");
		ps.end = Obj("end");
		ps.robo_cam = Obj("robo_cam");
		ps.task_popup = Obj("task_popup");
		ps.winpanal = Obj("winpanal");
		ps.paused_pop = Obj("paused_pop");
		ps.failed = Obj("failed");
		ps.pos = Row("pos", 3);
		ps.info = Obj("info");
		ps.rota_cam = Row("rota_cam", 2, true);
		ps.rota_cam_car = Row("rota_cam_car", 2, true);
		ps.main_cam = Obj<Camera>("main_cam").gameObject;
		ps.main_cam_car = Row("main_cam_car", 2, true);
		ps.rate_us = Obj("rate_us");
		ps.but = Asset<AudioClip>("but");
		ps.success = Asset<AudioClip>("success");
		ps.failer = Asset<AudioClip>("failer");

		tr.palyer_Cam = Obj<Camera>("palyer_Cam").gameObject;
		tr.car_cam = Row("car_cam", 2, true);
		tr.robo_but = Obj("robo_but");
		tr.car_but = Obj("car_but");
		tr.joystk = Row("joystk", 2);
		tr.bike_control = Row("bike_control", 2);
		tr.cp_obj = Obj("cp_obj");
		tr.SP_ef_robo = Row("SP_ef_robo", 2);
		tr.SP_car = Row("SP_car", 2);
		tr.robo_H = Obj("robo_H");
		tr.bike_H = Row("bike_H", 2);
		tr.bullet = Obj("bullet");

		Obj<InterstitialAdTest>("fbads");
		respwaning reee = Obj<respwaning>("reee");
		reee.civispwn = Row("civispwn", 5);
		GameObject car = Obj("car");
		car.AddComponent<Rigidbody>();
		reee.repseanobj = Civilian(Host.Prefab("Civilian"), reee, robots[0], car);
		Civilian(Obj("Civilian1"), reee, robots[0], car);
		Civilian(Obj("Civilian2"), reee, robots[0], car);
		Obj<NewBehaviourScript>("Spinner");
	}

	static GameObject Civilian(GameObject o, respwaning reee, GameObject player, GameObject car) {
		Run_away run = o.AddComponent<Run_away>();
		o.AddComponent<Animation>();
		run.reee = reee;
		run.player = player;
		run.car = car;
		run.detectrange = 10;
		run.death = Asset<AnimationClip>("death");
		run.run = Asset<AnimationClip>("run");
		run.walk = Asset<AnimationClip>("walk");
		run.idle = Asset<AnimationClip>("idle");
		return o;
	}

	static void Happy_Level() {
		GameObject ls = Obj("LevelSelect");
		Happy_level hl = ls.AddComponent<Happy_level>();
		ls.AddComponent<AudioSource>();
		hl.next_panal = Obj<Animator>("next_panal").gameObject;
		hl.next_panal.SetActive(false);
		hl.Back_panal = Obj<Animator>("Back_panal").gameObject;
		hl.lck = Row("lck", 10);
		hl.button_sound = Asset<AudioClip>("button_sound");
		hl.panal = Asset<AnimationClip>("panal");
		hl.panal1 = Asset<AnimationClip>("panal1");
	}
}

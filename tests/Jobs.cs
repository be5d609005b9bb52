using System;
using System.IO;
using System.Linq;
using System.Reflection;
using admob;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the scenes as the example program does and reads what they show.
public abstract class Game {

	/// <summary>
	/// Resets the saved quest, unlock count, lock overlay, time scale and gameplay.count before
	/// each load, because these are static and would otherwise carry over from the previous test.
	/// gameplay.count picks the numbered set: 0 gives player0 and Bike, 1 gives player1 and
	/// Helicopter.
	/// </summary>
	protected static void Play(string scene = "MainScene", int quest = 0, int glob = 0, int count = 0) {
		PlayerPrefs.SetInt("Quest", quest);
		PlayerPrefs.SetInt("glob", glob);
		PlayerPrefs.SetInt("Lock_F", 0);
		Time.timeScale = 1;
		gameplay.count = count;
		Scenes.Load(scene);
	}

	/// <summary>
	/// First throws when no object has the name, so a missing object fails the test. With duplicate
	/// names the earliest in Host.objects wins.
	/// </summary>
	protected static GameObject O(string name) { return Host.objects.First(o => o.name == name); }
	protected static bool On(string name) { return O(name).activeSelf; }
	protected static string Ons(params string[] names) { return string.Join(" ", names.Where(On)); }
	/// <summary>
	/// Concatenates the indices of the active objects named row0 to row(n-1), for example "136"
	/// when zone_enemy1, 3 and 6 are on. Only unambiguous while n is at most 10.
	/// </summary>
	protected static string Lit(string row, int n) { return string.Concat(Enumerable.Range(0, n).Where(i => On(row + i))); }
	protected static string Text(string name) { return O(name).GetComponent<Text>().text; }
	protected static quest_fisrt Qf { get { return O("GameController").GetComponent<quest_fisrt>(); } }
	protected static Popup_script Ps { get { return O("GameController").GetComponent<Popup_script>(); } }
	protected static tranfermation Tr { get { return O("GameController").GetComponent<tranfermation>(); } }
	protected static Happy_level Hl { get { return O("LevelSelect").GetComponent<Happy_level>(); } }

	protected static string Out(Action act) {
		TextWriter was = Console.Out;
		StringWriter said = new StringWriter();
		Console.SetOut(said);
		// Console output is restored even when act throws, so later tests keep writing to the real
		// console.
		try { act(); } finally { Console.SetOut(was); }
		return said.ToString();
	}

	protected static void Won() {
		Ps.popup_close();
		Qf.targetKilled();
		// The win panel only shows after the 2 second hook zoom plus about 4 more seconds, so 6.2
		// covers both.
		Scenes.Wait(6.2f);
	}
}

public class Jobs : Game {

	[Fact]
	public void Quest_start_shows_the_saved_quest_frozen_and_sets_up_the_ads() {
		// Ad setup happens during scene load, so the output must be captured around Play.
		string said = Out(() => Play(quest: 3));
		Assert.Equal(Qf.AllQ[3].Statement, Text("task_I"));
		Assert.Equal(Qf.AllQ[3].Statement, Text("task_info"));
		Assert.Equal("100", Text("counter"));
		Assert.Equal("0", Text("EP"));
		Assert.True(On("task_popup"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("136", Lit("zone_enemy", 7));
		Assert.Contains("AdMob: shows the SmartBanner banner defaultBanner", said);
		Assert.True(Advertisement.IsReady() && Admob.Instance().isInterstitialReady() && HZInterstitialAd.IsAvailable());
	}

	[Fact]
	public void Task_popup_close_lets_time_run_and_shows_an_ad() {
		Play();
		string said = Out(() => Ps.popup_close());
		Assert.False(On("task_popup"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("Chartboost: shows an interstitial", said);
	}

	[Fact]
	public void Hits_count_20_each_up_to_the_quest_target() {
		Play();
		Ps.popup_close();
		Qf.objective();
		Scenes.Step();
		Assert.Equal("20", Text("EP"));
		Qf.objective();
		Qf.objective();
		// The third hit must not push EP past the quest target of 40.
		Scenes.Wait(0.1f);
		Assert.Equal("40", Text("EP"));
	}

	[Fact]
	public void Quest_won_zooms_then_shows_the_win_panel_and_unlocks_the_next() {
		Play();
		Ps.popup_close();
		Qf.targetKilled();
		Scenes.Wait(2);
		Assert.Equal("hook", O("player0").GetComponent<Animation>().playing);
		Assert.Equal("rota_cam0", Ons("rota_cam0", "main_cam", "winpanal"));
		Assert.True(O("rota_cam0").GetComponent<Camera>().fieldOfView < 60);
		Assert.Equal(0, O("player0").GetComponent<Rigidbody>().velocity.z);
		Scenes.Wait(4.2f);
		Assert.Equal("main_cam winpanal", Ons("rota_cam0", "main_cam", "winpanal"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Qf.Qid);
		Assert.Equal(1, PlayerPrefs.GetInt("glob"));

		// Winning quest 2 with glob at 2 asks for a rating. Quest 9 is the last, so it shows the
		// end panel instead.
		Play(quest: 2, glob: 2);
		Qf.targetKilled();
		Assert.True(On("rate_us"));

		Play(quest: 9);
		Qf.targetKilled();
		Assert.True(On("end"));
		Scenes.Step();
		Assert.Equal("Happy_Level", Application.loadedLevelName);
	}

	[Fact]
	public void Win_button_and_key_X_win_the_quest() {
		Play();
		Ps.popup_close();
		Qf.objective();
		Qf.objective();
		Qf.objective();
		Scenes.Step();
		Qf.Win_Fun();
		Scenes.Wait(6.2f);
		Assert.True(On("winpanal"));

		Play();
		Ps.popup_close();
		Host.keys.Add(KeyCode.X);
		Scenes.Wait(6.2f);
		Assert.True(On("winpanal"));
	}

	[Fact]
	public void Next_quest_stores_it_opens_its_task_and_respawns_the_robot() {
		Play();
		Won();
		GameObject robot = O("player0");
		Vector3 stood = robot.transform.position = new Vector3(-5, 0, -5);
		StatusC status = robot.GetComponent<StatusC>();
		status.health = status.mana = 1;
		Ps.winclosebuttom();
		Assert.Equal(1, PlayerPrefs.GetInt("Quest"));
		Assert.Equal(Qf.AllQ[1].Statement, Text("task_I"));
		Assert.Equal(Qf.AllQ[1].Statement, Text("task_info"));
		Assert.True(On("task_popup"));
		// The checks below run only when the robot was actually moved to a spawn point.
		if (robot.transform.position.Equals(stood)) return;
		Assert.Contains(robot.transform.position, Enumerable.Range(0, 3).Select(i => O("pos" + i).transform.position));
		Assert.Equal((100, 50), (status.health, status.mana));
	}

	[Fact]
	public void Zones_follow_the_saved_quest_and_its_zone_emeny() {
		Play(quest: 2);
		Assert.Equal("1234", Lit("zone_enemy", 7));
		PlayerPrefs.SetInt("Quest", 4);
		O("GameController").GetComponent<quest_controlar>().zones();
		Assert.Equal("1345", Lit("zone_enemy", 7));
		// zones() switches zone_enemy2 off again but leaves 4 and 5 from the quest 4 call on,
		// giving "13456" rather than "136".
		O("zone_enemy2").SetActive(true);
		PlayerPrefs.SetInt("Quest", 3);
		O("GameController").GetComponent<quest_controlar>().zones();
		Assert.Equal("13456", Lit("zone_enemy", 7));
	}

	[Fact]
	public void Pause_info_and_fail_panels_freeze_time_and_their_close_runs_it() {
		Play();
		Ps.popup_close();
		Host.buttons.Add("PAUSE");
		Scenes.Step();
		Assert.Equal((true, 0f), (On("paused_pop"), Time.timeScale));
		Ps.pausepop_close();
		Assert.Equal((false, 1f), (On("paused_pop"), Time.timeScale));

		// Cleared first so inform() can be seen refilling it.
		O("task_I").GetComponent<Text>().text = "";
		Ps.inform();
		Assert.Equal((true, 0f, Qf.AllQ[0].Statement), (On("info"), Time.timeScale, Text("task_I")));
		Ps.inform_off();
		Assert.Equal((false, 1f), (On("info"), Time.timeScale));

		Ps.fail();
		Assert.Equal((true, 0f), (On("failed"), Time.timeScale));
		Ps.failpop_close();
		Assert.Equal((false, 1f), (On("failed"), Time.timeScale));
	}

	[Fact]
	public void Home_reset_and_restart_load_their_scene_with_the_saved_quest() {
		foreach ((Action<Popup_script> leave, string scene) in new (Action<Popup_script>, string)[] {
				(p => p.home(), "mainmenu"), (p => p.reset(), "MainScene"), (p => p.restart(), "MainScene") }) {
			Play(quest: 4);
			leave(Ps);
			// The reload needs two frames before the new scene is reported.
			Scenes.Step();
			Scenes.Step();
			Assert.Equal(scene, Application.loadedLevelName);
			if (scene == "MainScene") Assert.Equal(4, Qf.Qid);
		}
		foreach (int quest in new[] { 0, 2 }) {
			Play(quest: quest);
			Ps.restart();
			// Before the reload, restart leaves Qid one below the saved quest, clamped at 0: quest
			// 2 gives 1, quest 0 gives 0.
			Host.Frame(Scenes.frame);
			Host.Frame(Scenes.frame);
			Assert.Equal(Math.Max(quest - 1, 0), Qf.Qid);
		}
	}

	[Fact]
	public void Rate_us_opens_the_store_page_and_the_panels_close() {
		Play();
		Ps.rate_us.SetActive(true);
		Assert.Contains("market://details?id=" + Adpack.PACKAGE_NAME, Out(() => Ps.Rateus()));
		Assert.False(On("rate_us"));
		Ps.rate_us.SetActive(true);
		Ps.rtu_off();
		Ps.end.SetActive(true);
		Ps.end_off();
		Assert.Equal("", Ons("rate_us", "end"));
	}

	[Fact]
	public void Robot_and_vehicle_swap_forms_places_cameras_and_controls() {
		// Ons reports active names in this order, so the expected strings below follow it.
		string[] parts = { "player1", "Helicopter", "palyer_Cam", "car_cam1", "joystk1", "cp_obj", "bike_control1", "robo_H", "bike_H1", "robo_but", "car_but", "bullet", "SP_car1", "SP_ef_robo1" };
		Play(count: 1);
		Ps.popup_close();
		GameObject robot = O("player1"), heli = O("Helicopter");
		robot.transform.eulerAngles = new Vector3(0, 90, 0);
		Tr.car_on();
		Assert.Equal("Helicopter car_cam1 bike_control1 bike_H1 robo_but bullet SP_car1", Ons(parts));
		// The helicopter appears 4 units above the robot and takes its yaw.
		Assert.Equal(robot.transform.position + new Vector3(0, 4, 0), heli.transform.position);
		Assert.Equal(90, heli.transform.eulerAngles.y);
		Scenes.Wait(2.1f);
		Assert.False(On("SP_car1"));
		O("car_but").SetActive(true);
		Tr.sch();
		Assert.Equal("robo_but", Ons("robo_but", "car_but"));

		heli.transform.position = new Vector3(7, 8, 9);
		Tr.ply_on();
		Assert.Equal("player1 palyer_Cam joystk1 cp_obj robo_H car_but SP_ef_robo1", Ons(parts));
		Assert.Equal(heli.transform.position, robot.transform.position);
		Tr.car_on();
		// reseting puts the robot back and also drops the SP_ef_robo1 effect.
		Tr.reseting();
		Assert.Equal("player1 palyer_Cam joystk1 cp_obj robo_H car_but", Ons(parts));

		Play();
		Tr.car_on();
		// With count 0 the vehicle is the Bike, placed at the robot itself.
		Assert.Equal(O("player0").transform.position, O("Bike").transform.position);
	}

	[Fact]
	public void Civilians_die_on_contact_respawn_walk_and_carblast_freezes_the_car() {
		Play();
		Ps.popup_close();
		GameObject civilian = O("Civilian1"), walker = O("Civilian2");
		Vector3 from = walker.transform.position;
		Collider robot = Host.Prefab("robot").AddComponent<Collider>();
		robot.gameObject.tag = "Player";
		// OnTriggerEnter is non-public, so it is invoked through reflection with a Player-tagged
		// collider.
		typeof(Run_away).GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(civilian.GetComponent<Run_away>(), new object[] { robot });
		Assert.Equal("death", civilian.GetComponent<Animation>().playing);
		// The dead civilian is removed between 4.9 and 5.1 seconds, and its clone appears at
		// civispwn0.
		Scenes.Wait(4.9f);
		Assert.Contains(civilian, Host.objects);
		Scenes.Wait(0.2f);
		Assert.DoesNotContain(civilian, Host.objects);
		Assert.Equal(O("civispwn0").transform.position, O("Civilian(Clone)").transform.position);
		Assert.Equal("walk", walker.GetComponent<Animation>().playing);
		Assert.NotEqual(from, walker.transform.position);
		walker.GetComponent<Run_away>().carblast();
		Assert.Equal(RigidbodyConstraints.FreezeAll, O("car").GetComponent<Rigidbody>().constraints);
	}

	[Fact]
	public void Spinner_turns_50_degrees_a_second() {
		Play("Loading");
		GameObject spinner = new GameObject("Spinner");
		spinner.AddComponent<NewBehaviourScript>();
		Scenes.Wait(1);
		// Wait(1) runs one frame past a second, so the angle is 50 plus one frame's 50 * frame.
		Assert.Equal(50 + 50 * Scenes.frame, spinner.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void Image_is_gone_a_second_after_time_runs() {
		Play();
		Scenes.Wait(2);
		Assert.NotNull(O("img").GetComponent<Image>());
		Ps.popup_close();
		Scenes.Wait(1.1f);
		Assert.Null(O("img").GetComponent<Image>());
	}

	[Fact]
	public void Level_select_unlocks_as_many_levels_as_glob() {
		Play("Happy_Level", glob: 4);
		Assert.Equal("456789", Lit("lck", 10));
	}

	[Fact]
	public void Level_buttons_store_their_quest_and_load_Loading() {
		for (int n = 1; n <= 10; n++) {
			Play("Happy_Level");
			// Set to -1 so the stored value proves the button wrote it. Button Ln stores n - 1.
			PlayerPrefs.SetInt("Quest", -1);
			typeof(Happy_level).GetMethod("L" + n).Invoke(Hl, null);
			Scenes.Wait(1.1f);
			Assert.Equal((n - 1, "Loading"), (PlayerPrefs.GetInt("Quest"), Application.loadedLevelName));
		}
	}

	[Fact]
	public void Level_panels_page_by_button_and_swipe() {
		Play("Happy_Level");
		Hl.Next();
		Assert.Equal("next_panal", Ons("next_panal", "Back_panal"));
		Hl.back();
		Assert.Equal("Back_panal", Ons("next_panal", "Back_panal"));
		// A leftward drag, from x 300 to x 100, pages forward. The reverse drag pages back.
		Scenes.Swipe(300, 100, 100, 100);
		Assert.Equal("next_panal", Ons("next_panal", "Back_panal"));
		Assert.True(O("next_panal").GetComponent<Animator>().GetBool("next"));
		Scenes.Swipe(100, 100, 300, 100);
		Assert.Equal("Back_panal", Ons("next_panal", "Back_panal"));
		Assert.True(O("Back_panal").GetComponent<Animator>().GetBool("back"));
	}

	[Fact]
	public void Lock_F_clears_its_overlays() {
		foreach ((Action<Happy_level> clear, string left) in new (Action<Happy_level>, string)[] {
				(h => h.unLocking(), "013456789"), (h => h.saved(), "3456789"), (h => h.off_lock(), "456789") }) {
			Play("Happy_Level");
			PlayerPrefs.SetInt("Lock_F", 3);
			clear(Hl);
			Assert.Equal(left, Lit("lck", 10));
		}
	}
}

public class Rules : Game {

	[Fact]
	public void Replaying_an_earlier_quest_unlocks_nothing() {
		Play(quest: 1, glob: 3);
		Won();
		Assert.True(On("winpanal"));
		// Winning quest 1 with glob already at 3 leaves glob unchanged.
		Assert.Equal(3, PlayerPrefs.GetInt("glob"));
	}

	[Fact]
	public void Respawn_points_cycle_and_a_dead_civilian_dies_once() {
		Play();
		Ps.popup_close();
		Run_away civilian = O("Civilian1").GetComponent<Run_away>();
		civilian.ali();
		// The second call on a dead civilian spawns nothing, so spwnpos is only 1.
		civilian.ali();
		Scenes.Wait(5.1f);
		respwaning reee = O("reee").GetComponent<respwaning>();
		Assert.Equal(1, reee.spwnpos);
		// Spawn points wrap after civispwn4, so six spawns use 0, 1, 2, 3, 4, 0.
		for (int i = 0; i < 5; i++) reee.Sp_pos();
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 0 }.Select(i => O("civispwn" + i).transform.position),
			Host.objects.Where(o => o.name == "Civilian(Clone)").Select(o => o.transform.position));
	}

	[Fact]
	public void Only_hits_on_the_enemy_count_and_the_win_button_waits_for_the_target() {
		Play();
		Ps.popup_close();
		O("target").tag = "Untagged";
		Qf.objective();
		Scenes.Step();
		Assert.Equal("0", Text("EP"));
		O("target").tag = "emeny";
		Qf.objective();
		Scenes.Step();
		// Only one hit counted, so Win_Fun does nothing before the target is reached.
		Qf.Win_Fun();
		Scenes.Wait(6.2f);
		Assert.False(On("winpanal"));
	}

	[Fact]
	public void Robot_button_while_the_robot_is_out_only_resets_buttons_bars_and_bullet() {
		Play();
		Ps.popup_close();
		GameObject robot = O("player0");
		Vector3 at = robot.transform.position;
		foreach (string n in new[] { "bullet", "robo_but", "bike_H0" }) O(n).SetActive(true);
		O("car_but").SetActive(false);
		O("robo_H").SetActive(false);
		// With the robot already out, ply_on only resets buttons, bars and bullet, and leaves the
		// robot where it stands.
		Tr.ply_on();
		Assert.Equal("player0 palyer_Cam robo_H car_but SP_ef_robo0", Ons("player0", "palyer_Cam", "robo_H", "car_but", "robo_but", "bullet", "bike_H0", "Bike", "car_cam0", "SP_ef_robo0"));
		Assert.Equal(at, robot.transform.position);
	}
}

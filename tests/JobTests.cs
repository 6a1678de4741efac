using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game's scripts, each run through the host's frames.
public class JobTests : SceneTest
{
	/// <summary>
	/// Indexed by zombie state: state 0 plays idle and state 12 plays run, so the tests check a
	/// clip as clips[zombieState].
	/// </summary>
	static readonly string[] clips = { "idle", "shamble", "walk", "fallToFace", "beginToCrawl", "crawl", "standUp", "fallBack", "hit1", "hit2", "attack1", "attack2", "run" };

	[Fact]
	public void Spawner_makes_a_zombie_when_its_countdown_runs_out_then_one_every_fifth_of_a_second_and_nine_on_space()
	{
		var spawner = new GameObject("spawner");
		spawner.transform.position = new Vector3(10, 2, 30);
		spawner.AddComponent<ZN_ZombieCreator>().createThis = new[] { Host.Prefab("a"), Host.Prefab("b") };
		// The two prefabs stay out of the scene, so after one second the spawner's own Transform
		// is the only one live.
		Run(64);
		Assert.Single(Live<Transform>());
		// Within 13 more frames, about 0.2 s, the first copy appears; one frame later there are
		// two.
		Run(13);
		Assert.Equal(2, Live<Transform>().Length);
		Run(1);
		Transform[] spawned = Live<Transform>().Where(t => t.name != "spawner").ToArray();
		Assert.Equal(2, spawned.Length);
		Assert.All(spawned, t => Assert.InRange(t.position.x, 5, 15));
		Assert.All(spawned, t => Assert.Equal((2F, 30F), (t.position.y, t.position.z)));
		// Frame is called directly so that space is down in this one frame only; Run passes no
		// keys.
		Host.Frame(dt, "space");
		Transform[] burst = Live<Transform>().Where(t => t.name != "spawner").Except(spawned).ToArray();
		Assert.Equal(9, burst.Length);
		Assert.Single(burst.Select(t => t.name).Distinct());
		Assert.All(burst, t => Assert.InRange(t.position.x, 5, 15));
		Assert.All(burst, t => Assert.InRange(t.position.z, 30, 43));
	}

	[Fact]
	public void Zombie_walks_its_own_way_with_its_model_and_plays_each_states_clip()
	{
		ZN_ZombieBasicBehavior zombie = Zombie(new Vector3(1, 0, 1), new Quaternion(0, 0.70710678F, 0, 0.70710678F));
		Assert.Same(zombie.transform, zombie.Zombie.transform.parent);
		Assert.Contains(zombie.Zombie.name, new[] { "zombie model A", "zombie model B" });
		Assert.Equal("walk", Clip(zombie));
		// Counting the starting frame in Zombie, 192 frames at 1 unit a second move x by 3, from 1
		// to 4, and z stays 1; the model is a child, so it moves with the zombie.
		Run(191);
		Assert.Equal(2, zombie.zombieState);
		Assert.Equal(4, zombie.transform.position.x, 3);
		Assert.Equal(1, zombie.transform.position.z, 3);
		Assert.Equal(4, zombie.Zombie.transform.position.x, 3);
		Run(1);
		Assert.InRange(zombie.stateChangerCD, 0.5F, 2.5F);
		for (int state = 0; state <= 12; state++)
		{
			zombie.zombieState = state;
			zombie.stateChangerCD = 10;
			float x = zombie.transform.position.x;
			Run(1);
			Assert.Equal(clips[state], Clip(zombie));
			// State 12 moves 3 units a second, states 1, 2 and 5 move 1, and the rest stand, so
			// state 12 moves 3/64 ≈ 0.047 in one frame.
			float speed = state == 12 ? 3 : state == 1 || state == 2 || state == 5 ? 1 : 0;
			Assert.Equal(speed * dt, zombie.transform.position.x - x, 4);
		}
	}

	[Fact]
	public void Zombie_attacks_a_barrier_and_bleeds_then_falls_and_goes_when_an_explosion_takes_its_last_HP()
	{
		ZN_ZombieBasicBehavior attacker = Zombie(new Vector3(0, 0, 0), Quaternion.identity);
		attacker.OnTriggerEnter(Scene.Collider("wall", "barrier"));
		Assert.Equal(10, attacker.zombieState);
		for (int i = 0; i < 3; i++)
		{
			// Each pass is 33 frames, just over the 0.5 s wait, and each time the countdown is
			// found freshly set to 0.5 with state 10 or 11, attack1 or attack2.
			Run(1);
			Assert.Equal(0.5F, attacker.stateChangerCD);
			Assert.Contains(attacker.zombieState, new[] { 10, 11 });
			Assert.Equal(clips[attacker.zombieState], Clip(attacker));
			Run(32);
		}

		ZN_ZombieBasicBehavior victim = Zombie(new Vector3(5, 0, 6), Quaternion.identity);
		Collider explo = Scene.Collider("blast", "explo");
		for (int hp = 2; hp >= 1; hp--)
		{
			// Each counted blast takes one HP and plays hit1 or hit2.
			victim.OnTriggerEnter(explo);
			Assert.Equal(hp, victim.HP);
			Assert.Contains(victim.zombieState, new[] { 8, 9 });
			Run(1);
			Assert.Equal(clips[victim.zombieState], Clip(victim));
			if (hp == 1)
				break;
			// A second blast 0.69 s on is still in the 0.7 s hit cooldown: it only bleeds.
			Run(43);
			victim.OnTriggerEnter(explo);
			Assert.Equal(2, victim.HP);
			// With this frame the next blast comes 45 frames, 0.703 s, after the first counted
			// one, past the cooldown, so it takes HP to 1.
			Run(1);
		}
		victim.OnTriggerEnter(explo);
		Assert.Equal(7, victim.zombieState);
		ZN_destroyThisTimed[] blood = Live<ZN_destroyThisTimed>();
		// One blood copy for each of the four blasts, the uncounted one included; the last lies at
		// the zombie's position.
		Assert.Equal(4, blood.Length);
		Assert.Equal(victim.transform.position.ToString(), blood.Last().transform.position.ToString());
		Run(1);
		Assert.Equal("fallBack", Clip(victim));
		Assert.Equal(0F, victim.myBoxCollider.size.x + victim.myBoxCollider.size.y + victim.myBoxCollider.size.z);
		// Still live 84 frames, 1.3125 s, after the killing blast and gone at 85; its model leaves
		// too, since Remove takes children.
		Run(83);
		Assert.Contains(victim, Live<ZN_ZombieBasicBehavior>());
		Run(1);
		Assert.DoesNotContain(victim, Live<ZN_ZombieBasicBehavior>());
		Assert.DoesNotContain(victim.Zombie.transform, Live<Transform>());
	}

	[Fact]
	public void Timed_destroy_removes_its_object_five_seconds_after_it_starts()
	{
		var blood = new GameObject("blood").AddComponent<ZN_destroyThisTimed>();
		// The five seconds run from the first frame, at 0.125 s, so removal falls due at 5.125 s,
		// the 41st frame.
		Run(40, 0.125F);
		Assert.Contains(blood, Live<ZN_destroyThisTimed>());
		Run(1, 0.125F);
		Assert.Empty(Live<ZN_destroyThisTimed>());
	}

	[Fact]
	public void Menu_shows_the_stored_high_score_and_0_for_a_best_distance_never_stored()
	{
		PlayerPrefs.SetInt("hs", 4200);
		var menu = new GameObject("menu").AddComponent<buttonfn>();
		menu.hs = new GameObject("hs").AddComponent<Text>();
		menu.bd = new GameObject("bd").AddComponent<Text>();
		Run(1);
		Assert.Equal("HIGHSCORE  : 4200", menu.hs.text);
		Assert.Equal("BEST DISTANCE  : 0", menu.bd.text);
	}

	[Fact]
	public void Menu_rate_opens_the_games_store_page()
	{
		var menu = new GameObject("menu").AddComponent<buttonfn>();
		Assert.Contains("market://details?id=com.example.zombieshooter", Log(menu.rate));
	}

	[Fact]
	public void Menu_play_shows_can1_and_loads_the_game_level()
	{
		var menu = new GameObject("menu").AddComponent<buttonfn>();
		menu.can1 = new GameObject("can1") { active = false };
		menu.play();
		Assert.True(menu.can1.active);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Camera_shake_decays_each_frame_and_offsets_the_main_cameras_rotation_and_F_sets_it_to_20()
	{
		GameObject camera = Scene.MainCamera();
		camswayjs.shakeInt = 50;
		Run(1);
		// Each frame removes 5 × strength × dt: 50 − 250/64 ≈ 46.09.
		Assert.Equal(50 - 5 * 50 * dt, camswayjs.shakeInt);
		Quaternion shaken = camera.transform.rotation;
		Assert.All(new[] { shaken.x, shaken.y, shaken.z }, offset => Assert.InRange(offset, -5 * camswayjs.shakeInt, 5 * camswayjs.shakeInt));
		Assert.DoesNotContain(0F, new[] { shaken.x, shaken.y, shaken.z });
		Host.Frame(dt, "f");
		// F sets 20 within the frame and the decay still runs: 20 − 100/64 = 18.4375.
		Assert.Equal(20 - 5 * 20 * dt, camswayjs.shakeInt);
	}

	[Fact]
	public void Fps_shows_the_frames_over_the_seconds_of_each_half_second_window()
	{
		var text = new GameObject("ah").AddComponent<Text>();
		new GameObject("fps").AddComponent<fps>().ah = text;
		Run(32);
		// 32 frames, 0.5 s, close no window; the 33rd closes one, which shows 64, the rate that dt
		// gives.
		Assert.Equal("0", text.text);
		Run(1);
		Assert.Equal("64", text.text);
	}

	[Fact]
	public void Soldier_hit_by_a_bullet_bleeds_plays_hit_then_death_and_the_bullet_goes()
	{
		soldierjs soldier = Scene.Soldier(Scene.Blood());
		var man = soldier.man.GetComponent<Animation>();
		Collider bullet = Scene.Collider("bullet 3", "Untagged");
		bullet.transform.position = new Vector3(3, 1, 4);
		Assert.Contains("bullet 3", Log(() => soldier.OnTriggerEnter(bullet)));
		Run(1);
		// One blood copy at the bullet's place, and the bullet is gone by the end of the frame.
		Assert.Equal((3F, 1F, 4F), Live<ZN_destroyThisTimed>().Select(b => (b.transform.position.x, b.transform.position.y, b.transform.position.z)).Single());
		Assert.DoesNotContain(bullet, Live<Collider>());
		Assert.Equal("hit", man.playingClip);
		Assert.Equal(new[] { "death" }, man.queuedClips);
	}
}

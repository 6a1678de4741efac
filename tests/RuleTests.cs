/*
 * Checks the rules that the jobs rest on by forcing a script's fields to chosen values, running
 * one frame or calling a trigger, and comparing the result.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : SceneTest
{
	[Fact]
	public void Zombie_fixed_steps_3_goes_to_4_in_half_a_second_6_8_9_go_back_to_idle_and_7_stays()
	{
		ZN_ZombieBasicBehavior zombie = Zombie(new Vector3(0, 0, 0), Quaternion.identity);
		// Each tuple is from, to and the expected wait; a wait of −1 leaves the countdown
		// unchecked, and state 7 sets a 10 s wait and stays.
		foreach (var (from, to, wait) in new[] { (3, 4, 0.5F), (6, 0, -1), (8, 0, -1), (9, 0, -1), (7, 7, 10) })
		{
			zombie.zombieState = from;
			zombie.newZombieState = -1;
			zombie.stateChangerCD = 0;
			Run(1);
			Assert.Equal(to, zombie.zombieState);
			if (wait > 0)
				Assert.Equal(wait, zombie.stateChangerCD);
		}
	}

	// The stand-in's Random draws from System.Random, so a copy with the same seed foretells the
	// rolls: first the wait, then the band's roll.
	[Fact]
	public void Zombie_rolls_its_next_state_and_wait_by_the_bands_of_its_state()
	{
		ZN_ZombieBasicBehavior zombie = Zombie(new Vector3(0, 0, 0), Quaternion.identity);
		foreach (int from in new[] { 0, 1, 2, 12, 4, 5, 10 })
			for (int seed = 0; seed < 200; seed++)
			{
				Random.InitState(seed);
				var rolls = new System.Random(seed);
				// The wait lies between 1.5 and 2.5 s, and the roll between 0 and 100.
				float wait = 1.5F + (float)rolls.NextDouble(), roll = (float)rolls.NextDouble() * 100;
				zombie.zombieState = from;
				zombie.stateChangerCD = 0;
				Run(1);
				Assert.Equal(Band(from, roll, wait), (zombie.zombieState, zombie.stateChangerCD));
			}
	}

	/// <summary>
	/// Gives the expected state and wait for each band with its edges exact: from 0, a roll of 20
	/// or 30 gives 1; a high roll forces state 3 with 0.5 s from 2 or 12; and from 4 or 5 a roll
	/// above 50 or 90 gives 6 with 1 s.
	/// </summary>
	static (int, float) Band(int from, float roll, float wait)
	{
		switch (from)
		{
			case 0: return (roll < 20 ? 0 : roll <= 30 ? 1 : roll <= 60 ? 2 : 12, wait);
			case 1: return (roll < 20 ? 0 : roll <= 75 ? 1 : roll <= 80 ? 12 : roll <= 90 ? 2 : 3, wait);
			case 2: return roll > 90 ? (3, 0.5F) : (roll < 20 ? 0 : roll <= 60 ? 1 : roll <= 80 ? 2 : 12, wait);
			case 12: return roll > 75 ? (3, 0.5F) : (roll <= 20 ? 2 : 12, wait);
			case 10: return (roll <= 50 ? 10 : 11, 0.5F);
			default: return roll > (from == 4 ? 50 : 90) ? (6, 1F) : (5, wait);
		}
	}

	[Fact]
	public void Zombie_already_attacking_ignores_a_barrier()
	{
		ZN_ZombieBasicBehavior zombie = Zombie(new Vector3(0, 0, 0), Quaternion.identity);
		zombie.zombieState = 10;
		zombie.stateChangerCD = 0.3F;
		// Nothing is logged, and the state and countdown are left as set.
		Assert.Empty(Log(() => zombie.OnTriggerEnter(Scene.Collider("wall", "barrier"))));
		Assert.Equal((10, 0.3F), (zombie.zombieState, zombie.stateChangerCD));
	}

	[Fact]
	public void Explosion_in_the_hit_cooldown_only_bleeds_but_at_1_HP_it_kills_regardless()
	{
		ZN_ZombieBasicBehavior zombie = Zombie(new Vector3(0, 0, 0), Quaternion.identity);
		Collider explo = Scene.Collider("blast", "explo");
		zombie.HPCD = 5;
		zombie.OnTriggerEnter(explo);
		// Within the cooldown a blast sheds blood, but HP stays 3 and the state is 2.
		Assert.Equal((3, 2), (zombie.HP, zombie.zombieState));
		Assert.Single(Live<ZN_destroyThisTimed>());
		zombie.HP = 1;
		zombie.OnTriggerEnter(explo);
		// At 1 HP the cooldown is ignored: state 7, with HP left at 1.
		Assert.Equal((1, 7), (zombie.HP, zombie.zombieState));
	}

	[Fact]
	public void Soldier_only_logs_a_collider_that_is_not_a_bullet()
	{
		soldierjs soldier = Scene.Soldier(Scene.Blood());
		Collider rock = Scene.Collider("rock", "Untagged");
		Assert.Contains("rock", Log(() => soldier.OnTriggerEnter(rock)));
		Run(1);
		// A collider that is not a bullet stays, sheds no blood and starts no clip.
		Assert.Contains(rock, Live<Collider>());
		Assert.Empty(Live<ZN_destroyThisTimed>());
		Assert.Null(soldier.man.GetComponent<Animation>().playingClip);
	}

	[Fact]
	public void Shake_strength_below_0_is_set_to_0_and_moves_no_camera()
	{
		GameObject camera = Scene.MainCamera();
		camswayjs.shakeInt = -3;
		Run(1);
		Assert.Equal(0F, camswayjs.shakeInt);
		// The strength is clamped to 0 and the rotation left at identity.
		Assert.Equal(Quaternion.identity, camera.transform.rotation);
	}

	[Fact]
	public void Fps_frame_that_closes_a_window_is_not_counted_in_the_next()
	{
		var text = new GameObject("ah").AddComponent<Text>();
		new GameObject("fps").AddComponent<fps>().ah = text;
		Run(33);
		// Sixteen frames of 2dt, 1/32 s each, fill half a second without closing the window, so 64
		// stays; the 17th closes it at 32, the rate of those frames alone.
		Run(16, 2 * dt);
		Assert.Equal("64", text.text);
		Run(1, 2 * dt);
		Assert.Equal("32", text.text);
	}
}

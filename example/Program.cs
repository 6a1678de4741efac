// Plays the host's part, as Unity would (Unity cannot run here; stubs/ stands in for it): builds
// each level's objects in code, models and effects being blank placeholders, runs frames, presses
// keys and sends the triggers that the physics would. Every figure printed comes from the scripts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

const float dt = 1F / 64;
ZN_ZombieBasicBehavior walker = null;
int frames = 0;

// Level 0, the menu; the scores stand for earlier games.
PlayerPrefs.SetInt("hs", 1250);
PlayerPrefs.SetInt("bd", 840);
var menu = new GameObject("menu").AddComponent<buttonfn>();
menu.hs = new GameObject("hs").AddComponent<Text>();
menu.bd = new GameObject("bd").AddComponent<Text>();
menu.can1 = new GameObject("can1") { active = false };
new GameObject("fps").AddComponent<fps>().ah = new GameObject("ah").AddComponent<Text>();
Host.Frame(dt);
Console.WriteLine("menu: " + menu.hs.text + " | " + menu.bd.text);
menu.rate();
menu.play();
Console.WriteLine("menu: can1 active " + menu.can1.active + ", level " + Application.loadedLevel);
if (Application.loadedLevel != 1)
	return;

// Level 1, the game.
Host.Reset();
GameObject blood = Scene.Blood();
GameObject zombie = Scene.Zombie(blood);
var spawner = new GameObject("spawner");
spawner.transform.position = new Vector3(0, 0, 20);
spawner.transform.rotation = new Quaternion(0, 1, 0, 0); // turned to face the soldier, down z
spawner.AddComponent<ZN_ZombieCreator>().createThis = new[] { zombie };
GameObject camera = Scene.MainCamera();
soldierjs soldier = Scene.Soldier(blood);
var man = soldier.man.GetComponent<Animation>();
var fpsText = new GameObject("ah").AddComponent<Text>();
new GameObject("fps").AddComponent<fps>().ah = fpsText;

Run(1.5F);
ZN_ZombieBasicBehavior[] zombies = Object.FindObjectsOfType<ZN_ZombieBasicBehavior>();
Console.WriteLine("spawn: " + zombies.Length + " zombies after 1.5 s, x " + string.Join(", ", zombies.Select(z => z.transform.position.x.ToString("F2"))));
walker = zombies[0];
Run(dt, "space");
Console.WriteLine("spawn: space pressed, " + Object.FindObjectsOfType<ZN_ZombieBasicBehavior>().Length + " zombies");

Console.WriteLine("shake: " + camswayjs.shakeInt.ToString("F4") + ", camera rotation " + camera.transform.rotation);
Run(dt, "f");
Console.WriteLine("shake: F pressed, " + camswayjs.shakeInt.ToString("F4") + ", camera rotation " + camera.transform.rotation);

ZN_ZombieBasicBehavior attacker = zombies[1];
attacker.OnTriggerEnter(Scene.Collider("barrier", "barrier"));
for (int i = 0; i < 4; i++)
{
	Run(0.5F);
	Console.WriteLine("barrier: state " + attacker.zombieState + ", clip " + Clip(attacker));
}

ZN_ZombieBasicBehavior victim = zombies[2];
Collider explo = Scene.Collider("explosion", "explo");
while (victim.zombieState != 7)
{
	victim.OnTriggerEnter(explo);
	Console.WriteLine("explo: HP " + victim.HP + ", state " + victim.zombieState);
	Run(0.25F);
}
Console.WriteLine("explo: clip " + Clip(victim) + ", collider size " + victim.myBoxCollider.size);
Run(1.3F);
Console.WriteLine("explo: dead zombie still in the scene: " + Object.FindObjectsOfType<ZN_ZombieBasicBehavior>().Contains(victim));

Collider bullet = Scene.Collider("bullet 7", "Untagged");
soldier.OnTriggerEnter(bullet);
soldier.OnTriggerEnter(Scene.Collider("rock", "Untagged"));
Run(dt);
Console.WriteLine("soldier: man plays " + man.playingClip + ", queued " + string.Join(", ", man.queuedClips) + "; bullet in the scene: " + Object.FindObjectsOfType<Collider>().Contains(bullet));

Console.WriteLine("blood: " + Object.FindObjectsOfType<ZN_destroyThisTimed>().Length + " copies");
Run(5);
Console.WriteLine("blood: " + Object.FindObjectsOfType<ZN_destroyThisTimed>().Length + " copies 5 s later");
Console.WriteLine("fps: " + fpsText.text + " (" + 1 / dt + " frames a second)");

// Runs frames for the given time, the keys down in the first; every half second the first zombie
// is shown.
void Run(float seconds, params string[] keys)
{
	for (float t = 0; t < seconds; t += dt)
	{
		Host.Frame(dt, t == 0 ? keys : new string[0]);
		if (walker != null && ++frames % 32 == 0)
			Console.WriteLine("walk: " + Time.time.ToString("F2") + " s, state " + walker.zombieState + ", clip " + Clip(walker) + ", at " + walker.transform.position);
	}
}

string Clip(ZN_ZombieBasicBehavior z)
{
	return z.Zombie.GetComponent<Animation>().playingClip;
}

// The game scene's prefabs and colliders, as its editor would hold them; the tests build with them too.
public static class Scene
{
	// A blood effect: a blank object that removes itself.
	public static GameObject Blood()
	{
		GameObject blood = Host.Prefab("blood");
		blood.AddComponent<ZN_destroyThisTimed>();
		return blood;
	}

	// A zombie with its box collider, two blank models to choose from, and the blood it sheds.
	public static GameObject Zombie(GameObject blood)
	{
		GameObject zombie = Host.Prefab("zombie");
		var behaviour = zombie.AddComponent<ZN_ZombieBasicBehavior>();
		behaviour.myBoxCollider = zombie.AddComponent<BoxCollider>();
		behaviour.createThis = new[] { Model("zombie model A"), Model("zombie model B") };
		behaviour.blood = blood;
		return zombie;
	}

	// The main camera, with its shake.
	public static GameObject MainCamera()
	{
		var camera = new GameObject("camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<camswayjs>();
		return camera;
	}

	// The soldier, with the man whose clips it plays and the blood it sheds.
	public static soldierjs Soldier(GameObject blood)
	{
		var soldier = new GameObject("soldier").AddComponent<soldierjs>();
		soldier.man = new GameObject("man").AddComponent<Animation>().transform;
		soldier.blood = blood.transform;
		return soldier;
	}

	static GameObject Model(string name)
	{
		GameObject model = Host.Prefab(name);
		model.AddComponent<Animation>();
		return model;
	}

	// What the physics would hand to OnTriggerEnter.
	public static Collider Collider(string name, string tag)
	{
		return new GameObject(name) { tag = tag }.AddComponent<BoxCollider>();
	}
}

using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, as Unity would load them from the scene files: 0 is the main
/// menu, 1 the level select, 2 and above a gameplay level. Every inspector field that the scripts
/// read is filled; textures and clips are blank placeholders named after their field.
/// </summary>
public static class Scenes
{
	public static void Build(int level)
	{
		if (level == 0)
		{
			GameObject menu = new GameObject("Menu");
			Add<menu>(menu);
			Add<UnityAdsExample>(menu);
			Add<newadd>(menu).zoneId = "zoneId";
		}
		else if (level == 1)
		{
			Add<SelectLevel>(new GameObject("LevelSelect"));
		}
		else
		{
			BuildLevel(level);
		}
	}

	static void BuildLevel(int level)
	{
		new GameObject("Terrain").AddComponent<Terrain>();

		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<CapsuleCollider>();
		MSPFps fps = Add<MSPFps>(player);

		GameObject soldiers = new GameObject("Soldiers");
		GameObject hud = new GameObject("HUD");
		Add<GamePlay>(hud).fpsController = fps;
		// Stage 1's panel: it marks level1cleared and its exit loads scene 3.
		if (level == 2) Add<gameend>(hud);
		Add<PlayerFire2>(hud).zombieCollection = soldiers;

		// A column straight ahead of the player, so that a shot straight ahead hits the nearest.
		for (int n = 1; n <= 38; n++)
		{
			GameObject soldier = new GameObject("Soldier" + n);
			soldier.transform.parent = soldiers.transform;
			soldier.transform.position = new Vector3(0, 0, 25 + 5 * n);
			Type status = typeof(GamePlay).Assembly.GetType("status" + n);
			soldier.AddComponent(status);
			MarineTroopHitDownToRun marine = soldier.AddComponent<MarineTroopHitDownToRun>();
			PatrolBehavior patrol = soldier.AddComponent<PatrolBehavior>();
			ActivationCodeHitDown activation = soldier.AddComponent<ActivationCodeHitDown>();
			Animation animation = soldier.AddComponent<Animation>();
			soldier.AddComponent<Rigidbody>();
			soldier.AddComponent<CapsuleCollider>();
			soldier.AddComponent<AudioSource>();
			Fill(soldier.GetComponent(status));
			Fill(marine);
			Fill(activation);

			marine.enabled = false;
			marine.model = marine.zombieForDist = soldier.transform;
			marine.playerForDist = player.transform;
			foreach (AnimationClip clip in new[] { marine.moveAnim, marine.attackAnim, marine.reloads, marine.idleAnim })
				animation.AddClip(clip, clip.name);
			activation.enemy = soldier.transform;
			activation.Player = player.transform;
			patrol.waypoints = new[] { Waypoint(soldier, -2), Waypoint(soldier, 2) };
		}

		GameObject socle = new GameObject("TargetSocle");
		socle.transform.position = new Vector3(12, 0, 0);
		Add<TargetSocle>(socle);
		GameObject board = new GameObject("TargetMSP");
		board.transform.parent = socle.transform;
		board.transform.localPosition = Vector3.zero;
		board.AddComponent<CapsuleCollider>();
		Add<TargetMSP>(board);

		GameObject pickup = new GameObject("Pickup");
		pickup.transform.position = new Vector3(-5, 0, 5);
		Add<simpleRotate>(pickup);
	}

	static Transform Waypoint(GameObject soldier, float along)
	{
		GameObject waypoint = new GameObject(soldier.name + " waypoint");
		waypoint.transform.position = soldier.transform.position + new Vector3(0, 0, along);
		return waypoint.transform;
	}

	/// <summary>Adds the script and fills its inspector fields.</summary>
	public static T Add<T>(GameObject go) where T : Component
	{
		T component = go.AddComponent<T>();
		Fill(component);
		return component;
	}

	/// <summary>
	/// Fills the empty public fields as the inspector would: textures and clips with blank
	/// placeholders named after the field, skins with 11 custom styles, and behaviours with the
	/// object's own.
	/// </summary>
	static void Fill(Component component)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(component) != null) continue;
			Type type = field.FieldType;
			if (type == typeof(Texture) || type == typeof(AnimationClip) || type == typeof(AudioClip))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = field.Name;
				field.SetValue(component, asset);
			}
			else if (type == typeof(GUISkin))
			{
				field.SetValue(component, Skin(field.Name));
			}
			else if (typeof(Behaviour).IsAssignableFrom(type))
			{
				field.SetValue(component, component.gameObject.GetComponent(type));
			}
		}
	}

	static GUISkin Skin(string name)
	{
		GUISkin skin = new GUISkin { name = name, customStyles = new GUIStyle[11] };
		for (int i = 0; i < skin.customStyles.Length; i++)
			skin.customStyles[i] = new GUIStyle { name = "customStyles[" + i + "]" };
		return skin;
	}
}

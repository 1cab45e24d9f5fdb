/*
 * Builds small scenes inside Host.Build, advances them with Host.Step, then moves objects with
 * Walk onto trigger zones laid out along x and asserts on clone counts, active flags, positions,
 * audio and logged Output. References are captured into locals inside the Build callback and only
 * read after the first Step. Walking to x = 0 takes the player out of a zone so that walking back
 * tests re-entry. The RAIN test runs its actions directly, without a scene, before building one.
 */
using RAIN.Action;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Waves, doors and hostages that the player's walk sets off, and small scene scripts.
public class SceneTests : GameTest
{
	/// <summary>
	/// Shared by every test that calls AddPlayer; each such test reassigns it inside its own Build.
	/// </summary>
	GameObject player;

	void AddPlayer()
	{
		// The sphere collider gives the player a collider, which Unity trigger callbacks need to
		// report contact.
		player = Obj("AdvancedPlayerMobile", 0f, 0f, "Player");
		player.AddComponent<SphereCollider>();
	}

	[Fact]
	public void EnemyWave_PlayerEntrySpawnsTheGroupAtItsPointsOnce()
	{
		GameObject wave = null;
		Host.Build(() =>
		{
			AddPlayer();
			GameObject terrorist = Host.Prefab("Terrorist");
			var group = Zone("Wave", 10f, 0f).gameObject.AddComponent<GenerateEnemiesInGroups>();
			// The enemy1..enemy10 and enemy1Obj..enemy10Obj fields are set by name through
			// reflection. Point i sits at (i, 0, 20), so clone 3 is expected at x = 3.
			for (int i = 1; i <= 10; i++)
			{
				typeof(GenerateEnemiesInGroups).GetField("enemy" + i).SetValue(group, Obj("Point" + i, i, 20f).transform);
				typeof(GenerateEnemiesInGroups).GetField("enemy" + i + "Obj").SetValue(group, terrorist);
			}
			wave = group.gameObject;
		});
		Host.Step();

		Walk(player, 10f, 0f);
		Assert.Equal(10, Clones("Terrorist"));
		// Obj's two floats map to x and z: Point3 was made with (3, 20), and its clone is expected
		// at (3, 0, 20).
		Assert.Equal(new Vector3(3f, 0f, 20f), Host.ActiveObjects().Find(go => go.name == "Terrorist(Clone)" && go.transform.position.x == 3f).transform.position);
		// The wave object turns itself off after spawning. Leaving and re-entering must therefore
		// leave the count at 10, not 20.
		Assert.False(wave.activeSelf);
		Walk(player, 0f, 0f);
		Walk(player, 10f, 0f);
		Assert.Equal(10, Clones("Terrorist"));
	}

	[Fact]
	public void OtherWaves_SpawnOnEachEntryUntilTheirTriggerTurnsOff()
	{
		GameObject wall = null, partOne = null, manager = null;
		Host.Build(() =>
		{
			AddPlayer();
			var temp = Zone("TempWave", 10f, 0f).gameObject.AddComponent<TempGenerateEnemy>();
			temp.enemy1 = temp.enemy2 = temp.enemy3 = temp.enemy4 = Host.Prefab("Temp");
			temp.enemyPos1 = temp.enemyPos2 = temp.enemyPos3 = temp.enemyPos4 = Obj("TempPoint", 10f, 50f).transform;
			temp.wallObj = wall = Obj("Wall");
			var part = Zone("PartOne", 20f, 0f).gameObject.AddComponent<PartOneInstantiate>();
			part.enemy1Prefab = part.enemy2Prefab = part.enemy3Prefab = Host.Prefab("Part");
			part.enemy1Position = part.enemy2Position = part.enemy3Position = Obj("PartPoint", 20f, 50f).transform;
			partOne = part.gameObject;
			var trigger = Zone("TriggerManager", 30f, 0f).gameObject.AddComponent<TriggerManager>();
			trigger.spawnPrefab = Host.Prefab("Single");
			trigger.spawnPos = Obj("SinglePoint", 30f, 50f).transform;
			manager = trigger.gameObject;
			var groups = Zone("Groups", 40f, 0f).gameObject.AddComponent<GenerateEnemyGroups>();
			groups.listOfEnemies.Add(Host.Prefab("Grouped"));
			groups.listOfEnemies.Add(Host.Prefab("Second"));
			groups.listOfSpawnPos.Add(Obj("GroupPoint", 40f, 50f).transform);
			groups.listOfSpawnPos.Add(Obj("SecondPoint", 45f, 50f).transform);
		});
		Host.Step();

		// Each zone is entered, left to x = 0 and entered again, so every spawner gets two
		// entries.
		foreach (float x in new[] { 10f, 0f, 10f, 20f, 0f, 20f, 30f, 0f, 30f, 40f, 0f, 40f })
			Walk(player, x, 0f);

		// Four slots give 4 Temp clones. A second entry would make 8, so 4 shows TempGenerateEnemy
		// acts only once and hides the wall. The same reasoning gives 3 for PartOne and 1 for
		// TriggerManager.
		Assert.Equal(4, Clones("Temp"));
		Assert.False(wall.activeSelf);
		Assert.Equal(3, Clones("Part"));
		Assert.False(partOne.activeSelf);
		Assert.Equal(1, Clones("Single"));
		Assert.False(manager.activeSelf);
		// GenerateEnemyGroups stays active, so each of the two entries spawns one of each prefab:
		// 2 Grouped and 2 Second. The second prefab is expected at the second point, (45, 0, 50).
		Assert.Equal(2, Clones("Grouped"));
		Assert.Equal(2, Clones("Second"));
		Assert.Equal(new Vector3(45f, 0f, 50f), Host.ActiveObjects().Find(go => go.name == "Second(Clone)").transform.position);
	}

	[Fact]
	public void DoorsBlockersSpawnerPartsAndHostages_SwitchAsThePlayerWalksThrough()
	{
		GameObject gate = null, door = null, oldDoor = null, newDoor = null, spawner = null, blocker = null, part = null, changer = null;
		AudioSource hostage = null;
		Host.Build(() =>
		{
			AddPlayer();
			var gateTrigger = Zone("Gate", 10f, 0f).gameObject.AddComponent<OpenGateTriggerBoolManager>();
			gateTrigger.posB = new Vector3(10f, 5f, 0f);
			gate = gateTrigger.gameObject;
			Zone("DoorTrigger", 20f, 0f).gameObject.AddComponent<TempScriptForDoor>().door = door = Obj("Door");
			var middle = Zone("MiddleTrigger", 30f, 0f).gameObject.AddComponent<TempScriptForDoorMiddle>();
			middle.disableDoor = oldDoor = Obj("OldDoor");
			// Created hidden so that the later active check proves the trigger switched it on.
			middle.enableDoor = newDoor = Hidden("NewDoor");
			middle.playerSpawner = spawner = Obj("PlayerSpawner");
			middle.playerSpawnerPos = Obj("MiddleSpawnMark", 30f, 30f).transform;
			Zone("BlockerTrigger", 40f, 0f).gameObject.AddComponent<PlayerWayBlocker>().wayBlocker = blocker = Hidden("Blocker");
			var spawnChanger = Zone("SpawnChanger", 50f, 0f).gameObject.AddComponent<PlayerSpawnPosChanger>();
			spawnChanger.playerSpawner = spawner;
			spawnChanger.playerSpawnerPos = Obj("SpawnMark", 50f, 50f).transform;
			changer = spawnChanger.gameObject;
			Zone("PartTrigger", 60f, 0f).gameObject.AddComponent<DestroyMapParts>().mapPart = part = Obj("MapPart");
			hostage = Obj("Hostage").AddComponent<AudioSource>();
			Zone("HostageZone", 70f, 0f).gameObject.AddComponent<HostagesSound>().hostage = hostage.gameObject;
			Zone("HostageExit", 80f, 0f).gameObject.AddComponent<HostageSoundOff>().hostage = hostage.gameObject;
		});
		Host.Step();

		Walk(player, 10f, 0f);
		// 200 steps give the gate time to move toward posB's y of 5. The check accepts anything
		// above 4.5 rather than exactly 5.
		Host.Step(200);
		Assert.True(gate.transform.position.y > 4.5f);
		Walk(player, 20f, 0f);
		Assert.False(door.activeSelf);
		Walk(player, 30f, 0f);
		Assert.False(oldDoor.activeSelf);
		Assert.True(newDoor.activeSelf);
		// The middle trigger moves the spawner to its mark. The later spawn changer moves it
		// again, to (50, 0, 50), and then turns itself off.
		Assert.Equal(new Vector3(30f, 0f, 30f), spawner.transform.position);
		Walk(player, 40f, 0f);
		Assert.True(blocker.activeSelf);
		Walk(player, 50f, 0f);
		Assert.Equal(new Vector3(50f, 0f, 50f), spawner.transform.position);
		Assert.False(changer.activeSelf);
		Walk(player, 60f, 0f);
		// Still present right after entry, and gone after 101 more steps, so the part is removed
		// with a delay. The null check uses Unity's equality, which is true for destroyed objects.
		Assert.True(part != null);
		Host.Step(101);
		Assert.True(part == null);
		Walk(player, 70f, 0f);
		Assert.True(hostage.isPlaying);
		// 80 enters the exit zone and 90 steps past it. The sound must be stopped by then.
		Walk(player, 80f, 0f);
		Walk(player, 90f, 0f);
		Assert.False(hostage.isPlaying);
	}

	[Fact]
	public void BulletsGoOnCollision_PistolBulletsOnlyInTheDetector()
	{
		GameObject bullet = null, pistolBullet = null, otherBullet = null;
		Host.Build(() =>
		{
			Obj("Wall", 0f, 0f).AddComponent<SphereCollider>();
			bullet = Obj("Bullet", 5f, 0f);
			bullet.AddComponent<SphereCollider>();
			bullet.AddComponent<DisableObjOnCollision>();
			Zone("Detector", 20f, 0f).gameObject.AddComponent<DetectTrigger>();
			pistolBullet = Obj("PistolBullet", 30f, 0f, "PistolBullet");
			pistolBullet.AddComponent<SphereCollider>();
			otherBullet = Obj("MachinegunBullet", 30f, 5f, "Untagged");
			otherBullet.AddComponent<SphereCollider>();
		});
		Host.Step();
		// Moving the bullet into the wall's collider at 0.5 must remove it.
		Walk(bullet, 0.5f, 0f);
		// Both bullets reach nearly the same spot in the detector. Only the one tagged
		// PistolBullet should be destroyed, so the detector goes by tag.
		Walk(pistolBullet, 20f, 0f);
		Walk(otherBullet, 20.2f, 0f);

		Assert.True(bullet == null);
		Assert.True(pistolBullet == null);
		Assert.True(otherBullet != null);
	}

	[Fact]
	public void SmallSceneScripts_ClickSoundKeyLogTurningLightsAndAnObjectThatSurvivesALoad()
	{
		Button button = null;
		GameObject lights = null, kept = null;
		Host.Build(() =>
		{
			button = Obj("Button").AddComponent<Button>();
			button.gameObject.AddComponent<ButtonClickSound>().buttonSoundClip = new AudioClip { name = "Click" };
			Obj("LogCreator").AddComponent<LogCreator>();
			lights = Obj("Lights");
			lights.AddComponent<RotateLights>();
			kept = Obj("Music");
			kept.AddComponent<DontDestroy>();
		});
		Host.Step();

		button.onClick.Invoke();
		// "One shot audio" is the name of the temporary object that AudioSource.PlayClipAtPoint
		// creates.
		Assert.True(Find("One shot audio").GetComponent<AudioSource>().isPlaying);
		Host.PressKey(KeyCode.L);
		Host.Step();
		Assert.Contains("Player Camera Position Changed", Output);
		Host.Step(10);
		// A default transform faces (0, 0, 1). A positive forward.x after 10 steps shows the
		// lights have turned.
		Assert.True(lights.transform.forward.x > 0f);
		// Scenes are registered before Application.LoadLevel(1). After the load, the DontDestroy
		// object must survive and the lights must be destroyed.
		Scenes.Register();
		Application.LoadLevel(1);
		Host.Step();
		Assert.True(kept != null);
		Assert.True(lights == null);
	}

	[Fact]
	public void RainActionsAnswerSuccess_StartFlagsAndLookupsAreSet()
	{
		// Each action goes through Start, Execute and Stop on a bare AI and must answer SUCCESS,
		// without any scene.
		var ai = new RAIN.Core.AI();
		foreach (RAINAction action in new RAINAction[] { new DetectAnyAspect(), new SniperPositionLog(), new audioFount(), new google(), new moveLog() })
		{
			action.Start(ai);
			Assert.Equal(RAINAction.ActionResult.SUCCESS, action.Execute(ai));
			action.Stop(ai);
		}

		OneByOneSpawn spawn = null;
		PlayerDetectorMuzzleFlash flash = null;
		Host.Build(() =>
		{
			GameObject flags = Obj("Flags");
			flags.AddComponent<LauncherRange>();
			flags.AddComponent<MachinegunRange>();
			flags.AddComponent<SniperRange>();
			flags.AddComponent<PistolRange>();
			flags.AddComponent<ShotgunRange>();
			flags.AddComponent<MuzzleFlashScript>();
			flags.AddComponent<GameController>();
			Obj("DamageBlood");
			Obj("PlayerDetectorForEnemy");
			spawn = Obj("Spawner").AddComponent<OneByOneSpawn>();
			flash = Obj("Detector").AddComponent<PlayerDetectorMuzzleFlash>();
			GameObject body = Obj("Terrorist");
			Obj("Rig").AddComponent<RAIN.Core.AIRig>().transform.SetParent(body.transform);
			body.AddComponent<GetAIBodyObj>();
		});
		Host.Step();

		// Launcher, machinegun and sniper flags are read as statics; pistol and shotgun are read
		// through their instance.
		Assert.True(LauncherRange.launcherIsRunning && MachinegunRange.machinegunIsRunning && SniperRange.sniperIsRunning);
		Assert.True(PistolRange.instance.pistolIsRunning && ShotgunRange.instance.shotgunIsRunning);
		// Both lookups are expected to find the objects built just above by name. The two Output
		// checks rely on log lines written by the components added here.
		Assert.True(spawn.getPainImage == Find("DamageBlood"));
		Assert.True(flash.playerDetectorForeEnemy == Find("PlayerDetectorForEnemy"));
		Assert.Contains("Muzzle Flash Is Active", Output);
		Assert.Contains("RAIN.Perception.BasicSenses", Output);
	}
}

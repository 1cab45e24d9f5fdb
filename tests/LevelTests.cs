using UnityEngine;
using Xunit;

// Ads, the fight in a mission, pickups, death and mission complete, the scope.
public class LevelTests : GameTest
{
	/// <summary>
	/// Looked up by name on each use, so after a Load it refers to the newly loaded scene's player,
	/// not an object from the scene that was left.
	/// </summary>
	static GameObject Player { get { return Find("AdvancedPlayerMobile"); } }
	static vp_DamageHandler Health(GameObject go) { return go.GetComponent<vp_DamageHandler>(); }

	// A gunman of the given kind facing the player, as the mission's own enemy is built.
	static GameObject Gunman<T>(string name, float z) where T : MonoBehaviour
	{
		// LookAt runs while the gunman is built, so a level with the player must already be loaded
		// before Gunman is called.
		GameObject go = Obj(name, 0f, z, "Enemy");
		go.transform.LookAt(Player.transform);
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		go.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
		// dynamic lets one body set the same-named fields on StandForwardDamage and
		// BossForwardDamage. A misspelt field, or a T without these fields, fails at run time with
		// a binder error, not at compile time.
		dynamic gun = go.AddComponent<T>();
		// The shot's start and the muzzle flash's place are both the gunman's own transform.
		gun.spawnPoint = gun.muzzleFlashTransform = go.transform;
		gun.muzzleFlash = Host.Prefab("Flash");
		// The mask holds only the player layer's bit, so only objects on that layer can take the
		// shot.
		gun.mask = (LayerMask)(1 << Scenes.PlayerLayer);
		gun.maxDistance = 30f;
		// At 10 per hit against the player's 100, the asserts below read 100, 90, 80 and so on,
		// one step per hit.
		gun.damage = 10f;
		go.AddComponent<SendDamageToSupportingPlayer>().spawnPoint = go.transform;
		return go;
	}

	[Fact]
	public void Ads_InterstitialAfterTwoDeaths()
	{
		Load(1);
		// A die-menu counter of 1 brings no ad. At 2, an interstitial with the Startup placement
		// follows within two frames and the counter goes back to 0.
		GLOBALS.playerDieMenuCounter = 1;
		Host.Step();
		Assert.Equal(0, Count("[Chartboost] interstitial"));

		GLOBALS.playerDieMenuCounter = 2;
		Host.Step(2);
		Assert.Equal(1, Count("[Chartboost] interstitial at Startup"));
		Assert.Equal(0, GLOBALS.playerDieMenuCounter);
	}

	[Fact]
	public void Ads_BannerAndInterstitialStayOffOnceAdsFree_OtherPlacementsShow()
	{
		Load(0);
		AdMobManager.instance.ShowBannerAd_AdMob();
		AdMobManager.instance.ShowInterstialAd_AdMob();
		ChartboostManager.instance.ShowInterstital_Pause();
		ChartboostManager.instance.ShowMoreApps();
		UnityAd_Manager.instance.ShowVideoAd_Unity();
		Assert.Contains("[Chartboost] interstitial at Pause", Output);
		Assert.Contains("[Chartboost] more apps at Default", Output);
		Assert.Contains("[Unity Ads] video shown", Output);

		// isBannerAdRunning is cleared so that a banner line missing below comes from the ads-free
		// flag, not from a banner already marked as running.
		PlayerPrefs.SetInt("isGameAdsFree", 1);
		GLOBALS.isBannerAdRunning = false;
		AdMobManager.instance.ShowBannerAd_AdMob();
		AdMobManager.instance.HideBannerAd_AdMob();
		AdMobManager.instance.ShowInterstialAd_AdMob();

		// Each count is still the one from the calls made before the flag was set, so with
		// isGameAdsFree at 1 the banner show, the banner hide and the interstitial all print
		// nothing.
		Assert.Equal(1, Count("[AdMob] banner shown"));
		Assert.Equal(0, Count("[AdMob] banner hidden"));
		Assert.Equal(1, Count("[AdMob] interstitial shown"));
		Assert.False(GLOBALS.isBannerAdRunning);
	}

	[Fact]
	public void EnemyGunman_HitsThePlayerEveryDelayPlusOneFrames_PainImageTwoSeconds_NoFireOnceDead()
	{
		// The level is started with a single Step here instead of Load's two, so frames count from
		// the start. Health holds at 100 through 31 frames and the first hit lands on the 32nd.
		Scenes.Register();
		Application.LoadLevel(1);
		Host.Step();

		Host.Step(30);
		Assert.Equal(100f, Health(Player).CurrentHealth);
		Host.Step();
		Assert.Equal(90f, Health(Player).CurrentHealth);
		Assert.True(GameManager.instance.painImage.activeSelf);
		Assert.Equal(1, Clones("MuzzleFlash"));

		// Once isPlayerDie is set, no further hit lands in 101 frames, and the pain image shown by
		// the hit has been switched off by the end.
		GLOBALS.isPlayerDie = true;
		Host.Step(101);
		Assert.Equal(90f, Health(Player).CurrentHealth);
		Assert.False(GameManager.instance.painImage.activeSelf);
	}

	[Fact]
	public void StandGunmanReloadsAfterReloadTargetShots_BossShotBlastsWhereItHits()
	{
		Load(1);
		// The level's own enemy stops firing, so every loss of health in this test comes from the
		// gunmen built here.
		Find("Enemy").GetComponent<ForwardDamage>().enabled = false;
		GameObject stand = null;
		Host.Build(() => stand = Gunman<StandForwardDamage>("Stand", 5f));
		// With reloadTarget 2, two shots land within three frames (100 to 80) and then
		// Terr_Reloading plays. No hit lands in the next 140 frames, and the third lands within
		// the 20 after.
		stand.GetComponent<StandForwardDamage>().reloadTarget = 2;

		Host.Step(3);
		Assert.Equal(80f, Health(Player).CurrentHealth);
		Assert.True(stand.GetComponent<Animation>().IsPlaying("Terr_Reloading"));
		Host.Step(140);
		Assert.Equal(80f, Health(Player).CurrentHealth);
		Host.Step(20);
		Assert.Equal(60f, Health(Player).CurrentHealth);

		// The stand gunman is switched off, so the single drop from 60 to 50 belongs to the boss.
		// Its blast clone is placed at PlayerBody's position, where the shot struck.
		stand.GetComponent<StandForwardDamage>().enabled = false;
		Host.Build(() => Gunman<BossForwardDamage>("Boss", -5f).GetComponent<BossForwardDamage>().launcherHitParticle = Host.Prefab("Blast"));
		Host.Step();
		Assert.Equal(50f, Health(Player).CurrentHealth);
		Assert.Equal(Find("PlayerBody").transform.position, Find("Blast(Clone)").transform.position);
	}

	[Fact]
	public void HelperSoldiers_FaceAndHitTheEnemy_AndAreHitInItsLineOfFire()
	{
		PlayerPrefs.SetInt("isMajorEquiped", 1);
		Load(5);
		GameObject helper = GameManager.instance.supportingPlayerRifle;
		// The helper is moved before any frame runs, so its first aim and its first shots start
		// from z 3.
		helper.transform.position = new Vector3(0f, 0f, 3f);

		Host.Step(40);

		// SPLookAt's target is a child of the Enemy object, so the check goes through parent.
		Assert.Same(Find("Enemy").transform, helper.GetComponent<SPLookAt>().enemy.parent);
		// Within 40 frames each side has taken exactly one 10-point hit.
		Assert.Equal(90f, Health(Find("Enemy")).CurrentHealth);
		Assert.Equal(90f, Health(helper).CurrentHealth);
	}

	[Fact]
	public void HelperSoldier_DiesOnceHealthRunsOut()
	{
		PlayerPrefs.SetInt("isGeneralEquiped", 1);
		Load(5);
		GameObject helper = GameManager.instance.supportingPlayerSniper;

		// A 100-point hit empties the helper's health. One frame later its AI object is off, and
		// within 55 more frames the helper itself is destroyed, so it compares equal to null.
		helper.SendMessage("Damage", 100f);
		Host.Step();
		Assert.False(helper.GetComponent<DestroySupportingPlayer>().supportingPlayerAI.activeSelf);
		Host.Step(55);

		Assert.True(helper == null);
	}

	[Fact]
	public void HouseZones_SwitchTheHelpersRainEntityOffInsideAndOnOutside()
	{
		RAIN.Entities.EntityRig rig = null;
		GameObject helper = null;
		// The detection starts before the manager.
		Host.Build(() =>
		{
			helper = Obj("Sniper");
			// The collider lets the helper register trigger contacts with the zone below.
			helper.AddComponent<SphereCollider>();
			helper.AddComponent<HouseCollideDetection>();
			var manager = Obj("HouseCollideManager").AddComponent<HouseCollideManager>();
			manager.supportingSniper = Obj("SupportingSniper");
			rig = Obj("SniperEntity").AddComponent<RAIN.Entities.EntityRig>();
			// The rig sits under the manager's supportingSniper object, and it is this rig's
			// entity that the asserts watch.
			rig.transform.SetParent(manager.supportingSniper.transform);
			// The zone at x 10 carries the SP1_Pos_Sniper tag. Walking into it switches the entity
			// off, and walking back to the origin switches it on again.
			Zone("SniperPosition", 10f, 0f, "SP1_Pos_Sniper");
		});
		// One frame, so every Start has run before the walks.
		Host.Step();

		Walk(helper, 10f, 0f);
		Assert.False(rig.Entity.IsActive);
		Walk(helper, 0f, 0f);
		Assert.True(rig.Entity.IsActive);
	}

	[Fact]
	public void EnemyDeath_DyingAnimation_RemovedAfterTheDelay_OneKillAndFiveCoins()
	{
		Load(1);
		GameObject enemy = Find("Enemy");

		// The 100-point hit kills the mission's enemy. After one frame its dying animation plays
		// and its gun and AI are off, but nothing is counted yet; the kill and its 5 coins are
		// counted only when the object is removed, within 105 more frames.
		enemy.SendMessage("Damage", 100f);
		Host.Step();
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("Terr_Dying"));
		Assert.False(enemy.GetComponent<ForwardDamage>().enabled);
		Assert.False(enemy.GetComponent<DestroyAI>().AI.activeSelf);
		Assert.Equal(0, GLOBALS.killedEnemyCounter);
		Host.Step(105);

		Assert.True(enemy == null);
		Assert.Equal(1, GLOBALS.killedEnemyCounter);
		Assert.Equal(5, GLOBALS.killedEnemyCoins);
	}

	[Fact]
	public void BossDeathDropsTheMissionBonus_StandEnemyDeathCounts_EnemiesAliveAtUnloadDoNot()
	{
		Load(1);
		GameObject boss = null, stand = null;
		Host.Build(() =>
		{
			boss = Gunman<BossForwardDamage>("Boss", 20f);
			boss.GetComponent<BossForwardDamage>().launcherHitParticle = Host.Prefab("Blast");
			var death = boss.AddComponent<DestroyBoss>();
			death.AI = Obj("BossAI");
			death.missionCompleteBonusObj = Host.Prefab("Bonus");
			death.missionCompleteBonusPos = Obj("BonusPosition", 3f, 3f).transform;
			stand = Gunman<StandForwardDamage>("Stand", 25f);
			stand.AddComponent<DestroyStandAI>().AI = Obj("StandAI");
			Gunman<StandForwardDamage>("LiveStand", 30f).AddComponent<DestroyStandAI>().AI = Obj("LiveStandAI");
		});

		// Boss and stand die in the same frame. Two frames later both are counted, 2 kills at 5
		// coins each giving 10, and the bonus clone stands at BonusPosition, (3, 0, 3).
		boss.SendMessage("Damage", 100f);
		stand.SendMessage("Damage", 100f);
		Host.Step(2);

		// bossIsDead is a static that GameTest's constructor does not reset.
		Assert.True(DestroyBoss.bossIsDead);
		Assert.Equal(new Vector3(3f, 0f, 3f), Find("Bonus(Clone)").transform.position);
		Assert.Equal(2, GLOBALS.killedEnemyCounter);
		Assert.Equal(10, GLOBALS.killedEnemyCoins);

		// The mission's enemy and the other stand enemy are still alive when the level is left.
		Load(0);
		Assert.Equal(2, GLOBALS.killedEnemyCounter);
		Assert.Equal(10, GLOBALS.killedEnemyCoins);
	}

	[Fact]
	public void MeleeHitsOnceASecond_DamageRecGoesOnlyOnAFullHealthHit_AIDamagePlaysDeath()
	{
		Load(1);
		// The level's enemy stops firing, so every loss of the player's health below comes from
		// the hand.
		Find("Enemy").GetComponent<ForwardDamage>().enabled = false;
		GameObject crate = null, body = null;
		Host.Build(() =>
		{
			GameObject hand = Obj("Hand", 0f, 0.8f);
			hand.AddComponent<SphereCollider>().isTrigger = true;
			hand.AddComponent<DamageHand>().damage = 5f;
			crate = Obj("Crate", 20f, 20f);
			crate.AddComponent<DamageRec>();
			body = Obj("Body", -20f, 20f);
			body.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
			body.AddComponent<AIDamage>().thisAnimation = body.AddComponent<Animation>();
		});

		// The first 5-point hit lands between the 46th and the 55th frame and the next one within
		// 50 frames after, so the hand does not hit on every frame it touches the player.
		Host.Step(45);
		Assert.Equal(100f, Health(Player).CurrentHealth);
		Host.Step(10);
		Assert.Equal(95f, Health(Player).CurrentHealth);
		Host.Step(50);
		Assert.Equal(90f, Health(Player).CurrentHealth);

		// A 60-point hit leaves the crate in place; a 100-point hit removes it within one frame.
		crate.SendMessage("Damage", 60f);
		Host.Step();
		Assert.True(crate != null);
		crate.SendMessage("Damage", 100f);
		Host.Step();
		Assert.True(crate == null);

		// AIDamage is wired to the body's own Animation, which plays nothing until lethal damage
		// arrives.
		Assert.False(body.GetComponent<Animation>().isPlaying);
		body.SendMessage("Damage", 100f);
		Host.Step();
		Assert.True(body.GetComponent<Animation>().isPlaying);
	}

	[Fact]
	public void EnemyFacesThePlayerWithinTwentyUnits_OneFacingScriptPerMode()
	{
		Load(1);
		GameObject enemy = Find("Enemy");
		// In level 1 only EnemyLookAtPlayer is on; in the team level 5 it is the reverse, checked
		// further down.
		Assert.True(enemy.GetComponent<EnemyLookAtPlayer>().enabled);
		Assert.False(enemy.GetComponent<EnemyLookAt>().enabled);

		// With the player at (10, 0, 10) the enemy turns to +x. After the player walks to (-25, 0,
		// 10) the facing stays at +x, so the enemy turns only while the player is within range.
		Walk(Player, 10f, 10f);
		Host.Step();
		Assert.True(enemy.transform.forward.x > 0.99f);
		Walk(Player, -25f, 10f);
		Host.Step();
		Assert.True(enemy.transform.forward.x > 0.99f);

		Load(5);
		Assert.False(Find("Enemy").GetComponent<EnemyLookAtPlayer>().enabled);
		Assert.True(Find("Enemy").GetComponent<EnemyLookAt>().enabled);
		// The static EnemyLookAt.instance starts with the scene's player as its target.
		Assert.Same(Player.transform, EnemyLookAt.instance.player);

		// Two enemies locked on a helper turn to the player once it dies.
		EnemyLookAt left = null, right = null;
		GameObject helper = null;
		Host.Build(() =>
		{
			left = Obj("Left", -5f, 25f).AddComponent<EnemyLookAt>();
			right = Obj("Right", 5f, 25f).AddComponent<EnemyLookAt>();
			helper = Obj("Helper", 0f, 20f, "Player");
			helper.AddComponent<SphereCollider>();
			helper.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
			helper.AddComponent<DestroySupportingPlayer>().supportingPlayerAI = Obj("HelperAI");
		});
		// After one frame both new enemies target the helper.
		Host.Step();
		Assert.Same(helper.transform, left.player);
		Assert.Same(helper.transform, right.player);
		// The helper is killed and removed within 55 frames, and both enemies fall back to the
		// player.
		helper.SendMessage("Damage", 100f);
		Host.Step(55);
		Assert.Same(Player.transform, left.player);
		Assert.Same(Player.transform, right.player);
	}

	[Fact]
	public void KeepDistanceHoldsThreeUnits_DetectorShrinksNearAnEnemyForGood_SniperFacesThePlayer_AllWaitOnceTheyAreGone()
	{
		Load(1);
		GameObject guard = null, scout = null, sniper = null;
		Host.Build(() =>
		{
			guard = Obj("Guard", 0f, -8f);
			guard.AddComponent<KeepDistance>();
			scout = Obj("Scout", 0f, -20f);
			scout.AddComponent<ResizeDetector>().playerDetector = Obj("PlayerDetector");
			sniper = Obj("Sniper", 10f, 0f);
			sniper.AddComponent<SniperLookAt>();
		});
		// In one frame KeepDistance pulls the guard from z -8 to z -3.
		Host.Step();

		Assert.Equal(new Vector3(0f, 0f, -3f).ToString(), guard.transform.position.ToString());
		// The sniper at x 10 turns to face -x, back toward the origin.
		Assert.True(sniper.transform.forward.x < -0.99f);
		Transform detector = scout.GetComponent<ResizeDetector>().playerDetector.transform;
		// The detector starts 30 deep. Near the origin it shrinks to 5, and walking back to z -20
		// does not restore it.
		Assert.Equal(30f, detector.localScale.z);
		Walk(scout, 0f, 0f);
		Assert.Equal(5f, detector.localScale.z);
		Walk(scout, 0f, -20f);
		Assert.Equal(5f, detector.localScale.z);

		// With the enemy and then the player gone, the scout, the guard and the sniper wait as they are.
		Object.Destroy(Find("Enemy"));
		Host.Step();
		Object.Destroy(Player);
		Host.Step();
		// With both enemy and player gone, frames pass with no script error, and the guard stays
		// at z -8 instead of being pulled in.
		Walk(guard, 0f, -8f);
		Assert.Equal(new Vector3(0f, 0f, -8f).ToString(), guard.transform.position.ToString());
		Assert.Empty(Host.errors);
	}

	[Fact]
	public void PickupsForOwnedWeapons_HelpersOnlyInTeamMode()
	{
		PlayerPrefs.SetInt("isShotgunEquiped", 1);
		PlayerPrefs.SetInt("isSniperEquiped", 1);
		PlayerPrefs.SetInt("isSoldierEquiped", 1);
		// Owned shotgun and sniper each get one pickup clone; the unowned launcher gets none. The
		// helper tied to isSoldierEquiped stays off outside the team level.
		Load(1);
		Assert.Equal(1, Clones("ShotgunPickup"));
		Assert.Equal(1, Clones("SniperPickup"));
		Assert.Equal(0, Clones("LauncherPickup"));
		Assert.False(GameManager.instance.supportingPlayerShotgun.activeSelf);

		// A respawn spawns the owned pickups again; the first shotgun clone is still there, giving
		// 2.
		GameManager.instance.GenerateWeaponsAfterPlayerRespawn();
		Assert.Equal(2, Clones("ShotgunPickup"));

		Load(5);
		Assert.True(GameManager.instance.supportingPlayerShotgun.activeSelf);
		// The machinegun helper is not owned, so it stays off even in team mode.
		Assert.False(GameManager.instance.supportingPlayerMachinegun.activeSelf);

		Load(1);
		Assert.False(GameManager.instance.supportingPlayerShotgun.activeSelf);
	}

	[Fact]
	public void LootShowsForOwnedWeaponsOnly_AmmoStoreUnlocksOnEntry()
	{
		PlayerPrefs.SetInt("isLauncherEquiped", 1);
		WeaponStoreUniversal store = null;
		AmmoStorePickup ammo = null;
		GameObject walker = null;
		string[] loot = { "pistolLoot", "shotgunLoot", "machinegunLoot", "launcherLoot", "sniperLoot" };
		// Each loot object starts hidden and is set by reflection into the same-named field on
		// both scripts, so the names in the array must match both scripts' fields.
		Host.Build(() =>
		{
			store = Obj("Store").AddComponent<WeaponStoreUniversal>();
			ammo = Zone("AmmoStore", 10f, 0f).gameObject.AddComponent<AmmoStorePickup>();
			foreach (string name in loot)
			{
				typeof(WeaponStoreUniversal).GetField(name).SetValue(store, Hidden(name));
				typeof(AmmoStorePickup).GetField(name).SetValue(ammo, Hidden(name));
			}
			walker = Obj("Walker");
			walker.AddComponent<SphereCollider>();
		});

		// The store's loot shows during the build itself: pistol always, the launcher because it
		// is owned, and the shotgun not.
		Assert.True(store.pistolLoot.activeSelf);
		Assert.True(store.launcherLoot.activeSelf);
		Assert.False(store.shotgunLoot.activeSelf);
		// The ammo store shows nothing until it is entered. Walking into its zone at x 10 reveals
		// pistol and launcher loot only, and disables the component, so it acts once.
		Host.Step();
		Assert.False(ammo.pistolLoot.activeSelf);
		Walk(walker, 10f, 0f);
		Assert.True(ammo.pistolLoot.activeSelf);
		Assert.True(ammo.launcherLoot.activeSelf);
		Assert.False(ammo.sniperLoot.activeSelf);
		Assert.False(ammo.enabled);
	}

	[Fact]
	public void PlayerDeath_DieMenuFromTheFirstRespawn_DeathCountOnHud_SavedGameCleared()
	{
		Load(1);
		// The proxy now answers, so the internet checks in the calls below succeed.
		Online();
		GLOBALS.instance.ShowAdvertisement();
		Assert.False(GLOBALS.instance.playerDieMenu.activeSelf);

		// With spawnCounter 0 no die menu opens; at 1 it opens, raises its counter to 1 and puts
		// the count on the HUD.
		GLOBALS.spawnCounter = 1;
		GLOBALS.instance.ShowAdvertisement();
		Assert.True(GLOBALS.instance.playerDieMenu.activeSelf);
		Assert.True(PlayerDieMenuStartBoolLogic.playerDieMenuIs);
		Assert.Equal(1, GLOBALS.playerDieMenuCounter);
		Assert.Equal("Player Die menu Counter is 1", vp_FPPlayerEventHandler.instance.HUDTextShown);
		GLOBALS.instance.WatchVideo();
		Assert.Contains("[Chartboost] rewarded video", Output);
		// playerDieMenuIs follows the menu object being switched off.
		GLOBALS.instance.playerDieMenu.SetActive(false);
		Assert.False(PlayerDieMenuStartBoolLogic.playerDieMenuIs);

		PlayerPrefs.SetInt("isShotgunEquiped", 1);
		GLOBALS.instance.ClearSavedGame();
		Assert.Equal(0, PlayerPrefs.GetInt("isShotgunEquiped"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void MissionComplete_BonusSavesCoinsAndOpensTheLevelCompleteMenuWithTheFigures()
	{
		Load(1);
		// The saved total is set after the level has loaded, so the coin figures below build on
		// 200.
		PlayerPrefs.SetInt("totalCoins", 200);
		Find("Enemy").SendMessage("Damage", 100f);
		// The kill and its 5 coins are counted once the enemy is removed, within these 110 frames.
		Host.Step(110);

		// Walking to (5, 0, 0) collects the bonus. The menu shows 70 level coins, the saved total
		// goes from 200 to 270, and the bonus object is gone.
		Walk(Player, 5f, 0f);
		Host.Step();

		var figures = GLOBALS.instance.levelCompleteMenu.GetComponent<LevelCompleteManager>();
		Assert.True(figures.gameObject.activeSelf);
		Assert.Equal("1", figures.totalEnemyKilled.text);
		Assert.Equal("70", figures.totalLevelCoins.text);
		Assert.Equal(270, PlayerPrefs.GetInt("totalCoins"));
		Assert.True(Find("MissionCompleteBonus") == null);
		Assert.Contains("[Chartboost] interstitial at Startup", Output);
	}

	[Fact]
	public void EnemyList_AllListedEnemiesKilled_HudTextThenMainMenuAfterFiveSeconds()
	{
		Load(1);
		EnemyList list = null;
		Host.Build(() => list = Obj("EnemyList").AddComponent<EnemyList>());
		// The enemy is added after the build, so the list holds the scene's one enemy.
		list.enemyList.Add(Find("Enemy"));
		Host.Step(10);
		Assert.Equal("", vp_FPPlayerEventHandler.instance.HUDTextShown);

		Find("Enemy").SendMessage("Damage", 100f);
		// Once the listed enemy is killed and removed, the HUD shows the completion text. The
		// level is still 1 after 240 more frames and the main menu is loaded within the next 15.
		Host.Step(105);
		Assert.StartsWith("Mission Complete Buddy!", vp_FPPlayerEventHandler.instance.HUDTextShown);
		Host.Step(240);
		Assert.Equal(1, Application.loadedLevel);
		Host.Step(15);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void SniperScope_ZoomShowsSightScopeCrosshairAndNarrowView_ZoomOutRestores()
	{
		var scope = new Texture { name = "SniperCrosshair" };
		var plain = new Texture { name = "Crosshair" };
		vp_FPPlayerEventHandler player = null;
		vp_FPCamera view = null;
		vp_SimpleCrosshair simple = null;
		Renderer crosshair = null;
		SniperZoom zoom = null;
		UFPS.SniperScriptMobile mobile = null;
		Host.Build(() =>
		{
			player = Obj("Player").AddComponent<vp_FPPlayerEventHandler>();
			view = Obj("Camera").AddComponent<vp_FPCamera>();
			simple = Obj("SimpleCrosshair").AddComponent<vp_SimpleCrosshair>();
			Obj("HUD").AddComponent<vp_UIManager>();
			crosshair = Obj("Crosshair").AddComponent<Renderer>();
			crosshair.material.mainTexture = plain;
			crosshair.gameObject.AddComponent<UFPS.UICrossHairOverride>();
			zoom = Obj("Sniper").AddComponent<SniperZoom>();
			zoom.sniperCrosshair = scope;
			zoom.defaultCrosshair = plain;
			zoom.sniperSight = Obj("Sight");
			mobile = Obj("SniperMobile").AddComponent<UFPS.SniperScriptMobile>();
			mobile.DefaultCrosshairUI = Obj("DefaultUI");
			mobile.SniperCrosshairUI = Obj("SniperUI");
		});

		// Each zoom change is followed by one frame before the checks. Zooming in swaps in the
		// scope texture, sight and sniper UI, narrows the view to 9 and stops shake; zooming out
		// restores 60 and 0.1.
		player.Zoom.Active = true;
		Host.Step();
		Assert.Same(scope, crosshair.material.mainTexture);
		Assert.True(zoom.sniperSight.activeSelf);
		Assert.True(mobile.SniperCrosshairUI.activeSelf);
		Assert.False(mobile.DefaultCrosshairUI.activeSelf);
		Assert.Equal(9f, view.RenderingFieldOfView);
		Assert.Equal(0f, view.ShakeSpeed);

		player.Zoom.Active = false;
		Host.Step();
		Assert.False(zoom.sniperSight.activeSelf);
		Assert.Same(plain, simple.m_ImageCrosshair);
		Assert.True(mobile.DefaultCrosshairUI.activeSelf);
		Assert.Equal(60f, view.RenderingFieldOfView);
		Assert.Equal(0.1f, view.ShakeSpeed);
	}
}

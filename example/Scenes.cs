using System.Reflection;
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;

// The scenes that Unity would load, built in code: level 0 is the main menu, levels 1 to 6 one small
// mission (5 and 6 in team mode). Each reference that a scene assigns gets a blank placeholder.
public static class Scenes
{
	public const int PlayerLayer = 8;
	public const int EnemyLayer = 9;
	public const int HelperLayer = 10;

	public static void Register()
	{
		Host.RegisterScene(0, BuildMainMenu);
		for (int level = 1; level <= 6; level++)
			Host.RegisterScene(level, BuildMission);
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.SetParent(parent.transform);
		go.SetActive(active);
		return go;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	// Fills each unassigned Image, Text and Button field (not the current choice, which the script
	// sets) with a placeholder under the parent; the pictures start hidden, as the stores and map
	// choice show one at a time.
	static T Fill<T>(T target, GameObject parent) where T : Component
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(target) != null || field.Name.StartsWith("current"))
				continue;
			if (field.FieldType == typeof(Image))
				field.SetValue(target, Obj(field.Name, parent, false).AddComponent<Image>());
			else if (field.FieldType == typeof(Text))
				field.SetValue(target, Add<Text>(field.Name, parent));
			else if (field.FieldType == typeof(Button))
			{
				GameObject button = Obj(field.Name, parent);
				button.AddComponent<Image>();
				field.SetValue(target, button.AddComponent<Button>());
			}
		}
		return target;
	}

	public static void BuildMainMenu()
	{
		var levelManager = Add<LevelManager>("LevelManager");
		levelManager.mainMenu = Obj("MainMenu");
		levelManager.singleLevelSelection = Obj("SingleLevelSelection", null, false);
		levelManager.teamLevelSelection = Obj("TeamLevelSelection", null, false);
		levelManager.weaponStorePanel = Obj("WeaponStore", null, false);
		levelManager.supportingPlayerStorePanel = Obj("SupportingPlayerStore", null, false);
		levelManager.notEnoughCoinsPanel = Obj("NotEnoughCoinsPopup", null, false);
		levelManager.watchVideoPanel = Obj("WatchVideoPanel", null, false);
		levelManager.dialogBox = Obj("DialogBox", null, false);
		levelManager.msgDialogBox_Text = Add<Text>("DialogMessage", levelManager.dialogBox);
		levelManager.totalCoins_Text = Add<Text>("WatchVideoCoins", levelManager.watchVideoPanel);

		Fill(Add<WeaponStoreManager>("WeaponStoreManager"), levelManager.weaponStorePanel);
		Fill(Add<SupportingPlayerStoreManager>("SupportingPlayerStoreManager"), levelManager.supportingPlayerStorePanel);
		Fill(Add<FPLevelmanager>("FPLevelmanager"), levelManager.singleLevelSelection);

		var loading = Add<LoadingScreen>("LoadingScreenManager");
		loading.loadingScreen = Obj("LoadingScreen", null, false);
		loading.loadingBar = Add<Image>("LoadingBar", loading.loadingScreen);
		loading.backButtonSP = Obj("BackButtonSP", levelManager.supportingPlayerStorePanel);
		Add<TeamLoadingScreen>("TeamLoadingScreen");

		GameObject store = Obj("IAPStore");
		store.AddComponent<IAPComboUI>();
		Fill(store.AddComponent<IAP_UIManager_New>(), store);
		GameObject adMob = Obj("AdMobManager");
		adMob.AddComponent<AdMobPlugin>();
		adMob.AddComponent<AdMobManager>();
		Add<ChartboostManager>("ChartboostManager");
		Add<UnityAd_Manager>("UnityAd_Manager");
	}

	public static void BuildMission()
	{
		bool teamPlay = Application.loadedLevel >= 5;
		if (teamPlay)
			Add<MultiplayerModeDetector>("MultiplayerModeDetector");
		var levelManager = Add<LevelManager>("LevelManager");
		levelManager.watchVideoPanel = Obj("WatchVideoPanel", null, false);
		levelManager.dialogBox = Obj("DialogBox", null, false);
		levelManager.msgDialogBox_Text = Add<Text>("DialogMessage", levelManager.dialogBox);
		Add<TeamLoadingScreen>("TeamLoadingScreen");
		Add<ChartboostManager>("ChartboostManager");
		Add<UnityAd_Manager>("UnityAd_Manager");
		Add<StaticAdsManager>("StaticAdsManager");
		Add<vp_UITouchWeaponSwitcher>("WeaponSwitcher");
		GameObject muzzleFlash = Host.Prefab("MuzzleFlash");

		GameObject player = Obj("AdvancedPlayerMobile");
		player.tag = "Player";
		player.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
		player.AddComponent<vp_FPPlayerEventHandler>();
		player.AddComponent<SphereCollider>();
		Obj("PlayerBody", player).AddComponent<SphereCollider>().gameObject.layer = PlayerLayer;

		// The enemy gunman, facing the player ten units away.
		GameObject enemy = Obj("Enemy");
		enemy.tag = "Enemy";
		enemy.transform.position = new Vector3(0f, 0f, 10f);
		enemy.transform.LookAt(player.transform);
		GameObject enemyAI = Obj("EnemyAI", enemy);
		enemyAI.AddComponent<AIRig>();
		Transform gun = Obj("GunPoint", enemy).transform;
		gun.localPosition = new Vector3(0f, 0f, 1f);
		var fire = enemy.AddComponent<ForwardDamage>();
		fire.spawnPoint = fire.muzzleFlashTransform = gun;
		fire.muzzleFlash = muzzleFlash;
		fire.mask = 1 << PlayerLayer;
		fire.maxDistance = 30f;
		fire.delayBetweenFire = 30;
		fire.damage = 10f;
		fire.fireClip = new AudioClip { name = "EnemyFire" };
		fire.followMeSoundClip = new AudioClip { name = "FollowMe" };
		var death = enemy.AddComponent<DestroyAI>();
		death.AI = enemyAI;
		death.destroyTime = 2f;
		var fireAtHelpers = enemy.AddComponent<SendDamageToSupportingPlayer>();
		fireAtHelpers.spawnPoint = gun;
		fireAtHelpers.mask = 1 << HelperLayer;
		fireAtHelpers.maxDistance = 30f;
		fireAtHelpers.delayBetweenFirerate = 30;
		fireAtHelpers.damageSP = 10f;
		enemy.AddComponent<EnemyLookAt>();
		enemy.AddComponent<EnemyLookAtPlayer>();
		enemy.AddComponent<EnemyScriptChanger>();
		enemy.AddComponent<Animation>();
		enemy.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
		GameObject enemyBody = Obj("EnemyBody", enemy);
		enemyBody.tag = "Enemy";
		enemyBody.layer = EnemyLayer;
		enemyBody.AddComponent<SphereCollider>();

		var globals = Add<GLOBALS>("GLOBALS");
		globals.playerDieMenu = Obj("PlayerDieMenu", null, false);
		globals.playerDieMenu.AddComponent<PlayerDieMenuStartBoolLogic>();
		globals.playerDieMenu.AddComponent<ShowStaticAd_RestartScreen>();
		globals.levelCompleteMenu = Obj("LevelCompleteMenu", null, false);
		Fill(globals.levelCompleteMenu.AddComponent<LevelCompleteManager>(), globals.levelCompleteMenu);

		var game = Add<GameManager>("GameManager");
		game.painImage = Obj("PainImage", null, false);
		game.shotgunPickup = Host.Prefab("ShotgunPickup");
		game.machinegunPickup = Host.Prefab("MachinegunPickup");
		game.launcherPickup = Host.Prefab("LauncherPickup");
		game.sniperPickup = Host.Prefab("SniperPickup");
		game.weaponsSpawnPosition = Obj("WeaponsSpawnPosition").transform;
		game.supportingPlayerShotgun = Helper("SupportingShotgun", -2f, muzzleFlash);
		game.supportingPlayerMachinegun = Helper("SupportingMachinegun", -1f, muzzleFlash);
		game.supportingPlayerRifle = Helper("SupportingRifle", 1f, muzzleFlash);
		game.supportingPlayerSniper = Helper("SupportingSniper", 2f, muzzleFlash);
		globals.supportingPlayerShotgun = game.supportingPlayerShotgun.transform;
		globals.supportingPlayerMachinegun = game.supportingPlayerMachinegun.transform;
		globals.supportingPlayerRifle = game.supportingPlayerRifle.transform;
		globals.supportingPlayerSniper = game.supportingPlayerSniper.transform;

		GameObject bonus = Obj("MissionCompleteBonus");
		bonus.transform.position = new Vector3(5f, 0f, 0f);
		bonus.AddComponent<SphereCollider>().isTrigger = true;
		bonus.AddComponent<OpenMissionCompleteMenu>();
	}

	// A helper soldier beside the player, hidden until GameManager finds it bought in team play.
	static GameObject Helper(string name, float x, GameObject muzzleFlash)
	{
		GameObject helper = Obj(name, null, false);
		helper.tag = "Player";
		helper.transform.position = new Vector3(x, 0f, 0f);
		helper.AddComponent<vp_DamageHandler>().MaxHealth = 100f;
		Transform gun = Obj("GunPoint", helper).transform;
		gun.localPosition = new Vector3(0f, 0f, 1f);
		var fire = helper.AddComponent<SendDamageToAI>();
		fire.damageSpawnPoint = fire.muzzleFlashPosition = gun;
		fire.muzzleFlash = muzzleFlash;
		fire.mask = 1 << EnemyLayer;
		fire.delayBetweenFireSP = 30;
		fire.damage = 10f;
		helper.AddComponent<SPLookAt>().radiusValue = 30f;
		helper.AddComponent<DestroySupportingPlayer>().supportingPlayerAI = Obj("HelperAI", helper);
		Obj("Body", helper).AddComponent<SphereCollider>().gameObject.layer = HelperLayer;
		return helper;
	}
}

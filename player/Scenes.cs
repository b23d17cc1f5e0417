// The scenes that the game loads, built as Unity's scene files would hold them: the objects, their scripts and
// the fields set on them. GUIStyle and Texture fields get blank placeholders named after the field.
using System.Linq;
using UnityEngine;

static class Scenes
{
	public static void Register()
	{
		Host.Register("mainMenuScene", () => Script<MainMenuController_Script>(new GameObject("MainMenu")));
		Host.Register("settingsSoundMenu", () => Script<settingSoundVolumeController_Script>(new GameObject("SettingsMenu")));
		Host.Register("levelScene", () => Script<LevelController_Script>(new GameObject("LevelMenu")));
		Host.Register("loadingScene", () => Script<LoadingScript>(new GameObject("Loading")));
		Host.Register("carGarageScene", Garage);
		for (int level = 1; level <= 4; level++) Host.Register("gamePlayScene " + level, Race);
		Host.Register("MainMenu", UguiMainMenu);
		Host.Register("SettingPanel", UguiSettingPanel);
		Host.Register("ShareApp", () => Script<ShareApp>(new GameObject("ShareApp")));
		Host.Register("NewBehaviourScript", () => Script<NewBehaviourScript>(new GameObject("AdTest")));
		Host.Register("StartAppBackPlugin", () => Script<StartAppBackPlugin>(new GameObject("BackKey")));
	}

	static T Script<T>(GameObject o) where T : MonoBehaviour, new()
	{
		var script = o.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
			else if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
		return script;
	}

	static GameObject Body(string name, string tag = "Untagged")
	{
		var body = new GameObject(name) { tag = tag };
		body.AddComponent<Collider>();
		return body;
	}

	static GameObject Inactive(string name)
	{
		var o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static void Garage()
	{
		var garage = Script<GarageController_Script>(new GameObject("Garage"));
		garage.grageCarsArray = Enumerable.Range(1, 6).Select(GarageCar).ToArray();
		var target1 = Body("GarageTarget1");
		target1.AddComponent<GarageTarget1Controller_Script>();
		var target2 = Body("GarageTarget2");
		target2.AddComponent<GarageTarget2Controller_Script1>();
		garage.targetArray = new[] { target1, target2 };
	}

	static GameObject GarageCar(int number)
	{
		var car = Inactive("Car" + number);
		car.AddComponent<Rigidbody>();
		var script = Script<GarageCar_Script>(car);
		script.FrontLeftWheel = car.AddComponent<WheelCollider>();
		script.FrontRightWheel = car.AddComponent<WheelCollider>();
		script.GearRatio = new[] { 4.3f, 2.7f, 1.9f, 1.4f, 1.1f, 0.9f };
		return car;
	}

	static void Race()
	{
		Script<Timer_Script>(new GameObject("Timer"));
		var cars = Script<carsController_Script>(new GameObject("CarsController"));
		cars.playerCarArray = Enumerable.Range(1, 6).Select(n => Body("PlayerCar" + n, "Player")).ToArray();
		var enemies = new[] { Enemy<AI_Script1>(1), Enemy<AI_Script>(2), Enemy<AI_Script2>(3), Enemy<AI_Script3>(4), Enemy<AI_Script3>(5) };
		var gameOver = Inactive("GameOver");
		Script<GameOverController_Script>(gameOver);
		var checkPoints = Enumerable.Range(1, 6).Select(n => Body("CheckPoint" + n, "checkPoints")).ToArray();
		foreach (var checkPoint in checkPoints)
		{
			checkPoint.collider.isTrigger = true;
			Script<CheckPoint_Script>(checkPoint).gameOverScreen = gameOver;
		}
		// The cars start on the first checkpoint.
		foreach (var car in cars.playerCarArray.Concat(enemies)) Host.Trigger(checkPoints[0], car.collider);
	}

	static GameObject Enemy<T>(int number) where T : MonoBehaviour, new()
	{
		var car = Body("Enemy_AICar0" + number);
		car.AddComponent<T>();
		return car;
	}

	static void UguiMainMenu()
	{
		var menu = new GameObject("MainMenu");
		menu.AddComponent<AudioSource>();
		var script = menu.AddComponent<MainMenu>();
		script.MainMenuPanel = new GameObject("MainMenuPanel");
		script.soundOn = new GameObject("soundOn");
		script.ExitPanel = Inactive("ExitPanel");
		script.SettingsPanel = Inactive("SettingsPanel");
		script.soundOff = Inactive("soundOff");
	}

	static void UguiSettingPanel()
	{
		var panel = new GameObject("SettingPanel");
		panel.AddComponent<AudioSource>();
		var script = panel.AddComponent<SettingPanel>();
		script.musicOn = new GameObject("musicOn");
		script.soundOn = new GameObject("soundOn");
		script.musicOff = Inactive("musicOff");
		script.soundOff = Inactive("soundOff");
	}
}

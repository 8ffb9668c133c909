// The host's registry: both scene builders and every prefab builder, as the tests and Program use them.
using UnityEngine;

public static class Builders {
	public const string Menu = "00_MAIN_MENU", Game = "00_GAME";
	// The build: true = PC (GameInfoController.PC_VERSION, starts at the main menu), false = phone (starts at the game).
	public static bool PcVersion { get; private set; }
	public static string FirstScene => PcVersion ? Menu : Game;
	// The Amazon phone build: GameInfoController.ANDROIDPLATFORM = Amazon, and GameCircle's object in the scene.
	public static bool Amazon { get; private set; }

	public static void Register(bool pcVersion, bool amazon = false) {
		PcVersion = pcVersion; Amazon = amazon;
		EngineHost.RegisterScene(Menu, MenuScene.Build);
		EngineHost.RegisterScene(Game, GameScene.Build);
		Prefabs.RegisterAll();
	}
	// EngineHost.Reset, Register, and load the build's first scene (frames are not run).
	public static void Start(bool pcVersion, bool amazon = false) {
		EngineHost.Reset();
		Register(pcVersion, amazon);
		EngineHost.LoadFirstScene(FirstScene);
	}
}

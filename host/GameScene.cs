// PLACEHOLDER (host-main) until host-game writes the 00_GAME scene builder; host-game owns and overwrites this file.
public static class GameScene {
	public static void Build() { Persistent.Build(); }
}

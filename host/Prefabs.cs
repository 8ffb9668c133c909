// PLACEHOLDER (host-main) until host-game writes the prefab builders; host-game owns and overwrites this file.
public static class Prefabs {
	public static void RegisterAll() {}
}

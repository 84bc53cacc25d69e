// Stand-in for the Game Jolt API's trophy service: keeps unlocked trophies in memory and prints the unlock notification.
using System;
using System.Collections.Generic;

public static class GJAPI {
	public static class Trophies {
		static List<int> unlocked = new List<int>();

		public static void Add (int id) {
			if (!unlocked.Contains(id)) unlocked.Add(id);
		}
	}
}

public static class GJAPIHelper {
	public static class Trophies {
		public static void ShowTrophyUnlockNotification (int id) {
			Console.WriteLine("trophy unlocked: " + id);
		}
	}
}

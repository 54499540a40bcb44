// The engine stand-in keeps one scene in statics, so tests run one at a time; each test starts a
// fresh Host (a new start of the program) with its own saved-settings file.
using System.IO;
using Player;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	public static Host Start(string scene = null)
	{
		PlayerPrefs.Path = Path.Combine(Path.GetTempPath(), "rodeio-test-" + System.Guid.NewGuid().ToString("N") + ".prefs");
		Host host = new Host();
		if (scene != null)
			host.Load(scene);
		return host;
	}
}

// The host, in place of Unity's player and scene: builds the scene and runs a frame for each line of input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	public static Splash splash;
	public static PlayerController[] players;

	/// <summary>
	/// Runs before Main and registers Build as scene index 0, which Main's LoadScene(0) then calls.
	/// </summary>
	static Program() => SceneManager.scenes.Add(Build);

	static void Main()
	{
		SceneManager.LoadScene(0);
		while (!Application.quit && Console.ReadLine() is { } line)
		{
			// Each input line is the space-separated set of keys held for one 0.1-second frame,
			// such as "Horizontal1 -Vertical2"; an empty line holds none.
			Input.held = new(line.Split());
			// Read before the frame runs, so the splash is dismissed only if it was showing when
			// this frame began.
			var press = Input.held.Contains("Mouse0") && splash.ui.activeSelf;
			Engine.Frame(.1f);
			if (press)
				splash.disableSplash();
			// Prints the current direction, or "-" when nothing overlaps, then "wins" or the
			// slider score for each player, for example "- 0 0".
			Console.WriteLine(string.Join(" ", players.Select(p => p.winner.activeSelf ? "wins" : p.score.value + "").Prepend(GenerateDirection.isOverlapped ? GenerateDirection.dir : "-")));
		}
	}

	public static void Build()
	{
		var arrow = new GameObject();
		// Taken out of the scene, so this template is never started or updated and OverlapCircle
		// never finds it.
		GameObject.scene.Remove(arrow);
		arrow.transform.position = new(0, 5, 0);
		arrow.AddComponent<Collider2D>().radius = .5f;
		arrow.AddComponent<DestroyDirection>();

		var game = new GameObject();
		game.AddComponent<AudioSource>();
		game.AddComponent<AudioSource>();
		var generator = game.AddComponent<GenerateDirection>();
		generator.directions = arrow;
		generator.time = 1;
		generator.overlappedChecker = game.transform;
		generator.arrowCircle = game.AddComponent<SpriteRenderer>();
		splash = game.AddComponent<Splash>();
		splash.ui = new GameObject();
		splash.bgm = splash.ui.AddComponent<AudioSource>();

		var restart = Hidden();
		restart.AddComponent<restart>().ui = splash.ui;
		players = new PlayerController[2];
		for (int i = 0; i < 2; i++)
		{
			var player = new GameObject();
			var p = players[i] = player.AddComponent<PlayerController>();
			p.playerNumber = i + 1;
			p.score = player.AddComponent<Slider>();
			p.winner = Hidden();
			p.restart = restart;
			player.AddComponent<Animator>();
		}
	}

	/// <summary>
	/// Engine.Frame skips inactive objects, so their scripts neither start nor update until
	/// activated.
	/// </summary>
	static GameObject Hidden() => new() { activeSelf = false };
}

// The host, standing in for Unity's player and editor scene: it builds the scene and runs a frame for each line of input.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	public static Splash splash;
	public static PlayerController[] players;

	static Program() => SceneManager.scenes.Add(Build);

	static void Main()
	{
		SceneManager.LoadScene(0);
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			Input.held = new(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			var press = Input.held.Contains("Mouse0") && splash.ui.activeSelf;
			Engine.Frame(.1f);
			if (press)
				splash.disableSplash();
			Console.WriteLine(string.Join(" ", players.Select(p => p.winner.activeSelf ? "wins" : p.score.value + "").Prepend(GenerateDirection.isOverlapped ? GenerateDirection.dir : "-")));
		}
	}

	public static void Build()
	{
		var arrow = new GameObject();
		GameObject.scene.Remove(arrow);
		arrow.transform.position = new Vector3(0, 5, 0);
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
			players[i] = player.AddComponent<PlayerController>();
			players[i].playerNumber = i + 1;
			players[i].score = player.AddComponent<Slider>();
			players[i].winner = Hidden();
			players[i].restart = restart;
			player.AddComponent<Animator>();
		}
	}

	static GameObject Hidden()
	{
		var o = new GameObject();
		o.SetActive(false);
		return o;
	}
}

/*
 * Drives the game scripts through the stub engine with xUnit: each test builds objects, holds keys
 * with Play, runs 0.1-second frames and checks arrows, scores, restart, quit and logged output.
 * Scene, Input and Time are static, so the tests share that state.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// xUnit makes a new instance per test, so this empties the shared scene before each test,
	/// while Time.time keeps running across tests.
	/// </summary>
	public GameTests() => GameObject.scene.Clear();

	static void Play(int frames, params string[] keys)
	{
		Input.held = new(keys);
		for (int i = 0; i < frames; i++)
			Engine.Frame(.1f);
	}

	/// <summary>
	/// The template arrow is out of the scene, so this counts only the spawned copies.
	/// </summary>
	static int Arrows() => GameObject.scene.Count(o => o.GetComponent<DestroyDirection>());

	[Fact]
	public void SplashHoldsArrowsUntilDismissed()
	{
		Program.Build();
		Play(30);
		Assert.Equal(0, Arrows());
		Program.splash.disableSplash();
		Play(45, "Horizontal1", "Vertical1", "-Horizontal2");
		Assert.True(Program.splash.bgm.isPlaying);
		Assert.Equal(2, Arrows());
		Assert.Equal(0, Program.players.Sum(p => p.score.value));
	}

	[Fact]
	public void PressingEachArrowWinsThenClickRestartsAndEscapeQuits()
	{
		Program.Build();
		Play(1);
		Program.splash.disableSplash();
		for (int i = 0; i < 230; i++)
		{
			// While an arrow overlaps, its angle divided by 90 picks the key (0 gives Horizontal,
			// 90 Vertical, 180 -Horizontal), and the player number is appended so both players
			// press it.
			var key = GenerateDirection.isOverlapped ? new[] { "Horizontal", "Vertical", "-Horizontal" }[(int)GenerateDirection.obj.transform.angle / 90] : "";
			Play(1, key + 1, key + 2);
		}
		Assert.Equal(100, Program.players[0].score.value);
		Assert.Equal(0, Program.players[1].score.value);
		var winner = Program.players[0].winner;
		Play(1, "Mouse0");
		Assert.DoesNotContain(winner, GameObject.scene);
		Assert.Equal(0, Program.players[0].score.value);
		Play(1, "Escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void TrialScriptsMoveAndLogOverlap()
	{
		var log = new StringWriter();
		Console.SetOut(log);
		var mover = new GameObject();
		mover.AddComponent<TestMove>().playerNumber = 1;
		mover.AddComponent<Collider2D>();
		new GameObject().AddComponent<TestOverlap>();
		Play(1);
		Play(2, "Horizontal1", "-Vertical1");
		Assert.Equal(new Vector3(2, -2, 0), mover.transform.position);
		Assert.Equal("idle\ncollided\n", log.ToString());
	}
}

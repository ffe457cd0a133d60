/*
 * Runs the game through the example host: each test loads a scene, feeds it input lines frame by
 * frame, then checks components, the scene name, saved prefs or console output. Tap pixels on the
 * 1080x1920 screen map to world units at 192 pixels a unit around the centre (540, 960).
 */
using UnityEngine;
using Xunit;

// The host and the stand-ins keep static state: the tests stay in one class, run one at a time.
public class GameTests {
	/// <summary>
	/// xUnit builds a fresh instance for each test, so this clears the high score and quit flag
	/// left by earlier tests.
	/// </summary>
	public GameTests() {
		PlayerPrefs.SetInt("highscore", 0);
		Application.quit = false;
	}

	static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void OnlyATapOnPlayStartsTheGame() {
		Host.Load("Start");
		var click = Get<AudioSource>("Start");
		// Pixel (540, 100) maps to world y of about -4.48, below the Play box (y -2.5 to -1.5);
		// (540, 576) maps to (0, -2), its centre.
		Host.Frame("tap 540 100");
		Assert.False(click.isPlaying);
		Host.Frame("tap 540 576");
		Assert.True(click.isPlaying);
		Assert.Equal("Main", Host.scene);
	}

	[Fact]
	public void BackQuitsFromStart() {
		Host.Load("Start");
		Host.Frame("back");
		Assert.True(Application.quit);
	}

	[Theory]
	[InlineData("Start")]
	[InlineData("Main")]
	public void TheBackgroundFillsTheView(string level) {
		Host.Load(level);
		var scale = Get<Transform>("Background").localScale;
		// The view is 10 units high and 10 × 1080 / 1920 = 5.625 wide, so each scale stretches the
		// 4.32 by 7.68 sprite to fill it.
		Assert.Equal(5.625f / 4.32f, scale.x, 4);
		Assert.Equal(10 / 7.68f, scale.y, 4);
		Assert.Equal(0, scale.z);
	}

	[Fact]
	public void EachTapOnTheBallScoresAndLiftsIt() {
		Host.Load("Main");
		var script = Get<SoccerBallScript>("Ball");
		var body = Get<Rigidbody2D>("Ball");
		Assert.Equal("High Score:  0", script.highscoretext.text);
		body.velocity = new Vector2(1, -3);
		// Pixel y 1300 maps to about 1.77 and 1400 to about 2.29, both inside the ball's box from
		// 1.5 to 2.5; the last tap lands near (-2.29, -4.48) and misses.
		Host.Frame("tap 540 1300"); // below the centre
		script.gameObject.SendMessage("FixedUpdate"); // a second physics step in the frame
		Assert.True(Get<AudioSource>("Ball").isPlaying);
		Assert.Equal("1", script.scoretext.text);
		Assert.Equal(Vector2.zero, body.velocity);
		Assert.Equal(new Vector2(0, 2000), body.totalForce);
		Assert.Equal(50, body.totalTorque);
		Host.Frame("tap 540 1400"); // above it: up again, turning the other way
		Assert.Equal(new Vector2(0, 4000), body.totalForce);
		Assert.Equal(0, body.totalTorque);
		Host.Frame("tap 100 100");
		Assert.Equal(2, script.score);
	}

	[Fact]
	public void BackLeavesMainForStart() {
		Host.Load("Main");
		Host.Frame("back");
		Assert.Equal("Start", Host.scene);
	}

	[Fact]
	public void AFallEndsTheRoundAndKeepsTheHighScore() {
		Host.Load("Main");
		Host.Frame("tap 540 1344");
		Host.Frame("tap 540 1344");
		Host.Frame("fall");
		Assert.Equal(0, Get<SoccerBallScript>("Ball").score);
		Assert.Equal("High Score:  2", Get<GUIText>("HighScore").text);
		Host.Frame("tap 540 1344");
		Host.Frame("fall");
		Assert.Equal(2, PlayerPrefs.GetInt("highscore"));
		// Only the ball ends a round.
		GameObject.Find("Floor").SendMessage("OnTriggerEnter2D", Get<Collider2D>("Floor"));
		Assert.False(Get<AudioSource>("Floor").isPlaying);
		Assert.Null(Application.levelToLoad);
	}

	[Fact]
	public void TheWallsStandJustPastTheEdges() {
		Host.Load("Main");
		var left = Get<Transform>("LeftWall");
		var right = Get<Transform>("RightWall");
		// Half the view's width is 5.625 / 2 = 2.8125 units.
		Assert.Equal(-2.8125f - left.localScale.x * 0.1f, left.position.x, 4);
		Assert.Equal(2.8125f + right.localScale.x * 0.1f, right.position.x, 4);
	}

	[Fact]
	public void MainRequestsABannerAtTheTop() {
		// BannerView.LoadAd writes its request to the console, which this captures.
		var output = new StringWriter();
		Console.SetOut(output);
		Host.Load("Main");
		Assert.Contains("Ad: Banner requested at the Top", output.ToString());
	}
}

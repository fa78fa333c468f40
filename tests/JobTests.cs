/*
 * Checks the example's frame output: xUnit makes a new instance per test, so the constructor
 * rebuilds the scene before each, and each test plays input lines through Host.Frame and matches
 * the printed state by its start, a substring or its end.
 */
using Xunit;

// The scene and Input are static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class JobTests {

	public JobTests () {
		Host.Build ();
	}

	[Fact]
	public void WalkClampsSpeedAndFlipsBothWays () {
		Assert.StartsWith ("velocity=(1, 0) scaleX=-1 ", Host.Frame ("right"));
		Assert.StartsWith ("velocity=(-1, 0) scaleX=1 ", Host.Frame ("left"));
	}

	[Fact]
	public void JumpPushesUpOnlyFromTheGround () {
		// The trailing 0 skips FixedUpdate, so only this frame's Update sees the jump press.
		Assert.StartsWith ("velocity=(0, 20) ", Host.Frame ("jump 0"));
		Host.Frame ("jump"); // closes the menu that the first press opened
		Assert.StartsWith ("velocity=(0, 20) ", Host.Frame ("jump"));
	}

	[Fact]
	public void MenuOpensFreezingTheHeroAndCloses () {
		Assert.StartsWith ("velocity=(0, 20) scaleX=1 menu=True controller=False ", Host.Frame ("jump"));
		Assert.StartsWith ("velocity=(0, 20) scaleX=1 menu=True controller=False ", Host.Frame ("right"));
		Assert.Contains (" menu=False controller=True ", Host.Frame ("jump"));
	}

	[Fact]
	public void ClickRemovesTheItemOnlyWhileTheMenuIsClosed () {
		Host.Frame ("jump");
		Assert.Contains (" item=True ", Host.Frame ("click"));
		Host.Frame ("jump");
		Assert.Contains (" item=False ", Host.Frame ("click"));
	}

	[Fact]
	public void OnlyTheDarkBackgroundShowsAtStart () {
		Assert.Contains (" menu=False controller=True item=True room=0 shown=aDark camera", Host.Frame (""));
	}

	[Fact]
	public void OnlyThePlayerSetsTheRoom () {
		// Room2 receives the trigger first with the item's collider, then with the hero's.
		Assert.Contains (" room=0 ", Host.Frame ("enter Room2 Item"));
		Assert.Contains (" room=2 ", Host.Frame ("enter Room2 Hero"));
	}

	[Fact]
	public void CameraGlidesToItsSpotOnlyOnceThePlayerTouches () {
		Host.Frame ("enter CameraTrigger Item");
		Assert.EndsWith ("camera=(0, 0, -10)", Host.Frame (""));
		Host.Frame ("enter CameraTrigger Hero");
		// The touching frame, these 100 and the checked one make 102 frames since the touch.
		for (int i = 0; i < 100; i++)
			Host.Frame ("");
		Assert.EndsWith ("camera=(2.02, -1.67, -10)", Host.Frame (""));
	}
}

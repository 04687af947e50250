using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void J01_SplashOpensStartMenuAfterFourSecondsOfGameTime ()
	{
		Engine.AddScene ("splash", () => Add<SplashManager> ());
		Engine.AddScene ("startMenu", () => { });
		SceneManager.LoadScene ("splash");
		Engine.Step ();
		Engine.Run (3.9f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);
	}
}

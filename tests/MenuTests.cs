/*
 * The menu's jobs: the title, picking a track, the menu actions, the showcase car and the ad toggle.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds the menu with the example's builder, drives it with the text commands a player
/// types, and then reads GUI.drawn, the captured console or the engine's statics; because those
/// statics outlive a test, any value a test checks is set first.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void TheTitleIsDrawnInLandscape()
	{
		// Both start opposite to what is asserted, so passing proves that the menu's first frame
		// changed them.
		Screen.orientation = ScreenOrientation.Portrait;
		GUI_Menu.label = false;
		Load("Menu");
		Run("wait 0.25");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.True(GUI_Menu.label);
		Assert.Contains(new Drawn("Label", new Rect(290, 110, 0, 0), "CAR RACING DRIVE 3D", "Text_Main"), GUI.drawn);
	}

	[Fact]
	public void ClickingATrackShowsLoadingThenLoadsIt()
	{
		Load("Menu");
		// The click runs OnMouseDown in the next frame, and the level it asks for loads at that
		// frame's end, so GUI.drawn still holds that frame's Repaint while the track's objects
		// already exist.
		Run("wait 0.25", "click Scene_4", "wait 0.25");
		Assert.False(GUI_Menu.label);
		Assert.False(Shows("CAR RACING DRIVE 3D"));
		Assert.Contains(new Drawn("DrawTexture", new Rect(0, 0, 1280, 720), "Background", null), GUI.drawn);
		Assert.Contains(new Drawn("Label", new Rect(540, 360, 0, 0), "Loading", "Loading"), GUI.drawn);
		Assert.Equal("Scene_4", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("ScoreBoard"));
	}

	[Fact]
	public void MenuLoadsALevelAndOpensAnAddress()
	{
		Load("Menu");
		Run("send Menu OpenURL http://localhost/", "send Menu LoadScene Scene_7", "wait 0.25");
		Assert.Equal("http://localhost/", Application.openedURL);
		Assert.Equal("Scene_7", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("Checkpoint"));
	}

	[Fact]
	public void TheCarTurnsTwentyDegreesASecondAndLogsAClickOnlyWithMouse0()
	{
		Load("Menu");
		// One frame of 0.5 s and two of 0.25 s make one second, so 20 degrees is the turn for one
		// second.
		Engine.Frame(0.5f);
		Run("wait 0.5");
		Assert.Equal(new Vector3(0, 20, 0), GameObject.Find("Car").transform.eulerAngles);
		// A sent OnMouseDown runs with mouse 0 not held, while a click holds mouse 0 through that
		// frame.
		Run("send Car OnMouseDown");
		Assert.Equal(0, Printed("Box Clicked!"));
		Run("click Car", "wait 0.25");
		Assert.Equal(1, Printed("Box Clicked!"));
	}

	[Fact]
	public void TheAdButtonTurnsTheAdOffAndOn()
	{
		Load("Menu");
		Run("send AdButton Admob_Popup false");
		Assert.Null(GameObject.Find("AdMob"));
		Run("send AdButton Admob_Popup true");
		Assert.NotNull(GameObject.Find("AdMob"));
	}
}

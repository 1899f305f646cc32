/*
 * Loads the Menu level and checks that it shows the saved high score and money, remembers the
 * sound choice across reloads and opens its levels.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
	[Fact]
	public void ShowsSavedScoreAndMoney()
	{
		PlayerPrefs.SetInt("highscore", 120);
		PlayerPrefs.SetInt("money", 40);
		Load("Menu");
		Assert.Contains("HighScore: 120", Texts());
		Assert.Contains("Money: 40", Texts());
	}

	[Fact]
	public void SoundButtonsSaveTheChoiceAndSwap()
	{
		Load("Menu");
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
		// SoundOn stores 1 and swaps to the SoundOff button; SoundOff stores 0 and swaps back.
		Click("SoundOn");
		Assert.Equal(1, PlayerPrefs.GetInt("MusicOnOff"));
		Assert.False(Shown("SoundOn"));
		Assert.True(Shown("SoundOff"));

		Load("Menu");
		Assert.True(Shown("SoundOff"));
		Click("SoundOff");
		Assert.Equal(0, PlayerPrefs.GetInt("MusicOnOff"));
		Assert.True(Shown("SoundOn"));
		Assert.False(Shown("SoundOff"));
	}

	[Fact]
	public void StartGameAndGarageOpenTheirLevels()
	{
		Load("Menu");
		Click("StartGame");
		Assert.Equal("Game", Application.loadedLevelName);
		Load("Menu");
		Click("Garage");
		Assert.Equal("Garage", Application.loadedLevelName);
	}
}

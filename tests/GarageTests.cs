/*
 * Drives the Garage level by clicking its buttons and checks the PlayerPrefs it writes: the
 * selected car index, the ownership and upgrade keys, money and the colour code. Paint reads the
 * colour of the displayed car for the colour test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GarageTests : Level
{
	static Color Paint(string car)
	{
		return GameObject.Find(car).GetComponentInChildren<Renderer>().material.color;
	}

	[Fact]
	public void NextAndPrevWrapThroughTheCarsAndShowPricesOfUnowned()
	{
		Load("Garage");
		Click("NextCar");
		Click("PrevCar");
		// Going back a car, Garage.Update still shows the previous one for a frame.
		Engine.Frame();
		// Next followed by Prev ends back on Car5, the car at saved index 4, which needs no
		// purchase.
		Assert.Equal(new[] { "Car5" }, Named("Car"));
		Assert.Equal(4, PlayerPrefs.GetInt("SavedCar"));
		Assert.False(Shown("BuyCar"));
		Assert.DoesNotContain(Texts(), t => t.StartsWith("Cost"));

		Click("PrevCar");
		Assert.Equal(new[] { "Car3" }, Named("Car"));
		Assert.Equal(2, PlayerPrefs.GetInt("SavedCar"));
		Assert.True(Shown("BuyCar"));
		Assert.Contains("Cost: 6500", Texts());

		Click("NextCar");
		Assert.Equal(new[] { "Car5" }, Named("Car"));
		// From Car5, one Next wraps round to Car1 at index 0.
		Click("NextCar");
		Assert.Equal(new[] { "Car1" }, Named("Car"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedCar"));
		Assert.Contains("Cost: 250", Texts());
	}

	[Fact]
	public void BuyCarTakesThePriceOnlyWhenMoneyCoversIt()
	{
		PlayerPrefs.SetInt("money", 249);
		Load("Garage");
		Click("NextCar");
		// 249 is one short of the 250 price, so nothing is charged or unlocked. After money is
		// raised to 300, the same click leaves 50.
		Click("BuyCar");
		Assert.Equal(249, PlayerPrefs.GetInt("money"));
		Assert.Equal(0, PlayerPrefs.GetInt("Car2"));
		Assert.True(Shown("BuyCar"));

		PlayerPrefs.SetInt("money", 300);
		Engine.Frame();
		Click("BuyCar");
		Assert.Equal(50, PlayerPrefs.GetInt("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car2"));
		Assert.False(Shown("BuyCar"));
		Assert.DoesNotContain(Texts(), t => t.StartsWith("Cost"));
	}

	[Fact]
	public void UpgradeRaisesTheLevelForEachPaymentAndShowsTheParts()
	{
		PlayerPrefs.SetInt("money", 400);
		Load("Garage");
		Click("Upgrades");
		// Each level costs 150, so 400 pays for two levels and leaves 100.
		Click("Upgrade");
		Assert.Equal(1, PlayerPrefs.GetInt("Car5Mod"));
		Assert.Equal(250, PlayerPrefs.GetInt("money"));
		Assert.Equal(new[] { "Part1" }, Named("Part"));

		Click("Upgrade");
		Assert.Equal(2, PlayerPrefs.GetInt("Car5Mod"));
		Assert.Equal(100, PlayerPrefs.GetInt("money"));
		Assert.Equal(new[] { "Part2" }, Named("Part"));

		PlayerPrefs.SetInt("Car5Mod", 1);
		Engine.Frame();
		// With 100 left, the next 150 payment cannot be made and the level stays at 1.
		Click("Upgrade");
		Assert.Equal(1, PlayerPrefs.GetInt("Car5Mod"));
		Assert.Equal(100, PlayerPrefs.GetInt("money"));

		// At level 2 there is nothing left to buy, so nothing is charged.
		PlayerPrefs.SetInt("Car5Mod", 2);
		PlayerPrefs.SetInt("money", 150);
		Engine.Frame();
		Click("Upgrade");
		Assert.Equal(2, PlayerPrefs.GetInt("Car5Mod"));
		Assert.Equal(150, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void ColourButtonsPaintAnOwnedCarAndSaveTheCode()
	{
		Load("Garage");
		Click("NextCar");
		// The colour panel hides its buttons while the car on show is not owned.
		Click("Color");
		Assert.False(Shown("Red"));

		Click("PrevCar");
		Click("Red");
		Assert.Equal(2, PlayerPrefs.GetInt("color"));
		Assert.Equal(Color.red, Paint("Car5"));
		Click("Yellow");
		Assert.Equal(5, PlayerPrefs.GetInt("color"));
		Assert.Equal(Color.yellow, Paint("Car5"));
	}

	[Fact]
	public void RewardVideoPaysOnlyOnceTheMenuStartedTheAdService()
	{
		// The Level constructor clears Advertisement.initialized, so the video pays nothing until
		// the Menu has been loaded; after that it adds 100.
		PlayerPrefs.SetInt("money", 40);
		Load("Garage");
		Click("ShowRewardVideo");
		Assert.Equal(40, PlayerPrefs.GetInt("money"));

		Load("Menu");
		Click("Garage");
		Click("ShowRewardVideo");
		Assert.Equal(140, PlayerPrefs.GetInt("money"));
	}

	[Fact]
	public void PanelsToggleAndExitsLeave()
	{
		Load("Garage");
		Click("Color");
		Click("Upgrades");
		Assert.True(Shown("ColorMenu"));
		Assert.True(Shown("UpgradeMenu"));
		// A second click on each button hides its panel again.
		Click("Color");
		Click("Upgrades");
		Assert.False(Shown("ColorMenu"));
		Assert.False(Shown("UpgradeMenu"));

		Click("Play");
		Assert.Equal("Game", Application.loadedLevelName);
		Load("Garage");
		Click("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void ResetSetsProgressBackToZero()
	{
		foreach (string key in new[] { "money", "color", "Car1Mod", "Car5Mod", "Car2", "Car5" })
		{
			PlayerPrefs.SetInt(key, 7);
		}
		PlayerPrefs.SetInt("MusicOnOff", 1);
		Load("Garage");
		// Reset zeroes the money, colour, upgrade and ownership keys but leaves the sound choice
		// alone.
		Click("Reset");
		Assert.All(new[] { "money", "color", "Car1Mod", "Car5Mod", "Car2", "Car5" }, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
		Assert.Equal(1, PlayerPrefs.GetInt("MusicOnOff"));
	}
}

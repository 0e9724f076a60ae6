/*
 * Tests for the map, the shop and the start screen, run on the scene the host opens and on the map
 * scene. A map button's colour gives its state: blue locked, yellow open and next, green passed.
 * Shop slots hold 1 for not owned, 2 for owned and 3 for in use; trail n sits at slot n and skin n
 * at slot 15 + n. The other tests cover the first-launch logo, the Facebook link, the help window
 * and the goods handed to the store.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game {
	static Color ButtonColor (string name) { return Get<Button>(name).colors.normalColor; }
	static int[] Shop { get { return PlayerPrefsX.GetIntArray("Shop"); } }

	[Fact]
	public void World22ButtonsAreLockedThenOpenTheirLevelThenPassed () {
		Do("tap MapButton", "run 1");
		Assert.Equal("map", Application.loadedLevelName);
		// With nothing passed W22_1 is blue and a tap on it keeps the map.
		Assert.Equal(Color.blue, ButtonColor("W22_1"));
		Do("tap W22_1", "run 1");
		Assert.Equal("map", Application.loadedLevelName);
		// Prefs are set directly and the colours follow one frame later without a reload: two
		// World22 levels passed make W22_2 green and W22_3 yellow, which opens level 43.
		PlayerPrefs.SetInt("LevelsPassedW21", 1);
		PlayerPrefs.SetInt("LevelsPassedW22", 2);
		Do("run 1");
		Assert.Equal(Color.green, ButtonColor("W22_2"));
		Assert.Equal(Color.yellow, ButtonColor("W22_3"));
		Do("tap W22_3", "run 1");
		Assert.Equal(43, Application.loadedLevel);
	}

	[Fact]
	public void World31ButtonsOpenAfterWorld31Progress () {
		Do("load map");
		// W31_1 stays disabled with no World31 progress; with 2 passed and a reload, W31_3 opens
		// level 63.
		Assert.False(Get<Button>("W31_1").enabled);
		PlayerPrefs.SetInt("LevelsPassedW31", 2);
		Do("load map", "run 1");
		Assert.Equal(Color.green, ButtonColor("W31_2"));
		Assert.Equal(Color.yellow, ButtonColor("W31_3"));
		Do("tap W31_3", "run 1");
		Assert.Equal(63, Application.loadedLevel);
	}

	[Fact]
	public void BonusButtonsStayLockedUpToFiveLevelsAndOpenAtTheirMilestone () {
		PlayerPrefs.SetInt("LevelsPassedW21", 5);
		PlayerPrefs.SetInt("LevelsPassed", 5);
		Do("load map", "run 1");
		Assert.Equal(Color.blue, ButtonColor("Bonus3"));
		// At 5 levels Bonus3 is still blue; at 14 Bonus1 and Bonus3 turn yellow while Bonus2 stays
		// blue.
		PlayerPrefs.SetInt("LevelsPassed", 14);
		Do("load map", "run 1");
		Assert.Equal(Color.yellow, ButtonColor("Bonus1"));
		Assert.Equal(Color.blue, ButtonColor("Bonus2"));
		Assert.Equal(Color.yellow, ButtonColor("Bonus3"));
		Do("tap Bonus3", "run 1");
		Assert.Equal("bonus3", Application.loadedLevelName);
	}

	[Fact]
	public void FirstShopVisitSetsItUpAndACellShowsItsPrices () {
		Do("run 1");
		// One frame sets up the array: trails 1 to 4 read 3, 2, 2, 1 and skins at slots 16 to 18
		// read 3, 2, 1, so the first of each is in use.
		Assert.Equal(new[] { 3, 2, 2, 1 }, Shop.Skip(1).Take(4));
		Assert.Equal(new[] { 3, 2, 1 }, Shop.Skip(16).Take(3));
		Do("tap Cell4", "run 1");
		// Cell4 costs 30 G and 1 D; Cell2 is owned, so its price shows 0 in black.
		Assert.Equal("30", Get<Text>("GPrice").text);
		Assert.Equal("1", Get<Text>("DPrice").text);
		Do("tap Cell2", "run 1");
		Assert.Equal("0", Get<Text>("GPrice").text);
		Assert.Equal(Color.black, Get<Text>("GPrice").color);
	}

	[Fact]
	public void BuyingWithTooLittleMoneyShowsNotEnoughAndSpendsNothing () {
		Do("run 1");
		PlayerPrefs.SetInt("Gmoney", 29);
		PlayerPrefs.SetInt("Dmoney", 5);
		// 29 is one short of Cell4's 30, so NotEnough animates and neither the money nor slot 4
		// changes.
		Do("tap Cell4", "run 1", "tap Buy", "run 1");
		Assert.True(Get<Animator>("NotEnough").GetBool("animate"));
		Assert.Equal(29, PlayerPrefs.GetInt("Gmoney"));
		Assert.Equal(1, Shop[4]);
	}

	[Fact]
	public void BuyingWithEnoughMoneySpendsBothAndOwnsTheItem () {
		Do("run 1");
		PlayerPrefs.SetInt("Gmoney", 100);
		PlayerPrefs.SetInt("Dmoney", 5);
		Do("tap Cell4", "run 1", "tap Buy", "run 1");
		// 100 - 30 = 70 and 5 - 1 = 4, and slot 4 goes from 1 to 2.
		Assert.Equal("70", Get<Text>("GMoney").text);
		Assert.Equal("4", Get<Text>("DMoney").text);
		Assert.Equal(2, Shop[4]);
		Assert.False(Get<Animator>("NotEnough").GetBool("animate"));
	}

	[Fact]
	public void UsingAnOwnedTrailOrSkinPutsThePreviousOneBack () {
		Do("run 1", "tap Cell2", "run 1", "tap Buy", "run 1", "tap Cell17", "run 1", "tap Buy", "run 1");
		// Cell2 and Cell17 start owned, so Buy puts them in use: UseTrail and UseSkin become 2 and
		// trail 1 and skin 1 drop from 3 to 2.
		Assert.Equal(2, PlayerPrefs.GetInt("UseTrail"));
		Assert.Equal(2, PlayerPrefs.GetInt("UseSkin"));
		Assert.Equal(new[] { 2, 3 }, Shop.Skip(1).Take(2));
		Assert.Equal(new[] { 2, 3 }, Shop.Skip(16).Take(2));
	}

	[Fact]
	public void TabsSwitchTheShopTitle () {
		Do("tap TabSkins", "run 1");
		Assert.Equal("Skins", Get<Text>("ShopTitle").text);
		Do("tap TabTrails", "run 1");
		Assert.Equal("Trails", Get<Text>("ShopTitle").text);
	}

	[Fact]
	public void FirstLaunchShowsLogoAndBlackScreenFor5SecondsAndNotAgain () {
		Assert.True(Get<Animator>("Logo").GetBool("animate"));
		Assert.Equal(1f, Get<Renderer>("BlackScreen").material.color.a);
		// At the stub's 0.02 s per frame, 240 runs are 4.8 s and 260 are 5.2 s, either side of
		// five seconds.
		Do("run 240");
		Assert.Equal(1f, Get<Renderer>("BlackScreen").material.color.a);
		Do("run 20");
		Assert.Equal(0f, Get<Renderer>("BlackScreen").material.color.a);
		// A second load of the start scene in the same test shows neither the logo nor the black
		// screen.
		Do("load 0");
		Assert.False(Get<Animator>("Logo").GetBool("animate"));
		Assert.Equal(0f, Get<Renderer>("BlackScreen").material.color.a);
	}

	[Fact]
	public void FacebookOpensTheEscapedFeedDialogOnce () {
		Do("tap Facebook", "run 5");
		// Five runs still give one OpenURL line; spaces become + and the redirect's colon and
		// slashes %3A and %2F, as the stub's EscapeURL encodes.
		string[] urls = output.ToString().Split('\n').Where(l => l.StartsWith("OpenURL")).ToArray();
		Assert.Single(urls);
		Assert.StartsWith("OpenURL http://www.facebook.com/dialog/feed?app_id=", urls[0]);
		Assert.Contains("&name=Check+out+the+new+logical+game!&caption=Smart+Pointer&", urls[0]);
		Assert.Contains("&redirect_uri=https%3A%2F%2Fwww.facebook.com%2F", urls[0]);
	}

	[Fact]
	public void HelpUsOpensAndClosesItsWindowAndTheCloseButtonClosesIt () {
		Do("tap HelpUs", "run 1");
		Assert.True(Get<Animator>("HelpUsWindow").GetBool("animate"));
		Do("tap HelpUs", "run 1");
		Assert.False(Get<Animator>("HelpUsWindow").GetBool("animate"));
		// HelpUs toggles the window, and HelpUsClose shuts it as well.
		Do("tap HelpUs", "run 1", "tap HelpUsClose", "run 1");
		Assert.False(Get<Animator>("HelpUsWindow").GetBool("animate"));
	}

	[Fact]
	public void TheStartHandsTheSixMoneyPacksToTheStore () {
		// The store stub prints one line per good at Initialize, its price in invariant culture,
		// so six lines mean six goods.
		Assert.Equal(6, Regex.Matches(output.ToString(), "^store: ", RegexOptions.Multiline).Count);
		Assert.Contains("store: 50dmoney 50dmoney 3.95", output.ToString());
	}
}

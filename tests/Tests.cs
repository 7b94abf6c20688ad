/*
 * Runs the Menu, Loading and Game scenes through Example as Main would, then checks saved prefs
 * and the state of objects found by name. Each test first clears prefs with DeleteAll, since
 * PlayerPrefs and Example.scene are static and would carry over between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	/// <summary>
	/// Gives null when the current scene has no object of that name.
	/// </summary>
	static GameObject Find(string name) {
		return Example.scene.Find(o => o.name == name);
	}

	[Fact]
	public void LanguageWrapsFromSavedValueAndBackHidesPanel() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetString("language", "vietnam");
		Example.Load("Menu");
		// Right from vietnam wraps to english and Left from english wraps back, so the order is
		// english, japan, vietnam.
		Example.Click("Choose_language", "Choose_LanguageRight");
		Assert.Equal("english", PlayerPrefs.GetString("language"));
		Example.Click("Choose_language", "Choose_LanguageLeft");
		Assert.Equal("vietnam", PlayerPrefs.GetString("language"));
		Example.Click("Choose_language", "Choose_LanguageLeft");
		Assert.Equal("japan", PlayerPrefs.GetString("language"));
		Example.Click("Choose_language", "back");
		Assert.False(Find("languagePanel").activeSelf);
	}

	[Fact]
	public void TitleShowsSavedLanguageAndJapanWhenNoneIsSaved() {
		PlayerPrefs.DeleteAll();
		Example.Load("Menu");
		Assert.Equal("プレイ", Find("title").GetComponent<Text>().text);
		// With no saved language the title shows Japanese, yet one Right step reaches English and
		// one Left step reaches Vietnamese.
		Example.Click("Choose_language", "Choose_LanguageRight");
		Assert.Equal("Play", Find("title").GetComponent<Text>().text);
		Example.Click("Choose_language", "Choose_LanguageLeft");
		Assert.Equal("Chơi", Find("title").GetComponent<Text>().text);
	}

	[Fact]
	public void StarsUnlockCharactersAndSelectionIsSaved() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("star1", 4);
		PlayerPrefs.SetInt("star2", 5);
		// star4 is never summed, because loadStar.Allstar stops at the missing star3.
		PlayerPrefs.SetInt("star4", 8);
		Example.Load("Menu");
		Assert.False(Find("lock2").activeSelf);
		Assert.True(Find("lock3").activeSelf);
		Assert.Equal(new Color32(56, 56, 56, 255), Find("character3").GetComponent<Image>().color);
		Example.Click("PlayerSave", "selectNV", 2);
		Assert.Equal(2, PlayerPrefs.GetInt("player"));
		Assert.Equal(new Color32(0, 255, 149, 255), Find("unlock2").GetComponent<Image>().color);
		// Choosing locked character 3 keeps the saved choice at 2 and shows the unlock panel
		// instead.
		Example.Click("PlayerSave", "selectNV", 3);
		Assert.Equal(2, PlayerPrefs.GetInt("player"));
		Assert.True(Find("unlockPanel").activeSelf);
		Assert.Equal("3 more crown to unlock", Find("unlockPanel").GetComponent<Text>().text);
		// 1.8 seconds is 18 frames; by then the selected character 2 is mirrored while character 0
		// is not.
		Example.Wait(1.8f);
		Assert.Equal(-1, Find("character2").transform.localScale.x);
		Assert.Equal(1, Find("character0").transform.localScale.x);
	}

	[Fact]
	public void FiveDiamondsUnlockTheChosenCharacter() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("diamond", 4);
		Example.Load("Menu");
		Assert.Equal("4", Find("diamond").GetComponent<Text>().text);
		Example.Click("PlayerSave", "selectNV", 3);
		Example.Click("PlayerSave", "unlockPlayerNow");
		Assert.True(Find("outOfDiamond").activeSelf);
		Assert.Equal(4, PlayerPrefs.GetInt("diamond"));
		PlayerPrefs.SetInt("diamond", 7);
		// With 7 diamonds the unlock succeeds and spends 5, leaving 2.
		Example.Click("PlayerSave", "unlockPlayerNow");
		Assert.Equal("2", Find("diamond").GetComponent<Text>().text);
		Assert.False(Find("lock3").activeSelf);
		Example.Click("PlayerSave", "selectNV", 3);
		Assert.Equal(3, PlayerPrefs.GetInt("player"));
	}

	[Fact]
	public void LoadingOpensGameWithSavedPlayer() {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("player", 2);
		Example.Load("Loading");
		// 45 frames are not enough to leave Loading; 15 more switch to Game, where only saved
		// player 2 is active.
		Example.Wait(4.5f);
		Assert.NotNull(Find("loading"));
		Example.Wait(1.5f);
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => Find("player" + i).activeSelf));
	}
}

/*
 * Checks the player's first starts: the loading bar, the language screen and its relabelling, the
 * story and its taps, the hand-off to home, and each scene's music and the sound prefs.
 * ToLanguageScreen and ToStory each build a fresh Game on a new prefs file and drive it by
 * commands, and HomeTests reuses them. Restart starts the player again on the same prefs file, so
 * what one start saved decides where the next start goes.
 */
using Xunit;

public class BootTests
{
	// A first start: through the loading bar to the language screen, english marked.
	public static Game ToLanguageScreen()
	{
		var g = new Game();
		// Two seconds of loading bar plus half a second for the language scene load, as the first
		// test measures; three seconds leaves some slack.
		g.Run("wait 3");
		return g;
	}

	public static Game ToStory(string language = "english")
	{
		var g = ToLanguageScreen();
		// English is already marked on a first start, so only other languages need the Language
		// component's lang_set pressed on their button.
		if (language != "english") g.Run("press Language lang_set language_prompt/Panel/" + language + "/btn");
		g.Run("tap language_prompt/Panel/ok_btn", "wait 0.1");
		return g;
	}

	[Fact]
	public void FirstStartShowsTheLoadingBarThenTheLanguageScreen()
	{
		var g = new Game();
		Assert.True(g.Active("Loading_root/LoadingPanel"));
		g.Run("wait 2");
		Assert.Equal("engine", g.Scene);
		Assert.Contains("scene loaded: start_language", g.Run("wait 0.5"));
		// The engine's pending scene name is empty again once the load has finished.
		Assert.Equal("", (string)g.Static("gamelogic_engine", "scene_load_name"));
		Assert.False(g.Active("Loading_root/LoadingPanel"));
		Assert.Equal("english", g.Pref("language_select"));
		Assert.True(g.Active("language_prompt/Panel/english/tick_l"));
		Assert.Equal("1", g.Pref("is_tuto_Level_1"));
	}

	[Fact]
	public void PickingALanguageMovesTheTickAndRelabels()
	{
		var g = ToLanguageScreen();
		g.Run("press Language lang_set language_prompt/Panel/france/btn");
		Assert.Equal("france", g.Pref("language_select"));
		Assert.True(g.Active("language_prompt/Panel/france/tick_l"));
		Assert.False(g.Active("language_prompt/Panel/english/tick_l"));
		Assert.Equal("Bien", g.Label("language_prompt/Panel/ok_btn/Label"));
		Assert.Equal("Langues", g.Label("language_prompt/Panel/language_text"));
		g.Run("tap language_prompt/Panel/german/btn");
		Assert.Equal("german", g.Pref("language_select"));
		Assert.False(g.Active("language_prompt/Panel/france/tick_l"));
		Assert.True(g.Active("language_prompt/Panel/german/tick_l"));
		Assert.Equal("Gut", g.Label("language_prompt/Panel/ok_btn/Label"));
	}

	[Fact]
	public void ConfirmLoadsTheStory()
	{
		var g = ToLanguageScreen();
		Assert.Contains("scene loaded: story", g.Run("tap language_prompt/Panel/ok_btn"));
		var portuguese = ToStory("portuguese");
		Assert.Equal("Olá, Kristy. Como você está ?", portuguese.Label("Story/line0/Label"));
		Assert.Equal("Toque para continuar...", portuguese.Label("Story/tap_to_cont"));
	}

	[Fact]
	public void NineTapsTellTheStoryThenGoHomeAndTheNextStartSkipsIt()
	{
		var g = ToStory("france");
		Assert.Equal("Salut, Kristy. Comment allez-vous ?", g.Label("Story/line0/Label"));
		for (int i = 1; i < 9; i++)
		{
			g.Run("tap Story/tap_btn");
			Assert.True(g.Active("Story/line" + i));
			Assert.False(g.Active("Story/line" + (i - 1)));
		}
		Assert.StartsWith("Venez", g.Label("Story/line8/Label"));
		// Before the last tap the key is unset, and the prefs command may print it as (none),
		// which is mapped to empty here.
		Assert.Equal("", g.Pref("story_entry").Replace("(none)", ""));
		g.Run("tap Story/tap_btn");
		Assert.Equal("1", g.Pref("story_entry"));
		Assert.True(g.Active("Loading_root/LoadingPanel"));
		Assert.Contains("scene loaded: home", g.Run("wait 2.5"));
		// The same prefs file now holds story_entry at 1, so this start goes straight to home.
		var again = g.Restart();
		Assert.Contains("scene loaded: home", again.Run("wait 2.5"));
	}

	[Fact]
	public void SkipGoesHomeAtOnce()
	{
		var g = ToStory();
		g.Run("tap Story/skip_btn");
		Assert.Equal("1", g.Pref("story_entry"));
		Assert.Contains("scene loaded: home", g.Run("wait 2.5"));
	}

	[Fact]
	public void StartBeforeTheStoryEndedGoesToTheStory()
	{
		var g = ToStory();
		// story_entry is still unset, so the new start returns to the story.
		Assert.Contains("scene loaded: story", g.Restart().Run("wait 2.5"));
	}

	[Fact]
	public void EachSceneGetsItsMusicAndSoundOffSilencesEffects()
	{
		var g = ToLanguageScreen();
		Assert.Contains("music=ingame_bg_2", g.Run("show Engine/Sound/parent_audio"));
		Assert.Contains("sound=loading_fill_comp", g.Run("show Engine/Sound"));
		g = g.Restart();
		Assert.Contains("music=story_sound", g.Run("wait 2.5", "show Engine/Sound/parent_audio"));

		var quiet = new Game();
		// Each line of the prefs file is a key, a type and a value, separated by tabs; these lines
		// are written before the restart, so that start reads sound and music as off.
		System.IO.File.AppendAllText(quiet.PrefsFile, "Sound\tint\t0\nmusic\tint\t0\n");
		quiet = quiet.Restart();
		var shown = quiet.Run("wait 3", "show Engine/Sound");
		Assert.DoesNotContain("sound=", shown);
		Assert.DoesNotContain("music=", shown);
		Assert.Equal("0", quiet.Pref("Sound"));
	}
}

/*
 * Covers the makeup, dress-up and final screens, the mode menu, pause and the back key by driving
 * Play runs with text commands. Makeup, DressUp and Final each start from the mode menu and wait
 * 2.3 s, which is past the loading panel's 2.2 s cycle checked in
 * ModeMenuPlaysEachStageBehindTheLoadingPanel. X reads an object's local x, which is how the tests
 * tell a slid-in panel from a hidden one. Several tests go on from one screen to the next inside
 * one run, so their order of commands matters.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class StageTests
{
	static Play Makeup()
	{
		Play play = Play.OnModeMenu();
		play.Do("tap play.maqui", "wait 2.3");
		return play;
	}

	static Play DressUp()
	{
		Play play = Play.OnModeMenu();
		play.Do("tap play.roupa", "wait 2.3");
		return play;
	}

	static Play Final()
	{
		Play play = DressUp();
		play.Do("tap nextfinal", "wait 2.3");
		return play;
	}

	static float X(Play play, string tag) => play.Session.Find(tag).transform.localPosition.x;

	[Fact]
	public void MakeupPanelsShowOneAtATime()
	{
		Play play = Makeup();
		Assert.Equal("sound clipClick 0.7\n", play.Do("tap maqui3", "wait 1.1"));
		// Only the tapped panel slides in to x 130, and all the others stay at 530.
		Assert.All(Enumerable.Range(1, 8), i => Assert.Equal(i == 3 ? 130 : 530, X(play, "panel" + i)));
	}

	[Fact]
	public void BasesExcludeEachOtherAndToggle()
	{
		// Choosing a base hides the other one, and tapping the shown base again leaves neither
		// visible.
		Play play = Makeup();
		play.Do("tap maqui1", "wait 1.1", "tap base1");
		Assert.Contains("visible=True", play.Show("facebase1"));
		play.Do("tap base2");
		Assert.Contains("visible=True", play.Show("facebase2"));
		Assert.Contains("visible=False", play.Show("facebase1"));
		play.Do("tap base2");
		Assert.Contains("visible=False", play.Show("facebase2"));
		Assert.Contains("visible=False", play.Show("facebase1"));
	}

	[Theory]
	[InlineData(2, "lapis", "lapis_face", 5)]
	[InlineData(3, "sombra", "sombra_face", 5)]
	[InlineData(4, "rimel", "rimel_face", 5)]
	[InlineData(5, "olho", "olho_face", 5)]
	[InlineData(6, "blush", "blush_face", 4)]
	[InlineData(7, "sobran", "sobran_face", 5)]
	[InlineData(8, "labios", "labio_face", 5)]
	public void LayerButtonsShowTheirStyleAndHideItOnASecondTap(int panel, string button, string layer, int other)
	{
		Play play = Makeup();
		play.Do("tap maqui" + panel, "wait 1.1", "tap " + button + "3");
		Assert.Contains("visible=True alpha=1 layer=0 frame=2", play.Show(layer));
		play.Do("tap " + button + "3");
		Assert.Contains("visible=False", play.Show(layer));
		play.Do("tap " + button + other);
		Assert.Contains("visible=True alpha=1 layer=0 frame=" + (other - 1), play.Show(layer));
	}

	[Fact]
	public void NextCarriesTheShownLayersToTheDressUp()
	{
		Play play = Makeup();
		// Only the layers shown on the makeup stage are visible after Next. The dress-up starts
		// with hair frame 12, outfit frame 0 and both of its panels hidden at -550.
		play.Do("tap maqui2", "wait 1.1", "tap lapis1", "tap maqui8", "wait 1.1", "tap labios1", "tap next", "wait 1.2");
		Assert.Contains("position=(0, 3600, -10)", play.Show("MainCamera"));
		Assert.Contains("visible=True", play.Show("lapis"));
		Assert.Contains("visible=True", play.Show("labios"));
		Assert.All(new[] { "olho", "rimel", "sombra", "sobrancelha" }, tag => Assert.Contains("visible=False", play.Show(tag)));
		Assert.Contains("frame=12", play.Show("cabelos"));
		Assert.Contains("frame=0", play.Show("roupas"));
		Assert.Equal(-550, X(play, "painel9"));
		Assert.Equal(-550, X(play, "painel10"));
	}

	[Fact]
	public void DressUpPanelsSwapAndKeyAOpensTheHair()
	{
		// roupas1 opens painel9 at -100, roupas2 swaps to painel10 at -110, and the a key reopens
		// painel9 as roupas1 does.
		Play play = DressUp();
		play.Do("tap roupas1", "wait 1.1");
		Assert.Equal((-100, -550), (X(play, "painel9"), X(play, "painel10")));
		play.Do("tap roupas2", "wait 1.1");
		Assert.Equal((-550, -110), (X(play, "painel9"), X(play, "painel10")));
		play.Do("key a", "wait 1.1");
		Assert.Equal((-100, -550), (X(play, "painel9"), X(play, "painel10")));
	}

	[Fact]
	public void HairCyclesThroughEighteenStylesBothWays()
	{
		Play play = DressUp();
		play.Do("tap roupas1", "wait 1.1");
		// Hair starts at frame 12. Forward goes up to 17 and wraps to 0, so there are 18 styles,
		// and back from 0 wraps to 17.
		foreach (int frame in new[] { 13, 14, 15, 16, 17, 0 })
		{
			play.Do("tap setafrente");
			Assert.Contains("frame=" + frame, play.Show("cabelos"));
		}
		play.Do("tap setatras");
		Assert.Contains("frame=17", play.Show("cabelos"));
	}

	[Fact]
	public void OutfitCyclesThroughFifteenBothWays()
	{
		Play play = DressUp();
		// The outfit starts at frame 0. Back wraps to 14 and forward returns to 0, giving 15
		// outfits.
		play.Do("tap roupas2", "wait 1.1", "tap setatras2");
		Assert.Contains("frame=14", play.Show("roupas"));
		play.Do("tap setafrente2");
		Assert.Contains("frame=0", play.Show("roupas"));
	}

	[Fact]
	public void FinalScreenEndsTheFirstPlay()
	{
		Play play = SpaTests.Through(11);
		play.Do("tap button10", "wait 6.5", "tap next", "wait 2.3", "tap nextfinal", "wait 1.2");
		Assert.Contains("position=(0, 4800, -10)", play.Show("MainCamera"));
		Assert.Contains("position=(4, 1150, -1)", play.Show("jessica"));
		// Having reached the final screen once, a next run in the same folder sends Play to the
		// mode menu instead of the spa.
		play = new Play(nextRun: true);
		play.Do("tap play");
		Assert.Contains("position=(0, -2400, -10)", play.Show("MainCamera"));
	}

	[Fact]
	public void PhotoTakesAScreenshotAndShowsTheToast()
	{
		Play play = Final();
		string said = play.Do("tap photo");
		Assert.Contains("sound clipFoto 0.7\n", said);
		Assert.Contains("visible=False", play.Show("photo"));
		// Play works four folders deep, so ../../../../ reaches the run's temporary folder. The
		// name has digits or dots between "screenshot" and ".jpg", and File.Exists resolves the
		// relative path against the current folder.
		string path = Regex.Match(said, @"screenshot (\.\./\.\./\.\./\.\./screenshot[0-9.]+\.jpg)").Groups[1].Value;
		Assert.True(File.Exists(path));
		// The toast is up by 0.5 s and gone by 2.5 s, when the photo button shows again.
		play.Do("wait 0.5");
		Assert.Contains("visible=True", play.Show("toast"));
		Assert.Contains("visible=True", play.Show("toast1"));
		play.Do("wait 2");
		Assert.Contains("visible=False", play.Show("toast"));
		Assert.Contains("visible=False", play.Show("toast1"));
		Assert.Contains("visible=True", play.Show("photo"));
	}

	[Fact]
	public void ShareReadsBackTheScreenshotItTook()
	{
		Play play = Final();
		// Share writes its screenshot under the fixed name screenshot.jpg.
		Assert.Equal("screenshot ../../../../screenshot.jpg\n", play.Do("tap facebookshare", "wait 0.1"));
	}

	[Fact]
	public void RetryGoesToTheModeMenuAndAsksForARating()
	{
		Play play = Final();
		// Retry opens a store link and returns to the mode menu, where the rate prompt slides to
		// (0, 70) within a second.
		Assert.Contains("url market://details?id=com.cyretiagames.nailsalon2\n", play.Do("tap retry"));
		Assert.Contains("position=(0, -2400, -10)", play.Show("MainCamera"));
		Assert.Contains("position=(170, -222, -1)", play.Show("jessica"));
		play.Do("wait 1");
		Assert.Contains("position=(0, 70, -2)", play.Show("buttonRATE"));
	}

	[Fact]
	public void RatingIsStoredAndNotAskedAgainCancelStoresNothing()
	{
		Play play = Final();
		play.Do("tap retry", "wait 1");
		// Rating opens its store link, stores rated = 1 and hides the prompt at -600. A later
		// retry in the same run must not bring it back.
		Assert.Contains("url market://details?id=com.cyretiagames.spasalon2\n", play.Do("tap buttonRATE", "wait 0.5"));
		Assert.Equal(1, PlayerPrefs.GetInt("rated", 0));
		Assert.Equal(-600, X(play, "buttonRATE"));
		play.Do("tap play.roupa", "wait 2.3", "tap nextfinal", "wait 2.3", "tap retry", "wait 1");
		Assert.Equal(-600, X(play, "buttonRATE"));

		// Final() makes a fresh folder, so the PlayerPrefs.txt read here belongs to this run
		// alone, and Cancel must leave "rated" out of it.
		play = Final();
		play.Do("tap retry", "wait 1", "tap buttonCANCEL", "wait 0.5");
		Assert.Equal(-600, X(play, "buttonRATE"));
		Assert.DoesNotContain("rated", File.ReadAllText("PlayerPrefs.txt"));
	}

	[Theory]
	[InlineData("play.spa", 1200, "button1", "position=(-230, 310, -4)")]
	[InlineData("play.maqui", 2400, "panel1", "position=(530, 2400, -1)")]
	[InlineData("play.roupa", 3600, "painel9", "position=(-550, 3600, -1)")]
	public void ModeMenuPlaysEachStageBehindTheLoadingPanel(string button, int cameraY, string reset, string position)
	{
		Play play = Play.OnModeMenu();
		// After 1 s the loading panel covers the screen at x 0. By 1.1 s the camera has moved and
		// the chosen stage has been reset behind it, and by 2.2 s the panel is back at 700. Only
		// the spa start makes button1 pulse.
		play.Do("tap " + button, "wait 1");
		Assert.Equal(0, X(play, "loading"));
		play.Do("wait 0.1");
		Assert.Equal(cameraY, play.Session.Find("MainCamera").transform.localPosition.y);
		Assert.Contains(position, play.Show(reset));
		Assert.Equal(button == "play.spa", play.Get<scriptAnimation>("button1").isScaleAnimated);
		play.Do("wait 1.1");
		Assert.Equal(700, X(play, "loading"));
	}

	[Theory]
	[InlineData(null, 1200)]
	[InlineData("play.maqui", 2400)]
	[InlineData("play.roupa", 3600)]
	public void PauseResumesTheStageOrGoesToTheMainMenu(string stage, int cameraY)
	{
		// A null stage means the spa, reached through Through(1). Pause moves the camera to -1200
		// and the options button with it, resume returns to the stage's camera y, and Main Menu
		// goes to y 0.
		Play play = stage == null ? SpaTests.Through(1) : Play.OnModeMenu();
		if (stage != null)
		{
			play.Do("tap " + stage, "wait 2.3");
		}
		play.Do("tap pause");
		Assert.Contains("position=(0, -1200, -10)", play.Show("MainCamera"));
		Assert.Contains("position=(-200, -1555, -2)", play.Show("options"));
		play.Do("tap resume");
		Assert.Equal(cameraY, play.Session.Find("MainCamera").transform.localPosition.y);
		play.Do("tap pause", "tap mainmenu");
		Assert.Contains("position=(0, 0, -10)", play.Show("MainCamera"));
		Assert.Contains("position=(-200, -225, -2)", play.Show("options"));
	}

	[Fact]
	public void BackKeyDoesWhatEachSceneWants()
	{
		// Escape goes from the final screen to the mode menu, then to the main menu, and then
		// toggles the exit prompt. Inside each stage one escape pauses and a second resumes.
		Play play = Final();
		play.Do("key escape");
		Assert.Contains("position=(0, -2400, -10)", play.Show("MainCamera"));
		play.Do("key escape");
		Assert.Contains("position=(0, 0, -10)", play.Show("MainCamera"));
		play.Do("key escape", "wait 1.1");
		Assert.Contains("position=(0, 10, -4)", play.Show("exit"));
		play.Do("key escape", "wait 1.1");
		Assert.Contains("position=(-650, 10, -4)", play.Show("exit"));
		foreach ((string stage, int cameraY) in new[] { ("play.spa", 1200), ("play.maqui", 2400), ("play.roupa", 3600) })
		{
			play.Do("tap play", "tap " + stage, "wait 2.3", "key escape");
			Assert.Contains("position=(0, -1200, -10)", play.Show("MainCamera"));
			play.Do("key escape");
			Assert.Equal(cameraY, play.Session.Find("MainCamera").transform.localPosition.y);
			play.Do("tap pause", "tap mainmenu");
		}
	}
}

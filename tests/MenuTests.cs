/*
 * Checks the main menu by driving Play runs with text commands: the startup output, where Play
 * leads on first and later runs, the options fan, the sound and music toggles, the outbound links
 * and the back-key exit prompt. Most checks read the text that Show prints for a tag or the lines
 * a command prints. The options buttons are tapped only after a 0.6 s wait, once their fan-out has
 * finished.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartSetsTheResolutionForThePhoneAndPlaysTheMenuMusic()
	{
		// The resolution line must come before the menu music. A width of 720 with height 1280
		// gives 640x1040, and a width of 480 gives 480x780.
		Assert.StartsWith("resolution 640x1040\nsound clipMenuMusic 0.2\n", new Play().Output);
		Assert.StartsWith("resolution 480x780\n", new Play(screenWidth: 480).Output);
	}

	[Fact]
	public void PlayGoesToTheSpaOnAFreshInstallAndToTheModeMenuAfterwards()
	{
		Play play = new Play();
		Assert.EndsWith("sound clipClick 0.7\n", play.Do("tap play"));
		Assert.Contains("position=(0, 1200, -10)", play.Show("MainCamera"));
		// OnModeMenu starts a run after firstPlay was stored as 0, so the same tap now moves the
		// camera to -2400 instead of 1200.
		play = Play.OnModeMenu();
		Assert.Contains("position=(0, -2400, -10)", play.Show("MainCamera"));
	}

	[Fact]
	public void OptionsFanOutAndFoldBack()
	{
		Play play = new Play();
		play.Do("tap options", "wait 0.6");
		Assert.Contains("position=(0, 0.81, 1)", play.Show("music"));
		Assert.Contains("position=(0.61, 0.6, 1)", play.Show("sound"));
		Assert.Contains("position=(0.82, 0, 1)", play.Show("facebook"));
		play.Do("tap options", "wait 0.6");
		foreach (string tag in new[] { "music", "sound", "facebook" })
		{
			Assert.Contains("position=(0, 0, 1)", play.Show(tag));
		}
	}

	[Fact]
	public void SoundTogglesMuteEveryEffectAndRestoreStartsVolumes()
	{
		Play play = new Play();
		string start = play.Show("game");
		// Muting shows frame 4 and makes the next click play at volume 0. Unmuting shows frame 3
		// and must leave the game's whole Show line as it was at start, so all volumes are
		// restored.
		play.Do("tap options", "wait 0.6", "tap sound");
		Assert.Contains("frame=4", play.Show("sound"));
		Assert.StartsWith("sound clipClick 0\nurl", play.Do("tap more"));
		play.Do("tap sound");
		Assert.Contains("frame=3", play.Show("sound"));
		Assert.Equal(start, play.Show("game"));
	}

	[Fact]
	public void MusicTogglesTheMenuMusic()
	{
		Play play = new Play();
		play.Do("tap options", "wait 0.6", "tap music");
		Assert.Contains("frame=6", play.Show("music"));
		// The trailing space keeps 0 from matching a longer value such as 0.2.
		Assert.Contains("clipMenuMusic=0 ", play.Show("game"));
		play.Do("tap music");
		Assert.Contains("frame=5", play.Show("music"));
	}

	[Fact]
	public void LinksOpenFacebookAndTheOtherGame()
	{
		Play play = new Play();
		play.Do("tap options", "wait 0.6");
		Assert.Contains("url https://www.facebook.com/pages/CyreTia-Games/204327636369339\n", play.Do("tap facebook"));
		Assert.Contains("url market://details?id=com.cyretiagames.nailsalon2\n", play.Do("tap more"));
	}

	[Fact]
	public void BackKeyShowsTheExitPromptNoHidesItYesQuits()
	{
		Play play = new Play();
		// The prompt slides in to x 0 within 1.1 s. "no" clicks and slides it back to -650, while
		// "yes" prints quit and sets Session.Quit.
		play.Do("key escape", "wait 1.1");
		Assert.Contains("position=(0, 10, -4)", play.Show("exit"));
		Assert.Equal("sound clipClick 0.7\n", play.Do("tap no", "wait 1"));
		Assert.Contains("position=(-650, 10, -4)", play.Show("exit"));
		play.Do("key escape", "wait 1.1");
		Assert.Contains("position=(0, 10, -4)", play.Show("exit"));
		Assert.Equal("quit\n", play.Do("tap yes"));
		Assert.True(play.Session.Quit);
	}
}

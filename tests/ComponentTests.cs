using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// Keys are promo sprite names and values are the exact printed line. A sprite outside these
	/// three makes the lookup throw KeyNotFoundException, which fails the test.
	/// </summary>
	static readonly Dictionary<string, string> Links = new Dictionary<string, string>
	{
		["nails2"] = "url market://details?id=com.pelrorex.nailsalon2\n",
		["feet"] = "url market://details?id=com.pelrorex.feetdoll\n",
		["removal"] = "url market://details?id=com.pelrorex.spasalon2\n",
	};

	static string Sprite(Play play) => play.Get<UnityEngine.UI.Image>("promoimage").sprite.name;

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Host.Frame();
		}
	}

	[Fact]
	public void PromoPopUpShowsEachPromoOnceAndHidesItself()
	{
		// Through(3) has played the menu, soap and shower steps, so tapping button3 starts the
		// towel step, which opens the promo within 3.1 s.
		Play play = SpaTests.Through(3);
		play.Do("tap button3", "wait 3.1");
		Assert.Contains("active=True", play.Show("promo"));
		Assert.Contains("text=\"Try it!\"", play.Show("promotext"));
		// The popup is still up 3.1 + 9.8 = 12.9 s after the tap and gone 0.1 s later, which pins
		// its hiding to that window.
		Assert.Contains("active=True", play.Do("wait 9.8", "show promo"));
		Assert.Contains("active=False", play.Do("wait 0.1", "show promo"));
		mainScript game = play.Get<mainScript>("game");
		HashSet<string> shown = new HashSet<string>();
		// Each SetScene2 must bring a sprite not yet shown in this run, because HashSet.Add
		// returns false on a repeat. Clicking OpenLink must print that sprite's link and close the
		// popup.
		for (int i = 0; i < 3; i++)
		{
			game.SetScene2();
			string sprite = Sprite(play);
			Assert.True(shown.Add(sprite));
			Assert.Equal(Links[sprite], play.Do("click promo OpenLink"));
			Assert.Contains("active=False", play.Show("promo"));
		}
		// Once all three promos have been shown, a fourth call leaves the popup inactive even
		// after a frame has run.
		game.SetScene2();
		Assert.Contains("active=False", play.Do("wait 0.02", "show promo"));
	}

	[Theory]
	[InlineData("en-US", "New game!\\nTry now!")]
	[InlineData("pt-BR", "Novo jogo!\\nExperimente!")]
	[InlineData("ja-JP", "Try it!")]
	public void PromoCaptionFollowsTheSystemLanguage(string culture, string caption)
	{
		// CurrentUICulture is process-wide, so the old value is put back in finally even when an
		// assertion throws. The "\\n" in the data is a backslash and an n, not a line break.
		// ja-JP, which has no caption of its own in these cases, gets "Try it!".
		CultureInfo before = CultureInfo.CurrentUICulture;
		CultureInfo.CurrentUICulture = new CultureInfo(culture);
		try
		{
			Play play = new Play();
			play.Get<mainScript>("game").SetScene2();
			Assert.Contains("text=\"" + caption + "\"", play.Do("wait 0.1", "show promotext"));
		}
		finally
		{
			CultureInfo.CurrentUICulture = before;
		}
	}

	[Fact]
	public void AnyPromoCanComeFirstAndKeepsItsLink()
	{
		HashSet<string> first = new HashSet<string>();
		// Forty fresh runs must between them put all three promos first, and each first promo must
		// still open its own link.
		for (int run = 0; run < 40; run++)
		{
			Play play = new Play();
			play.Get<mainScript>("game").SetScene2();
			first.Add(Sprite(play));
			Assert.Equal(Links[Sprite(play)], play.Do("click promo OpenLink"));
		}
		Assert.Equal(3, first.Count);
	}

	[Fact]
	public void BannerShowsHidesAndComesBack()
	{
		Play play = new Play();
		// The banner shows after one short wait. HideBanner only hides it until it comes back
		// within 5 s, while DisableBanner keeps it off until DisplayBanner is called.
		Assert.Equal("banner shown\n", play.Do("wait 0.02"));
		Assert.Equal("banner hidden\n", play.Do("click admob HideBanner"));
		Assert.Contains("banner shown\n", play.Do("wait 5"));
		Assert.Equal("banner hidden\n", play.Do("click admob DisableBanner"));
		Assert.Equal("banner shown\n", play.Do("click admob DisplayBanner"));
	}

	[Fact]
	public void RemovedBannerStaysAwayNowAndOnLaterStarts()
	{
		Play play = new Play();
		play.Do("wait 0.02", "click admob RemoveBanner");
		Assert.DoesNotContain("banner", play.Do("wait 10"));
		// nextRun keeps the same current folder, so the saved removal is read again and no banner
		// line appears in the next 6 s.
		play = new Play(nextRun: true);
		Assert.DoesNotContain("banner", play.Do("wait 6"));
	}

	[Fact]
	public void InterstitialIsReadyShownThenLoadedAgain()
	{
		Play play = new Play();
		Assert.Contains("interstitial loaded\n", play.Output);
		Assert.Equal("IsIntersticialReady -> True\n", play.Do("click admob IsIntersticialReady"));
		Assert.Equal("interstitial shown\n", play.Do("click admob ShowIntersticialBanner"));
		Assert.Equal("IsIntersticialReady -> False\n", play.Do("click admob IsIntersticialReady"));
		// A second show before the reload prints nothing. One frame later a new interstitial has
		// loaded and reports ready again.
		Assert.Equal("", play.Do("click admob ShowIntersticialBanner"));
		Assert.Contains("interstitial loaded\n", play.Do("wait 0.02"));
		Assert.Equal("IsIntersticialReady -> True\n", play.Do("click admob IsIntersticialReady"));
	}

	[Fact]
	public void TouchPromoPulsesAndOpensItsLink()
	{
		Play play = new Play();
		Frames(90);
		// Midway through the pulse the z scale reads 0, and after 180 frames the scale is back at
		// (1, 1, 1).
		Assert.Contains("scale=(1.05, 1.08, 0)", play.Show("touchpromo"));
		Frames(90);
		Assert.Contains("scale=(1, 1, 1)", play.Show("touchpromo"));
		Assert.Contains("url market://details?id=com.pelrorex.spasalon2\n", play.Do("tap touchpromo"));
	}

	[Fact]
	public void AnimateCyclesThreeSpritesAndOpensItsLink()
	{
		Play play = new Play();
		// Every 90 frames the sprite moves to the next of three, wrapping from animate2 back to
		// animate0.
		foreach (string sprite in new[] { "animate1", "animate2", "animate0", "animate1" })
		{
			Frames(90);
			Assert.Equal(sprite, play.Get<UnityEngine.UI.Image>("animate").sprite.name);
		}
		Assert.Equal("url market://details?id=com.pelrorex.spasalon2\n", play.Do("click animate PressMe"));
	}

	[Fact]
	public void FlashesBlinkEverySecondSomewhereNew()
	{
		Play play = new Play();
		Renderer flash = play.Get<Renderer>("flash");
		HashSet<Vector3> places = new HashSet<Vector3>();
		// Each pass is 60 frames: 6 frames in, the flash is fully opaque, 6 later it has faded
		// out, and 48 more close the second. Its position must stay inside the box at z -0.2, and
		// over three passes it must land in at least two places.
		for (int second = 0; second < 3; second++)
		{
			Vector3 at = flash.transform.localPosition;
			places.Add(at);
			Assert.InRange(at.x, -216, 215);
			Assert.InRange(at.y, -421, 209);
			Assert.Equal(-0.2f, at.z);
			Frames(6);
			Assert.Equal(1, flash.material.color.a, 3);
			Frames(6);
			Assert.Equal(0, flash.material.color.a, 3);
			Frames(48);
		}
		Assert.True(places.Count > 1);
	}

	[Fact]
	public void SpriteSheetFramesAnimationAndPulse()
	{
		Play play = new Play();
		play.Get<scriptAnimation>("sound").SetFrame(5);
		// A texture scale of 0.25 by 0.5 is a 4-by-2 grid. Frame 5 gives column 5 % 4 = 1, so its
		// x offset is 1 × 0.25 = 0.25.
		Material sheet = play.Get<Renderer>("sound").sharedMaterial;
		Assert.Equal((0.25f, 0f, 0.25f, 0.5f), (sheet.mainTextureOffset.x, sheet.mainTextureOffset.y, sheet.mainTextureScale.x, sheet.mainTextureScale.y));

		play = SpaTests.Through(9);
		play.Do("tap button8", "tap sobra1");
		Material pinca = play.Get<Renderer>("pinca").sharedMaterial;
		HashSet<float> offsets = new HashSet<float>();
		for (int i = 0; i < 30; i++)
		{
			Host.Frame();
			// The tweezers sheet follows (int)(Time.time × 8) % 4. For example, Time.time 0.4
			// gives 3 % 4 = 3 and offset 0.75, and 30 frames must reach all four offsets.
			Assert.Equal((int)(Time.time * 8) % 4 * 0.25f, pinca.mainTextureOffset.x);
			offsets.Add(pinca.mainTextureOffset.x);
		}
		Assert.Equal(4, offsets.Count);

		play = new Play();
		play.Do("tap play");
		Transform button = play.Session.Find("button1").transform;
		List<float> scales = new List<float>();
		// After "tap play", button1 pulses between scale 130 and 150 and stands at 130 when
		// sampled. After it is tapped it stays at 130.
		for (int i = 0; i < 118; i++)
		{
			Host.Frame();
			scales.Add(button.localScale.x);
		}
		Assert.Equal(150, scales.Max(), 2);
		Assert.Equal(130, scales.Min(), 2);
		Assert.Equal(130, scales.Last(), 2);
		play.Do("tap button1", "wait 1.1");
		Frames(60);
		Assert.Equal(130, button.localScale.x);
	}

	[Fact]
	public void ButtonGrowsWhilePressedAndShrinksOnce()
	{
		Play play = new Play();
		Vector2 more = new Vector2(320 + 200, 520 - 225);
		// A press grows the button from (120, 80) to (125, 85) and release brings it back. A
		// second Ended with no new Began must not shrink it again.
		Host.Touch(more, TouchPhase.Began);
		Host.Frame();
		Assert.Contains("scale=(125, 85, 1)", play.Show("more"));
		Host.Touch(more, TouchPhase.Ended);
		Host.Frame();
		Assert.Contains("scale=(120, 80, 1)", play.Show("more"));
		Host.Touch(more, TouchPhase.Ended);
		Host.Frame();
		Assert.Contains("scale=(120, 80, 1)", play.Show("more"));
	}
}

/*
 * Plays the spa stage one step at a time. Steps lists the taps and waits that finish each step,
 * and Through replays the first n of them in a fresh run. Each test then starts at one step and
 * checks what it changes: positions, alpha, visibility, the sounds it prints, and whether the next
 * button has started pulsing. Later tests depend on every earlier step in Steps still finishing
 * within its waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpaTests
{
	/// <summary>The spa's steps as a player taps them, each to its end.</summary>
	static readonly string[][] Steps =
	{
		new[] { "tap play" },
		new[] { "tap button1", "tap face1", "wait 1.3", "tap face2", "wait 1.3", "tap face3", "wait 1.3", "tap face4", "wait 1.3", "tap face5", "wait 1.3" },
		new[] { "tap button2", "wait 2.5" },
		new[] { "tap button3", "wait 4.1" },
		new[] { "tap button4", "wait 2.6" },
		new[] { "tap button5", "wait 5.5" },
		new[] { "tap button2", "wait 2", "tap button3", "wait 4.1" },
		new[] { "tap button6", "tap acne1", "tap acne2", "tap acne3", "tap acne4", "tap acne5", "wait 1.6" },
		new[] { "tap button7", "wait 2.6" },
		new[] { "tap button8", "tap sobra1", "wait 1.1", "tap sobra2", "wait 3.2" },
		new[] { "tap button9", "wait 5.3" },
	};

	/// <summary>A fresh run with the spa played through its first steps.</summary>
	public static Play Through(int steps)
	{
		Play play = new Play();
		// All chosen steps run in order in one Do call. Through(0) is just a fresh run, and a
		// count above 11 plays every step. Through(3), for example, plays the menu tap, the five
		// soap taps with their waits, and the shower.
		play.Do(Steps.Take(steps).SelectMany(step => step).ToArray());
		return play;
	}

	/// <summary>
	/// A pulsing button is the one the player is expected to tap next.
	/// </summary>
	static bool Pulsing(Play play, string button) => play.Get<scriptAnimation>(button).isScaleAnimated;

	[Fact]
	public void SoapGoesOnEachFaceAreaOnceThenUnlocksTheShower()
	{
		Play play = Through(1);
		play.Do("tap button1");
		Assert.Contains("position=(215, -215, -2) scale=(1, 1, 1) angle=0 active=True visible=True", play.Show("esponja1"));
		Assert.Contains("visible=True", play.Show("girleyes"));
		Assert.False(Pulsing(play, "button1"));
		// face2 tapped before face1's 1.3 s has passed gets no soap, so a tap while the sponge is
		// busy is ignored. The sponge then returns to its start.
		Assert.Contains("sound clipEsponja 0.9", play.Do("tap face1", "tap face2", "wait 1.3"));
		Assert.Contains("alpha=1", play.Show("sabao1"));
		Assert.Contains("alpha=0", play.Show("sabao2"));
		Assert.Contains("position=(215, -215, -2)", play.Show("esponja1"));
		// Until all five face areas are soaped, tapping the shower button prints nothing.
		Assert.Equal("", play.Do("tap button2"));
		play.Do("tap face2", "wait 1.3", "tap face3", "wait 1.3", "tap face4", "wait 1.3");
		Assert.False(Pulsing(play, "button2"));
		play.Do("tap face5", "wait 1.3");
		Assert.True(Pulsing(play, "button2"));
		Assert.Contains("visible=False", play.Show("esponja1"));
	}

	[Fact]
	public void ShowerWashesTheSoapOffAndLeavesDrops()
	{
		Play play = Through(2);
		// The washing sound is heard within 1.5 s. By then the shower props are hidden again,
		// every soap layer is clear and the towel button pulses.
		Assert.Contains("sound clipWash 0.9", play.Do("tap button2", "wait 1.5"));
		foreach (string tag in new[] { "mugridade", "chuveiro", "chuveiro_espuma", "agua" })
		{
			Assert.Contains("visible=False", play.Show(tag));
		}
		Assert.Contains("position=(0, 220, -3)", play.Show("chuveiro"));
		Assert.All(Enumerable.Range(1, 5), i => Assert.Contains("alpha=0", play.Show("sabao" + i)));
		Assert.True(Pulsing(play, "button3"));
		play.Do("wait 1");
		// The drops appear one second later at full alpha.
		Assert.Contains("position=(0, -215, -1.5) scale=(1, 1, 1) angle=0 active=True visible=True alpha=1", play.Show("gotinhas"));
	}

	[Fact]
	public void TowelOpensThePromoAndMovesTheButtons()
	{
		Play play = Through(3);
		play.Do("tap button3", "wait 3.1");
		Assert.Contains("active=True", play.Show("promo"));
		Assert.Matches("sprite=(nails2|feet|removal)", play.Show("promoimage"));
		play.Do("wait 1");
		// Once the towel step ends, the mask button moves to the front slot at x -230 and button1
		// moves 200 further left.
		Assert.Contains("position=(-230, 310, -4)", play.Show("button4"));
		Assert.Contains("position=(-430, 310, -4)", play.Show("button1"));
	}

	[Fact]
	public void MaskFadesIn()
	{
		Play play = Through(4);
		play.Do("tap button4", "wait 2.6");
		Assert.Contains("alpha=1", play.Show("mascara"));
		Assert.True(Pulsing(play, "button5"));
	}

	[Fact]
	public void CucumbersAndClockThenTheShowerAgain()
	{
		Play play = Through(5);
		// The cucumbers are on by 0.5 s. The clock hand has not turned yet and nothing prints
		// until 2.5 s. The clock sound falls between 2.5 and 4.0 s, the dark circles are gone by
		// 4.6 s, and the cucumbers are off to x 500 by 5.4 s.
		play.Do("tap button5", "wait 0.5");
		Assert.Contains("position=(0, -170, -3)", play.Show("pepinos"));
		Assert.Contains("angle=0 ", play.Show("relogio_ponteiro"));
		Assert.Equal("", play.Do("wait 2"));
		Assert.DoesNotContain("angle=0 ", play.Show("relogio_ponteiro"));
		Assert.Equal("sound clipRelogio 0.7\n", play.Do("wait 1.5"));
		play.Do("wait 0.6");
		Assert.Contains("visible=False", play.Show("olheira"));
		Assert.True(Pulsing(play, "button2"));
		play.Do("wait 0.8");
		Assert.Contains("position=(500, -170, -3)", play.Show("pepinos"));
	}

	[Fact]
	public void SecondWashTakesOffTheMaskAndLeadsToTheAcneStep()
	{
		Play play = Through(6);
		// The second wash clears the mask, and the towel that follows brings the acne button to
		// the front slot.
		play.Do("tap button2", "wait 2");
		Assert.Contains("alpha=0", play.Show("mascara"));
		play.Do("tap button3", "wait 4.1");
		Assert.Contains("position=(-230, 310, -4)", play.Show("button6"));
		Assert.True(Pulsing(play, "button6"));
	}

	[Fact]
	public void AcneCreamOnEachSpotThenCleared()
	{
		Play play = Through(7);
		play.Do("tap button6");
		// The acne button puts the face areas on layer 2 and the spots on layer 0, so taps hit the
		// spots instead of the face. Finishing puts the spots back on layer 2.
		Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(2, play.Session.Find("face" + i).layer));
		Assert.All(Enumerable.Range(1, 5), i => Assert.Equal(0, play.Session.Find("acne" + i).layer));
		Assert.Contains("visible=True", play.Show("esponja3"));
		// Each row is {min x, max x, min y, max y} for one spot, because the spots' positions are
		// bounded, not fixed. For example, acne1 must sit within x -65..-33 and y -100..-66.
		int[][] boxes = { new[] { -65, -33, -100, -66 }, new[] { 32, 63, -100, -71 }, new[] { -6, 4, -200, -156 }, new[] { -90, -61, -260, -212 }, new[] { 55, 99, -245, -211 } };
		for (int i = 0; i < 5; i++)
		{
			Vector3 at = play.Session.Find("acne" + (i + 1)).transform.localPosition;
			Assert.InRange(at.x, boxes[i][0], boxes[i][1]);
			Assert.InRange(at.y, boxes[i][2], boxes[i][3]);
			Assert.Contains("sound clipShampo 1", play.Do("tap acne" + (i + 1), "wait 0.5"));
			Assert.Contains("alpha=1", play.Show("cremebor" + (i + 1)));
		}
		play.Do("wait 1");
		for (int i = 1; i <= 5; i++)
		{
			Assert.Contains("visible=False", play.Show("bor" + i));
			Assert.Contains("alpha=0", play.Show("cremebor" + i));
			Assert.Equal(2, play.Session.Find("acne" + i).layer);
		}
		Assert.True(Pulsing(play, "button7"));
	}

	[Fact]
	public void BlackheadStripTakesThePointsAndOpensTheLeftovers()
	{
		Play play = Through(8);
		// The wax sound plays within 2 s and the points are gone. By 2.5 s the tweezers button
		// pulses and both leftovers are tappable on layer 0.
		Assert.Contains("sound clipWax 0.9", play.Do("tap button7", "wait 2"));
		Assert.Contains("visible=False", play.Show("pontos"));
		play.Do("wait 0.5");
		Assert.True(Pulsing(play, "button8"));
		Assert.Equal(0, play.Session.Find("sobra1").layer);
		Assert.Equal(0, play.Session.Find("sobra2").layer);
	}

	[Fact]
	public void TweezersPullBothLeftoversThenTheTonerComes()
	{
		Play play = Through(9);
		play.Do("tap button8");
		Assert.Contains("position=(235, -185, -3) scale=(1, 1, 1) angle=0 active=True visible=True", play.Show("pinca"));
		// After the first pull the tweezers go back to their start. After the second they hide,
		// and within a second the toner button slides to the front slot.
		play.Do("tap sobra1", "wait 1.1");
		Assert.Contains("visible=False", play.Show("sobra1"));
		Assert.Contains("position=(235, -185, -3)", play.Show("pinca"));
		play.Do("tap sobra2", "wait 2.1");
		Assert.Contains("visible=False", play.Show("sobra2"));
		Assert.Contains("visible=False", play.Show("pinca"));
		play.Do("wait 1");
		Assert.Contains("position=(-230, 310, -4)", play.Show("button9"));
	}

	[Fact]
	public void FirstLeftoverWaitsForTheTweezers()
	{
		Play play = Through(9);
		// Without tapping button8 first, the leftover stays and button8 keeps pulsing.
		play.Do("tap sobra1", "wait 1.1");
		Assert.Contains("visible=True", play.Show("sobra1"));
		Assert.True(Pulsing(play, "button8"));
	}

	[Fact]
	public void TonerDropsSoaksTheCottonAndSparkles()
	{
		Play play = Through(10);
		// The drop sound plays within 1.1 s and the cotton shows frame 1 by 2.6 s. The toner sound
		// comes in the next 1.2 s with the sparkle, and button10 pulses only after 1.4 s more.
		Assert.Equal("sound clipGota 1\n", play.Do("tap button9", "wait 1.1"));
		play.Do("wait 1.5");
		Assert.Contains("frame=1", play.Show("tonico_algodao"));
		Assert.Equal("sound clipTonico 1\n", play.Do("wait 1.2"));
		Assert.Contains("visible=True", play.Show("tonico_sparkle"));
		Assert.False(Pulsing(play, "button10"));
		play.Do("wait 1.4");
		Assert.True(Pulsing(play, "button10"));
	}

	[Fact]
	public void MoisturiserHandsOverToTheMakeupStage()
	{
		Play play = Through(11);
		// The cream is fully on at 2 s and gone at 4 s. By 5.3 s the camera is on the makeup stage
		// with all eight panels put away at x 530, and by 6.5 s the loading panel has left to x
		// 700.
		play.Do("tap button10", "wait 2");
		Assert.Contains("alpha=1", play.Show("hidratante"));
		play.Do("wait 2");
		Assert.Contains("alpha=0", play.Show("hidratante"));
		play.Do("wait 1.3");
		Assert.Contains("position=(0, 2400, -10)", play.Show("MainCamera"));
		Assert.All(Enumerable.Range(1, 8), i => Assert.Contains("position=(530, ", play.Show("panel" + i)));
		play.Do("wait 1.2");
		Assert.Contains("position=(700, 0, 5)", play.Show("loading"));
	}
}

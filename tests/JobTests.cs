/*
 * Runs the player end to end on typed input lines and checks its console output and prefs.txt.
 * Each test calls Play, which resets the shared engine state and prefs file, runs Player.Run and
 * returns the output as lines. Prefs and Page then pick out the saved values or one frame's
 * drawing.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's static state and prefs.txt.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	/// <summary>
	/// LayoutIsStretchedToTheScreen's expected play rect, divided by 1920/1024 and 1080/768, gives
	/// 674,660 324x104, which holds 800,700.
	/// </summary>
	const string PlayTap = "tap 800 700";

	// Runs the player on the input lines, with prefs.txt holding the given text, or removed for null.
	static string[] Play(string prefs, string input, int width = 1024, int height = 768)
	{
		// Screen size and prefs.txt outlive a test, so both are reset before each run; deleting a
		// missing file is not an error.
		File.Delete("prefs.txt");
		if (prefs != null)
		{
			File.WriteAllText("prefs.txt", prefs + "\n");
		}
		Screen.width = width;
		Screen.height = height;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Player.Run(new StringReader(input));
		// The last newline would leave an empty final entry, which RemoveEmptyEntries drops.
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	static string[] Prefs()
	{
		return File.ReadAllLines("prefs.txt");
	}

	// What a frame draws from the given background up to the top bar.
	static string[] Page(string[] lines, string background)
	{
		// Gives an empty array if the background is never drawn.
		return lines.SkipWhile(line => !line.StartsWith("draw " + background + " ")).TakeWhile(line => !line.StartsWith("draw topbar")).ToArray();
	}

	[Fact]
	public void MainMenuShowsAdAndKeepsTheSoundPref()
	{
		// Empty input reads no frame, so the output is only the opening: Awake, Start and one
		// repaint pass.
		string[] lines = Play(null, "");
		Assert.Equal(new[] { "scene MainMenu", "ad shown", "ad loaded", "draw bg 10,80 720x214" }, lines.Take(4));
		Assert.Equal(new[] { "sound=1" }, Prefs());
		lines = Play("sound=2", "");
		Assert.Equal(new[] { "sound=2" }, Prefs());
		Assert.Equal("button soundoff 29,660 162x104", lines.Last());
	}

	[Fact]
	public void PlayOpensTheStagePickerWithSoundOnlyWhenOn()
	{
		string[] lines = Play(null, PlayTap);
		// The opening writes nine lines, so index 9 is the first line of the tap's frame.
		Assert.Equal(new[] { "sound btnsound", "spinner Large", "load Levels", "scene Levels" }, lines.Skip(9).Take(4));
		lines = Play("sound=2", PlayTap);
		Assert.Equal(new[] { "spinner Large", "load Levels", "scene Levels" }, lines.Skip(9).Take(3));
	}

	[Fact]
	public void MoreGamesAndRateOpenTheirStorePages()
	{
		string[] lines = Play(null, "tap 500 700");
		Assert.Equal("sound btnsound", lines[9]);
		Assert.StartsWith("url https://play.google.com/store/apps/developer?id=", lines[10]);
		lines = Play(null, "tap 250 700");
		Assert.StartsWith("url https://play.google.com/store/apps/details?id=", lines[10]);
	}

	[Fact]
	public void SoundToggleFlipsOnceATapAndIsSaved()
	{
		string[] lines = Play(null, "tap 100 700");
		Assert.Equal(new[] { "sound=2" }, Prefs());
		Assert.DoesNotContain("sound btnsound", lines);
		Assert.Equal("button soundoff 29,660 162x104", lines.Last());
		lines = Play("sound=2", "tap 100 700");
		Assert.Equal("sound btnsound", lines[9]);
		Assert.Equal(new[] { "sound=1" }, Prefs());
		Assert.Equal("button soundon 29,660 162x104", lines.Last());
	}

	[Fact]
	public void BackKeyQuitsFromTheMenu()
	{
		string[] lines = Play(null, "back\n" + PlayTap);
		// Nine opening lines plus quit: Run returns after the back frame and never reads the tap.
		Assert.Equal(10, lines.Length);
		Assert.Equal("quit", lines.Last());
	}

	[Fact]
	public void StagesAreOfferedByPlayedLevels()
	{
		// 200,450 lies outside the only stage button, 70,180 184x184, while 150,250 lies inside
		// it; opening a scene with no script ends the run.
		string[] lines = Play(null, PlayTap + "\ntap 200 450\ntap 150 250");
		Assert.Equal(new[] { "draw stagbg 0,0 1024x768", "button stagstyle 70,180 184x184", "button nextbtn 944,309 70x150" }, Page(lines, "stagbg"));
		Assert.Equal(new[] { "load Levels", "load Level1_1" }, lines.Where(line => line.StartsWith("load")));
		Assert.Equal(new[] { "scene Level1_1", "not in this project" }, lines.TakeLast(2));
		// 980,380 falls in nextbtn 944,309 70x150, turning to the zebra page, whose second button
		// 100,350 184x184 holds 200,450.
		lines = Play("PlayedLevels=9", PlayTap + "\ntap 980 380\ntap 200 450");
		Assert.Equal(new[] { "button zebrastyle 70,180 184x184", "button zebrastyle 100,350 184x184" }, Page(lines, "zebrabg").Where(line => line.Contains("zebrastyle")));
		Assert.Equal(new[] { "load Level2_2", "scene Level2_2", "not in this project" }, lines.TakeLast(3));
	}

	[Fact]
	public void ArrowsTurnOnePageATap()
	{
		string[] lines = Play(null, PlayTap + "\ntap 980 380\ntap 980 380\ntap 980 380\ntap 40 380");
		// Full-screen backgrounds mark each repaint's page: three next taps reach the last page,
		// and one previous tap steps back.
		Assert.Equal(new[] { "stagbg", "zebrabglock", "tigerbglock", "pantherbglock", "tigerbglock" }, lines.Where(line => line.EndsWith(" 0,0 1024x768")).Select(line => line.Split(' ')[1]));
		Assert.Equal(new[] { "draw zebrabglock 0,0 1024x768", "button nextbtn 944,309 70x150", "button previousbtn 10,309 70x150" }, Page(lines, "zebrabglock"));
		// The last page draws no next arrow.
		Assert.Equal(new[] { "draw pantherbglock 0,0 1024x768", "button previousbtn 10,309 70x150" }, Page(lines, "pantherbglock"));
	}

	[Fact]
	public void BackFromTheStagePickerOpensTheMenu()
	{
		string[] lines = Play(null, PlayTap + "\ntap 100 700");
		Assert.Equal(new[] { "sound btnsound", "spinner Large", "load MainMenu", "scene MainMenu", "ad shown", "ad loaded" }, lines.SkipWhile(line => !line.StartsWith("button backbtn")).Skip(1).Take(6));
		Assert.Equal("button soundon 29,660 162x104", lines.Last());
	}

	[Fact]
	public void LayoutIsStretchedToTheScreen()
	{
		// Doubling the screen doubles the layout, so 1600,1400 is PlayTap scaled by two.
		Assert.Contains("scene Levels", Play(null, "tap 1600 1400", 2048, 1536));
		Assert.Contains("button play 1263.75,928.125 607.5x146.25", Play(null, "", 1920, 1080));
	}
}

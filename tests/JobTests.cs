/*
 * Drives Program.Main end to end with scripted input lines and checks what it prints. Run points
 * Console's input and output at strings, so each test replays a whole session in the test process.
 * Only the text from the last "level" header on, the final print, is returned, unless all is true,
 * which keeps every line, including what behaviours print along the way. Main resets the cursor,
 * the quit flag, the held keys and the scene on each call, so several runs can follow one another
 * within one test.
 */
using System;
using System.IO;
using Xunit;

public class JobTests {
	/// <summary>
	/// Grabs the key with E and throws it by pressing Mouse0 while E is held; the throw and grab
	/// tests below start from it.
	/// </summary>
	const string Throw = "Play\nMouse_X=45 Mouse_Y=-30\nE *30\nE Mouse_Y=30\nE *20\nE Mouse0\n";

	static string Run(string input, bool all = false)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Console.SetIn(new StringReader(input));
		Program.Main();
		string s = output.ToString();
		return all ? s : s.Substring(s.LastIndexOf("level"));
	}

	[Fact]
	public void Play() => Assert.StartsWith("level 1", Run("Play"));

	[Fact]
	public void Instructions()
	{
		Assert.DoesNotContain("Canvas1", Run("Instr"));
		Assert.DoesNotContain("Canvas2", Run("Instr\nback1"));
	}

	[Fact]
	public void NothingPlaysAfterQuit() => Assert.DoesNotContain("level 1", Run("Quit\nPlay", true));

	/// <summary>
	/// Fifty frames of W at 0.02 s each move pers 10 units along x after the Mouse_X=90 line, a
	/// speed of 10 units per second.
	/// </summary>
	[Fact]
	public void Walk() => Assert.Contains("pers (10.0, 2.0, 0.0)", Run("Play\nMouse_X=90\nW *50"));

	[Fact]
	public void MenuCamera() => Assert.Contains("Main Camera (0.0, 1.0, -7.0)", Run("W *50"));

	[Fact]
	public void BlocksArePlacedStackedAndRemoved()
	{
		// An empty line plays one frame with no keys held, so Q is released before it is pressed
		// again.
		string input = "Play\nMouse_Y=-30\nQ\n\nQ\n\n";
		Assert.Contains("cube(Clone) (0.0, 1.0, 3.0)", Run(input));
		string last = Run(input + "G\n\n");
		Assert.Contains("visible: False\nTerrain", last);
		Assert.Contains("cube(Clone) (0.0, 0.0, 3.0)", last);
		Assert.DoesNotContain("(0.0, 1.0, 3.0)", last);
	}

	[Theory]
	[InlineData("F2", "BigCube")]
	[InlineData("F3", "cubs")]
	public void BlockType(string key, string block) => Assert.Contains(block + "(Clone) (0.0, 0.0, 3.0)", Run("Play\n" + key + "\nMouse_Y=-30\nQ\n\n"));

	[Fact]
	public void GrabHoldsAtTheSlot() => Assert.Contains("key (1.2, 1.0, 1.2)", Run("Play\nMouse_X=45 Mouse_Y=-30\nE *30"));

	[Fact]
	public void Freeze()
	{
		// Z keeps cubic1 at its start height of 3; after X it falls and rests at 0.5, half its
		// size above the terrain top at 0.
		Assert.Contains("cubic1 (-3.0, 3.0, 3.0)", Run("Play\nZ\n*50"));
		Assert.Contains("cubic1 (-3.0, 0.5, 3.0)", Run("Play\nZ\n*50\nX\n*50"));
	}

	[Fact]
	public void ThrownKeyOpensTheDoor()
	{
		// all is needed because the "key" and "+" lines are printed by behaviours in the middle of
		// the session, not in the final print.
		string all = Run(Throw + "*40", true);
		Assert.Contains("key\n+\n", all);
		Assert.Contains("door (3.8, 10001.5, 5.3)", all);
	}

	[Fact]
	public void Pause()
	{
		string last = Run("Play\nEscape W *10");
		Assert.Contains("visible: True", last);
		Assert.Contains("Canvas1", last);
		Assert.Contains("pers (0.0, 2.0, 0.0)", last);
	}

	[Theory]
	[InlineData("Escape Backmenu")]
	[InlineData("Escape @900,420")]
	public void BackToMenu(string line) => Assert.StartsWith("level 0", Run("Play\n" + line));

	[Fact]
	public void Crosshair() => Assert.Contains("texture CrossHair Rect { x = 960, y = 540,", Run("Play\n\n"));

	[Fact]
	public void BlockToolsNeedAnItemOrTheTerrain()
	{
		Assert.DoesNotContain("Clone", Run("Play\nQ\n\n", true));
		Assert.Contains("Terrain", Run("Play\nMouse_Y=-30\nG\n\n"));
	}

	[Fact]
	public void BlockToolsStayOffAfterEscapeUntilChosen()
	{
		Assert.DoesNotContain("Clone", Run("Play\nEscape\nMouse_Y=-30\nQ\n\n"));
		Assert.Contains("Clone", Run("Play\nEscape\nMouse_Y=-30\nF1\nQ\n\n"));
	}

	[Fact]
	public void GrabTakesOnlyItemsAndWaitsAfterAThrow()
	{
		Assert.Contains("Terrain", Run("Play\nMouse_Y=-30\nE *10"));
		string turn = Throw + "Mouse_X=-90 Mouse_Y=-19.5\nE *10";
		Assert.Contains("cubic1 (-3.0, 0.5, 3.0)", Run(turn));
		Assert.Contains("cubic1 (-1.3, 1.3, 1.3)", Run(turn + "\n*50\nE *30"));
	}

	[Fact]
	public void LockAnswersMinusToOthers() =>
		Assert.Contains("cubic1\n-\n", Run("Play\n*50\nMouse_X=-45 Mouse_Y=-19.5\nE *30\nE Mouse_X=90 Mouse_Y=19.5\nE *20\nE W *40", true));

	[Fact]
	public void HiddenButtonsCannotBeClicked()
	{
		// Backmenu does nothing while the pause canvas is inactive, and after Instr hides Canvas1,
		// Play does nothing either, because named calls reach only active objects.
		Assert.StartsWith("level 1", Run("Play\nBackmenu\n@900,420"));
		Assert.StartsWith("level 0", Run("Instr\nPlay"));
	}
}

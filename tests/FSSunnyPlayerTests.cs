/*
 * Checks sky stepping, lights, fog, ambient colour, windows and the trigger reset by building
 * scenes through Program, driving frames with Program.RunFrame and reading the printed text and
 * RenderSettings. Each test builds its own player and reads state left by its own frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static and shared, so every test stays in this one class.
public class FSSunnyPlayerTests
{
	// Runs one frame for each line, as the start does, and returns what they print.
	static string Run(FSSunnyPlayer Player, params string[] Lines)
	{
		StringWriter Output = new StringWriter();
		// Windows, labels and logs all write to Console, so redirecting it captures them in the
		// returned text.
		Console.SetOut(Output);
		foreach (string Line in Lines)
		{
			Program.RunFrame(Player, Line);
		}
		return Output.ToString();
	}

	[Fact]
	public void StartAppliesTheFirstSky()
	{
		FSSunnyPlayer Player = Program.BuildScene(10, 10);
		Assert.Same(Player.m_SkyboxList[0], RenderSettings.skybox);
		Assert.Equal(new[] { "Light1" }, Program.LightsOn(Player));
		Assert.True(RenderSettings.fog);
		Assert.Equal(new Color(110f/255f, 180f/255f, 255f/255f, 255f/255f), RenderSettings.fogColor);
		Assert.Equal(new Color(160f/255f, 160f/255f, 170f/255f, 255f/255f), RenderSettings.ambientLight);
	}

	[Fact]
	public void QAndEStepAndWrapBothWays()
	{
		FSSunnyPlayer Player = Program.BuildScene(12, 10);
		// With 12 skies, q from the first wraps back to Sky12, which should leave no light on and
		// white fog and ambient.
		Run(Player, "q");
		Assert.Equal("Sky12", RenderSettings.skybox.name);
		Assert.Empty(Program.LightsOn(Player));
		Assert.Equal(Color.white, RenderSettings.fogColor);
		Assert.Equal(Color.white, RenderSettings.ambientLight);
		// e from Sky12 wraps forward to Sky1, and a second e reaches Sky2.
		Run(Player, "e");
		Assert.Equal("Sky1", RenderSettings.skybox.name);
		Run(Player, "e");
		Assert.Equal("Sky2", RenderSettings.skybox.name);
		Assert.Equal(new[] { "Light2" }, Program.LightsOn(Player));
		Assert.Equal(new Color(90f/255f, 210f/255f, 255f/255f, 255f/255f), RenderSettings.fogColor);
		Assert.Equal(new Color(160f/255f, 180f/255f, 180f/255f, 255f/255f), RenderSettings.ambientLight);
	}

	[Fact]
	public void OnGUIDrawsInfoAndHelpWindows()
	{
		string Text = Run(Program.BuildScene(10, 10), "e", "e");
		// Two e steps reach index 2, titled 03/10 with the name Sky3.
		Assert.Contains("Window Info (" + (Screen.width - 220) + ", 5, 210, 80)", Text);
		Assert.Contains("Window 03/10 (Sky3) (" + (Screen.width - 220) + ", " + (Screen.height - 85) + ", 210, 80)", Text);
		Assert.Contains("Label: W/S/A/D: Move player", Text);
		Assert.Contains("Label: Q/E: Switch Skybox", Text);
		// Splitting on the label prefix yields one piece more than there are labels, so 8 labels
		// over both frames.
		Assert.Equal(8, Text.Split("Label: ").Length - 1);
	}

	[Fact]
	public void LeavingTheTriggerResetsThePlayer()
	{
		FSSunnyPlayer Player = Program.BuildScene(10, 10);
		// RunFrame moves the player to (5, 1, 5) first, so (0, 1, 0) shows the exit reset it.
		Assert.Contains("OnTriggerExit=PlayArea", Run(Player, "x"));
		Assert.Equal(new Vector3(0, 1, 0), Player.transform.localPosition);
	}
}

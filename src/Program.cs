using System;
using System.Linq;
using UnityEngine;

// The start does the engine's part: it builds the scene, hands it to the player and sends it the
// engine's messages, one frame for each line of standard input.
public class Program
{
	public static FSSunnyPlayer BuildScene(int SkyCount, int LightCount)
	{
		FSSunnyPlayer Player = new FSSunnyPlayer();
		Player.m_SkyboxList = Enumerable.Range(1, SkyCount).Select(i => new Material { name = "Sky" + i }).ToArray();
		Player.m_LightList = Enumerable.Range(1, LightCount).Select(i => new Light { name = "Light" + i }).ToArray();
		Player.SendMessage("Start");
		return Player;
	}

	public static string[] LightsOn(FSSunnyPlayer Player)
	{
		return Player.m_LightList.Where(l => l.gameObject.activeSelf).Select(l => l.name).ToArray();
	}

	// q and e in the line are the keys released in this frame; x is the player leaving the play area.
	public static void RunFrame(FSSunnyPlayer Player, string Line)
	{
		Input.keysUp.Clear();
		if (Line.Contains("q"))
		{
			Input.keysUp.Add(KeyCode.Q);
		}
		if (Line.Contains("e"))
		{
			Input.keysUp.Add(KeyCode.E);
		}
		Player.SendMessage("Update");
		Player.SendMessage("OnGUI");
		Console.WriteLine("Skybox: " + RenderSettings.skybox.name + ", lights on: [" + string.Join(" ", LightsOn(Player)) + "], fog: " + (RenderSettings.fog ? "on" : "off") + " " + RenderSettings.fogColor + ", ambient: " + RenderSettings.ambientLight);
		if (Line.Contains("x"))
		{
			Player.transform.localPosition = new Vector3(5, 1, 5);
			Player.SendMessage("OnTriggerExit", new Collider { name = "PlayArea" });
			Console.WriteLine("Player at " + Player.transform.localPosition);
		}
	}

	static void Main(string[] args)
	{
		FSSunnyPlayer Player = BuildScene(args.Length > 0 ? int.Parse(args[0]) : 10, args.Length > 1 ? int.Parse(args[1]) : 10);
		string Line;
		while ((Line = Console.ReadLine()) != null)
		{
			RunFrame(Player, Line);
		}
	}
}

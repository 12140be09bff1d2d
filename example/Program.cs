using System;
using TimeManagerEngine;
using UnityEngine;

// Runs one level's GUI as Unity would: LEVEL and STARS are the map's choice of level and the
// level's star result; each line of standard input is a button's message.
public static class Program
{
	public static void Main(string[] args)
	{
		Player.I.CurrentLevel = int.Parse(args[0]);
		Player.I.currStarsAmount = int.Parse(args[1]);
		GameScene scene = new GameScene();
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			if (line.Trim().Length > 0)
				scene.Send(line);
			GameScene.Run(3f);
			Console.WriteLine("shown [{0}] gameTimeScale {1} blocker {2} tutorial button {3} \"{4}\" stars {5} MaxAvailableLevel {6} NextScene {7} scene asked {8}",
				scene.Shown(), AppTimer.Instance.gameTimeScale, scene.uiBlocker.activeSelf ? "on" : "off", scene.tutorialButton.activeSelf ? "shown" : "hidden",
				scene.tutorialLabel.text, Player.I.levelStars[Player.I.CurrentLevel - 1], Player.I.MaxAvailableLevel, Player.I.NextScene, Application.levelAsked);
		}
	}
}

using System;
using System.Linq;
using UnityEngine;

namespace TimeManagerEngine
{
	// The player's progress. A plain class, since it outlives scenes; made on first use from what
	// PlayerPrefs holds.
	public class Player
	{
		static Player instance;

		public int CurrentLevel;
		public int currStarsAmount;
		public int[] levelStars = Load("levelStars", 50);
		public string NextScene;
		// Comics01 to Comics07.
		public int[] comicsShowed = Load("comicsShowed", 7);
		bool tutorialEnabled = PlayerPrefs.GetInt("TutorialEnabled", 1) == 1;

		public event Action event_tutorial_enabled_changed;

		public static Player I
		{
			// Made on first use and kept for the process, so every scene and test shares one.
			get { return instance ?? (instance = new Player()); }
		}

		public static Player Instance
		{
			get { return I; }
		}

		public int MaxAvailableLevel { get; set; } = PlayerPrefs.GetInt("MaxAvailableLevel", 1);

		public bool TutorialEnabled
		{
			get { return tutorialEnabled; }
			set
			{
				tutorialEnabled = value;
				// Listeners run on every set, even when the value doesn't change.
				event_tutorial_enabled_changed?.Invoke();
			}
		}

		public void Save()
		{
			// CurrentLevel, currStarsAmount and NextScene are not saved.
			PlayerPrefs.SetString("levelStars", string.Join(",", levelStars));
			PlayerPrefs.SetInt("MaxAvailableLevel", MaxAvailableLevel);
			PlayerPrefs.SetString("comicsShowed", string.Join(",", comicsShowed));
			PlayerPrefs.SetInt("TutorialEnabled", tutorialEnabled ? 1 : 0);
		}

		static int[] Load(string key, int length)
		{
			string saved = PlayerPrefs.GetString(key, null);
			// With nothing saved, this returns zeros of the given length. A saved list keeps its
			// own length, and a non-number in it makes int.Parse throw.
			return saved == null ? new int[length] : saved.Split(',').Select(int.Parse).ToArray();
		}
	}
}

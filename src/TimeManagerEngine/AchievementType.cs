/*
 * Numbers the achievements as an enum with consecutive values from zero.
 */
namespace TimeManagerEngine
{
	public enum AchievementType
	{
		Sinker = 0,
		Gardener = 1,
		Builder = 2,
		NatureUnity = 3,
		FirstSeed = 4,
		SecondSeed = 5,
		ThirdSeed = 6,
		FourthSeed = 7,
		FifthSeed = 8,
		SixthSeed = 9,
		SeventhSeed = 10,
		MusicLover = 11,
		Pupil = 12,
		TimeMasters = 13,
		Architect = 14,
		Lifeguard = 15,
		Wizard = 16,
		Boatman = 17,
		FathersDaughter = 18,
		Expert01 = 19,
		Expert02 = 20,
		Expert03 = 21,
		AllTrophies = 22,
		/// <summary>
		/// MAX equals 23, the count of entries before it.
		/// </summary>
		MAX = 23
	}
}

/*
 * Enumerates the environment object kinds as consecutive integers from 0 to 68, with a none value
 * first and a bound value last.
 */
namespace TimeManagerEngine
{
	public enum EnvironmentType
	{
		/// <summary>
		/// Zero is the default for any unassigned value of this enum, so an uninitialised field
		/// reads as Env_None.
		/// </summary>
		Env_None = 0,
		Env_el_1 = 1,
		Env_el_2 = 2,
		Env_fern_bush_1 = 3,
		Env_fern_bush_2 = 4,
		Env_flowers_bush_1 = 5,
		Env_flowers_bush_2 = 6,
		Env_flowers_bush_3 = 7,
		Env_flowers_bush_4 = 8,
		Env_garden_bush_1_color_1 = 9,
		Env_garden_bush_1_color_2 = 10,
		Env_garden_bush_2_color_1 = 11,
		Env_garden_bush_2_color_2 = 12,
		Env_mount_1 = 13,
		Env_mount_2 = 14,
		Env_mount_3 = 15,
		Env_sosna_1 = 16,
		Env_sosna_2 = 17,
		Env_sosna_3 = 18,
		Env_stone_1 = 19,
		Env_stone_2 = 20,
		Env_stone_3 = 21,
		Env_stone_4 = 22,
		Env_stone_5 = 23,
		Env_tree_1 = 24,
		Env_tree_2 = 25,
		Env_tree_3 = 26,
		Env_water_lily_1 = 27,
		Env_water_lily_2 = 28,
		Env_water_lily_3 = 29,
		Env_water_lily_4 = 30,
		Env_water_stone_1 = 31,
		Env_water_stone_2 = 32,
		Env_water_stone_3 = 33,
		Env_water_stone_4 = 34,
		Env_place_big = 35,
		Env_place_small = 36,
		/// <summary>
		/// Numbering continues after the place entries, so flowers_bush_5 to 8 are not adjacent to
		/// flowers_bush_1 to 4, and one family's values need not form a single range.
		/// </summary>
		Env_flowers_bush_5 = 37,
		Env_flowers_bush_6 = 38,
		Env_flowers_bush_7 = 39,
		Env_flowers_bush_8 = 40,
		Env_iva_1 = 41,
		Env_iva_2 = 42,
		Env_palm_1 = 43,
		Env_palm_2 = 44,
		Env_dl_bush01 = 45,
		Env_dl_cactus01 = 46,
		Env_dl_cactus02 = 47,
		Env_dl_cactus03 = 48,
		Env_dl_palm01 = 49,
		Env_dl_palm02 = 50,
		Env_dl_palm03 = 51,
		Env_blue_crystal = 52,
		Env_charred_tree = 53,
		Env_crater = 54,
		Env_crystal_tree = 55,
		Env_magic_tree = 56,
		Env_mushroom01 = 57,
		Env_mushroom02 = 58,
		Env_purple_crystal = 59,
		Env_rocks = 60,
		Env_ruins = 61,
		Env_stump = 62,
		Env_tentacles_01 = 63,
		Env_tentacles_02 = 64,
		Env_thorns = 65,
		Env_tree = 66,
		Env_trolley = 67,
		Env_green_crystal = 68,
		/// <summary>
		/// Env_Max is 69, one past Env_green_crystal, and that count includes Env_None.
		/// </summary>
		Env_Max = 69
	}
}

/*
 * Declares two enumerations: TaskType, which numbers task kinds from NONE at 0 up to MAX, with a
 * separate negative block for the numbered tree plantings, and tk2dTrancateStyle, whose four
 * values run from 0 to 3.
 */
namespace TimeManagerEngine
{
    public enum TaskType
    {
        NONE,
        gather_food,
        gather_wood,
        gather_stone,
        gather_gem,

        build_worker_house01,
        build_worker_house02,
        build_worker_house03,

        build_wizard_house01,
        build_wizard_house02,
        build_wizard_house03,

        build_fireman_house01,
        build_fireman_house02,
        build_fireman_house03,

        build_mill01,
        build_mill02,
        build_mill03,

        build_sawmill01,
        build_sawmill02,
        build_sawmill03,

        build_quarry01,
        build_quarry02,
        build_quarry03,

        build_mine01,
        build_mine02,
        build_mine03,

        remove_stone,
        remove_wood,
        remove_swamp,
        remove_pit,
        build_bridge,
        move_big_stone,
        take_seed,
        restore_beehive,
        enable_portal,
        restore_wharf,
        feed_fire,
        plant_tree,

        /// <summary>
        /// These take explicit negative values, so plant_tree01 is -1 and plant_tree07 is -7, and
        /// none of them falls in the range 0 to MAX.
        /// </summary>
        plant_tree01 = -1,
        plant_tree02 = -2,
        plant_tree03 = -3,
        plant_tree04 = -4,
        plant_tree05 = -5,
        plant_tree06 = -6,
        plant_tree07 = -7,

        /// <summary>
        /// The explicit 45 restarts the numbering: plant_tree is 37, values 38 to 44 have no name,
        /// and counting on from here makes restore_castle 60.
        /// </summary>
        restore_tree = 45,
        plant_waterlily,
        build_megalith,
        restore_farm,
        burn_signal_fire,
        restore_net,
        restore_lotus,
        restore_altar,

        plant_big_tree,
        restore_well,
        set_table,
        turn_on_scene,
        build_statue,
        build_cableway,
        remove_troll,
        restore_castle,

        build_humorist_house01,
        build_humorist_house02,
        build_humorist_house03,

        /// <summary>
        /// MAX comes out as 64, after the three humorist houses at 61 to 63.
        /// </summary>
        MAX
    }

    public enum tk2dTrancateStyle
    {
        kNone = 0,
        kTrancateLeft,
        kTrancateCenter,
        kTrancateRight
    };
}

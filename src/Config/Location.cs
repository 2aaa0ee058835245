/*
 * Lists the game's locations as a uuids enum, mirrored by const aliases, and gives each location a
 * table from level to upgrade cost. Levels start at 1 with cost 0, and the highest key sets how
 * far a location can be upgraded: TubeMail has level 1 only, Achievements and PracticePlace reach
 * 3, and the other four reach 4.
 */
using System.Collections.Generic;

namespace Config
{
    /// <summary>
    /// Game locations and their upgrade costs per level.
    /// </summary>
    public class Location
    {
        /// <summary>
        /// Const aliases of the enum members let callers write Location.tubeMail. Because they are
        /// const, their values are compiled into each caller.
        /// </summary>
        public const uuids researchLaboratory   = uuids.ResearchLaboratory;
        public const uuids achievements         = uuids.Achievements;
        public const uuids gadgetWorkBench      = uuids.GadgetWorkBench;
        public const uuids janitorsDesk         = uuids.JanitorsDesk;
        public const uuids practicePlace        = uuids.PracticePlace;
        public const uuids cheatersClub         = uuids.CheatersClub;
        public const uuids tubeMail             = uuids.TubeMail;

        public enum uuids
        {
            ResearchLaboratory, 
            Achievements, 
            GadgetWorkBench, 
            JanitorsDesk,
            PracticePlace,
            CheatersClub,
            TubeMail
        }
        
        /// <summary>
        /// Each level's cost sits under that level's key. For ResearchLaboratory, levels 2 to 4 add
        /// up to 500 + 1000 + 2000 = 3500, while JanitorsDesk and CheatersClub reach 4500 because
        /// their level 4 costs 3000. PracticePlace lists 0 for every level. Asking the indexer for
        /// a level beyond the last key, such as 2 for TubeMail, throws KeyNotFoundException. The
        /// field is not readonly, so the whole table can be replaced at run time.
        /// </summary>
        public static Dictionary <uuids, Dictionary<int , int>> upgradeCosts = new Dictionary<uuids, Dictionary<int, int>>
            {
                { uuids.ResearchLaboratory, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 500 },
                        { 3, 1000 },
                        { 4, 2000 }
                    }
                },
                { uuids.Achievements, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 100 },
                        { 3, 300 }
                    }
                },
                { uuids.GadgetWorkBench, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 500 },
                        { 3, 1000 },
                        { 4, 2000 }
                    }
                },
                { uuids.JanitorsDesk, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 500 },
                        { 3, 1000 },
                        { 4, 3000 }
                    }
                },
                { uuids.PracticePlace, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 0 },
                        { 3, 0 }
                    }
                },
                { uuids.CheatersClub, new Dictionary<int, int>
                    {
                        { 1, 0 },
                        { 2, 500 },
                        { 3, 1000 },
                        { 4, 3000 }
                    }
                },
                { uuids.TubeMail, new Dictionary<int, int>
                    {
                        { 1, 0 }
                    }
                }
            };
    }
}

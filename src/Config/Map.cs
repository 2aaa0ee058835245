using UnityEngine;

namespace Config
{
    /// <summary>
    /// Defines the x/y offset lines for the virutal game map and the calcualted scale factor.
    /// The calulation is based upon the targeted mobile display 2 * 960 * 640 and a camara
    /// view port of 0,0 - 1,1. The properties were calculated using the iPhone 4 size of 960 with.
    /// </summary>
    public class Map
    {
        /// <summary>
        /// Obstacle kinds, split between a room obstacle and a map obstacle.
        /// </summary>
        public enum obstacleType
        {
            Room,
            Map
        }

        public enum obstacleMapTileTypes
        {
            Normal,
            Hidden
        }

        public enum teacherWayPointAction
        {
            Stand,
            Lookaround,
            Skill
        }

        /// <summary>
        /// The projection values are tuned together for the reference display and a full 0..1
        /// camera viewport. Changing one of them shifts where every map tile lands.
        /// </summary>
        public const float offsetScaleFactor            = 1.05f;
        public const float offsetScaleFactorCheatersClub= 1.05f;
        public const float xOffsetXLine                 = 0.1272645f;
        public const float yOffsetXLine                 = 0.0721858f;
        public const float xOffsetYLine                 = 0.12673475f;
        public const float yOffsetYLine                 = 0.07273547f;

        /// <summary>
        /// Grid origin of the map. Tile coordinates are counted from here.
        /// </summary>
        public const int startXCoordinate               = 0;
        public const int startYCoordinate               = 0;
        /// <summary>
        /// Z index starts at startZIndex and changes by this step per map row, which leaves gaps of
        /// 10 for objects drawn between tiles.
        /// </summary>
        public const int zIndexSteps                    = 10;

        public const float scaleFactor                  = 0.002777778f;
        public const int startZIndex                    = 200;

        public const int objectOffsetX                  = 0;
        /// <summary>
        /// Vertical pixel offset applied to objects placed on a tile. There is no horizontal
        /// offset.
        /// </summary>
        public const int objectOffsetY                  = 16;
    }
}

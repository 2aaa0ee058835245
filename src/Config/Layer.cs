namespace Config
{
    /// <summary>
    /// Used unity layers mapping
    /// to unity mask values (1 << layerIndex).
    /// </summary>
    public class Layer
    {
        /// <summary>
        /// Default layer for game objects / sprites standing and moving in game.
        /// </summary>
        public const int game           = 1 << 20;
        /// <summary>
        /// Layer for UI popup canvases.
        /// </summary>
        public const int uiPopup        = 1 << 21;
        /// <summary>
        /// Designated layer for map tile game objects.
        /// This layer is switched on popup hide for map 
        /// calculation purpose. The distance calulation
        /// momentarily makes the map unptickable.
        /// </summary>
        public const int classroomMapTile = 1 << 30;
    }
}

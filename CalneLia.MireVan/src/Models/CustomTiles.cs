using System.Collections.Generic;
using CalneLia.MireVan.Forms;

namespace CalneLia.MireVan.Models
{
    /// <summary>The image files of the tiles that show a partner application's own logo, by command.</summary>
    internal static class CustomTiles
    {
        private static readonly Dictionary<MireVanCommandType, string> tiles = new Dictionary<MireVanCommandType, string>();

        /// <summary>Sets (or, with null, removes) the image file of the command's tile.</summary>
        public static void SetCustomTile(MireVanCommandType command, string fileName)
        {
            if (fileName == null)
            {
                tiles.Remove(command);
            }
            else
            {
                tiles[command] = fileName;
            }
        }

        /// <summary>The image file of the command's tile, else null.</summary>
        public static string GetCustomTile(MireVanCommandType command)
        {
            return tiles.TryGetValue(command, out var fileName) ? fileName : null;
        }
    }
}

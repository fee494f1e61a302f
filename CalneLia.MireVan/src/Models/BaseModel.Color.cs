using System.Runtime.InteropServices;

namespace CalneLia.MireVan.Models
{
    public partial class BaseModel
    {
        /// <summary>A tile colour as the page takes it: 0xRRGGBB.</summary>
        [ComVisible(true)]
        public struct Color
        {
            public Color(uint rgb)
            {
                Rgb = rgb;
            }

            public uint Rgb { get; }

            /// <summary>The CSS form, #rrggbb.</summary>
            public override string ToString() => "#" + Rgb.ToString("x6");

            public static implicit operator Color(uint rgb) => new Color(rgb);
        }
    }
}

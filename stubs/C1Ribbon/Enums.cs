// Stand-in for ComponentOne C1.Win.C1Ribbon: the enums and the RibbonStyle theme switch that the
// project names (only the values it uses).
using System.Drawing;

namespace C1.Win.C1Ribbon
{
    public enum VisualStyle { Custom, Office2007Silver, Office2010Silver }

    public enum ThemeColor { Blue }

    public enum ThemeLightness { Normal }

    public enum SupportedGroupSizing { Medium }

    public enum RibbonComboBoxStyle { DropDownList }

    public enum ColoredButton { Red }

    /// <summary>The ribbon theme shared by every ribbon and status bar in the process.</summary>
    public static class RibbonStyle
    {
        internal static ThemeColor Color = ThemeColor.Blue;
        internal static ThemeLightness Lightness = ThemeLightness.Normal;

        public static void UpdateInstance(ThemeColor color, ThemeLightness lightness)
        {
            Color = color;
            Lightness = lightness;
        }

        // Colours the stand-in paints with, taken from the current theme.
        internal static System.Drawing.Color Accent
        {
            get
            {
                switch (Color)
                {
                    default: return System.Drawing.Color.FromArgb(43, 87, 154);
                }
            }
        }

        internal static System.Drawing.Color Surface
        {
            get
            {
                switch (Lightness)
                {
                    default: return System.Drawing.Color.FromArgb(245, 246, 248);
                }
            }
        }

        internal static readonly System.Drawing.Color Hot = System.Drawing.Color.FromArgb(255, 226, 160);
        internal static readonly System.Drawing.Color PressedBack = System.Drawing.Color.FromArgb(252, 196, 110);
    }
}

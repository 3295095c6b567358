/*
 * Packs a WPF Color into one int as alpha, red, green and blue bytes, and unpacks it again.
 */
namespace DccCenter.Tools
{
    public static class ColorExtensions
    {
        public static int ToArgb(this System.Windows.Media.Color color)
        {
            return color.A << 24 | color.R << 16 | color.G << 8 | color.B;
        }

        public static System.Windows.Media.Color FromArgb(int value)
        {
            // Each shift brings one byte to the bottom, and the cast keeps only those eight bits.
            return System.Windows.Media.Color.FromArgb((byte)(value >> 24),
                                (byte)(value >> 16), (byte)(value >> 8), (byte)value);
        }
    }
}

// Stands in for WPF's System.Windows.Media.Color (PresentationCore), which this platform lacks:
// only the A, R, G and B bytes that DMComInterface and DM_SelveMex use.
namespace System.Windows.Media
{
    /// <summary>
    /// ToString gives the type name here, unlike WPF, which gives #AARRGGBB hex.
    /// </summary>
    public struct Color
    {
        public byte A { get; set; }

        public byte R { get; set; }

        public byte G { get; set; }

        public byte B { get; set; }
    }
}

using System.Drawing;
using System.IO;

namespace DirectoryGate.Properties
{
    /// <summary>
    /// The form images. The art was not shipped, so each one is a blank placeholder image embedded
    /// in the assembly (Resources\*.png).
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Image(string name)
        {
            Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("DirectoryGate.Resources." + name + ".png");
            return new Bitmap(stream);
        }

        internal static Bitmap logo { get { return Image("logo"); } }
        internal static Bitmap MainGate { get { return Image("MainGate"); } }
        internal static Bitmap Qgate { get { return Image("Qgate"); } }
        internal static Bitmap SGate { get { return Image("SGate"); } }
        internal static Bitmap TopGate { get { return Image("TopGate"); } }
        internal static Bitmap FiGate { get { return Image("FiGate"); } }
        internal static Bitmap Bridevan { get { return Image("Bridevan"); } }
    }
}

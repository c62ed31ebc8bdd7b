using System.Drawing;

namespace Tab2Sql.Properties
{
    /// <summary>
    /// The buttons' images. The art is missing, so each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap tick
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap information
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap copy
        {
            get { return new Bitmap(16, 16); }
        }
    }
}

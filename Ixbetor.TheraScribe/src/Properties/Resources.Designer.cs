namespace Ixbetor.TheraScribe.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's resources (Resources.resx): the images the code names, and through
    /// ResourceManager the ones looked up by name.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Ixbetor.TheraScribe.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap SplashScreen { get { return (Bitmap)ResourceManager.GetObject("SplashScreen"); } }
        internal static Bitmap SplashScreenWithout5 { get { return (Bitmap)ResourceManager.GetObject("SplashScreenWithout5"); } }
        internal static Bitmap Folder32 { get { return (Bitmap)ResourceManager.GetObject("Folder32"); } }
        internal static Bitmap NewDatabase32 { get { return (Bitmap)ResourceManager.GetObject("NewDatabase32"); } }
    }
}

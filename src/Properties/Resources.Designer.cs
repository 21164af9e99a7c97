namespace SeisView.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    ///   强类型资源类: looks up the images in Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SeisView.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap Arrow11
        {
            get { return (Bitmap)ResourceManager.GetObject("Arrow11"); }
        }
    }
}

namespace TORLEZO.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Made on first use. The base name must match the embedded resource's name.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TORLEZO.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap icn128
        {
            // GetObject gives null for a missing name, so this then returns null.
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icn128"); }
        }
    }
}

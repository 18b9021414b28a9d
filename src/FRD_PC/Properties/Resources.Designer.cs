namespace FRD_PC.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx; main_logo is a blank placeholder image.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("FRD_PC.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap main_logo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("main_logo"); }
        }
    }
}

namespace ICD10Solution.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>The program's resources, from Resources.resx.</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("ICD10Solution.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        /// <summary>The Save button's image.</summary>
        internal static Bitmap check
        {
            get { return (Bitmap)ResourceManager.GetObject("check", Culture); }
        }
    }
}

namespace DTU_win7_debugger.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("DTU_win7_debugger.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap 数据转换
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("数据转换", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap rendalix_log_128
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("rendalix_log_128", resourceCulture))); }
        }

        /// <summary>
        /// The setup guide's steps, as JSON; btGuide_Click reads it.
        /// </summary>
        internal static string guidinfos
        {
            get { return ResourceManager.GetString("guidinfos", resourceCulture); }
        }
    }
}

namespace TrackingANPR.Properties
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("TrackingANPR.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap search32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("search32"); }
        }

        internal static System.Drawing.Bitmap about_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about_24"); }
        }

        internal static System.Drawing.Bitmap Gemini_Generate_car_128
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Gemini_Generate_car_128"); }
        }

        internal static System.Drawing.Bitmap arrow_right_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_right_32"); }
        }

        internal static System.Drawing.Bitmap arrow_down_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_down_32"); }
        }

        internal static System.Drawing.Bitmap sorting_desc_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sorting_desc_32"); }
        }

        internal static System.Drawing.Bitmap sorting_asc_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sorting_asc_32"); }
        }

        internal static System.Drawing.Bitmap excel_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel_32"); }
        }

        internal static System.Drawing.Bitmap crop_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("crop_32"); }
        }

        internal static System.Drawing.Bitmap take_photo_icon_32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("take_photo_icon_32"); }
        }

        internal static System.Drawing.Bitmap cog_24
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cog_24"); }
        }

        internal static System.Drawing.Bitmap cloud_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cloud_gray"); }
        }

        internal static System.Drawing.Bitmap cloud_green
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cloud_green"); }
        }

        internal static System.Drawing.Bitmap cloud_red
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cloud_red"); }
        }
    }
}

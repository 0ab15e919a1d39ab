namespace PDFConvert.WinForm.Properties
{
    /// <summary>
    /// 强类型资源类（Resources.resx 中的图片）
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
                    resourceMan = new System.Resources.ResourceManager("PDFConvert.WinForm.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap topLeft
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("topLeft"); }
        }

        internal static System.Drawing.Bitmap topRight
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("topRight"); }
        }

        internal static System.Drawing.Bitmap window_close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("window_close"); }
        }

        internal static System.Drawing.Bitmap window_close_h
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("window_close_h"); }
        }

        internal static System.Drawing.Bitmap widow_max
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_max"); }
        }

        internal static System.Drawing.Bitmap widow_max_h
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_max_h"); }
        }

        internal static System.Drawing.Bitmap widow_Restore
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_Restore"); }
        }

        internal static System.Drawing.Bitmap widow_Restore_h
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_Restore_h"); }
        }

        internal static System.Drawing.Bitmap widow_min
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_min"); }
        }

        internal static System.Drawing.Bitmap widow_min_h
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("widow_min_h"); }
        }

        internal static System.Drawing.Bitmap icon_spot
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_spot"); }
        }

        internal static System.Drawing.Bitmap icon_spot_blue
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_spot_blue"); }
        }

        internal static System.Drawing.Bitmap arrow_contract
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_contract"); }
        }

        internal static System.Drawing.Bitmap arrow_expand
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("arrow_expand"); }
        }
    }
}

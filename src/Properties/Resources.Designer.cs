namespace PriviTo.Properties
{
    /// <summary>
    /// 强类型资源类: the button images that the dialogs read (Close, Confirm, List).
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
                    resourceMan = new System.Resources.ResourceManager("PriviTo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Close
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Close"); }
        }

        internal static System.Drawing.Bitmap Confirm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Confirm"); }
        }

        internal static System.Drawing.Bitmap List
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("List"); }
        }
    }
}

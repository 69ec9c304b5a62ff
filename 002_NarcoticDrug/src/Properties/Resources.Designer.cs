namespace NarcoticDrug.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the button images of the forms.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("NarcoticDrug.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Close_32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Close_32"))); }
        }

        internal static global::System.Drawing.Bitmap save_32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("save_32"))); }
        }

        internal static global::System.Drawing.Bitmap clear_32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("clear_32"))); }
        }
    }
}

namespace Product_Name_Edit.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the pictures in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Product_Name_Edit.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap FlashDrive {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlashDrive")));
            }
        }
    }
}

namespace ElvoTec.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the pictures in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ElvoTec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap FlashDrive {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("FlashDrive")));
            }
        }
        
        internal static System.Drawing.Bitmap PrinterOK {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PrinterOK")));
            }
        }
    }
}

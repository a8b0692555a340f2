namespace WindowsFormsApplication1 {
    /// <summary>
    ///   A strongly-typed resource class for the pictures in Resource1.resx (blank placeholders).
    /// </summary>
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WindowsFormsApplication1.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap Blank {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Blank")));
            }
        }
        
        internal static System.Drawing.Bitmap ProgressSuccess {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ProgressSuccess")));
            }
        }
        
        internal static System.Drawing.Bitmap ProgressError {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ProgressError")));
            }
        }
        
        internal static System.Drawing.Bitmap ProgressWarn {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ProgressWarn")));
            }
        }
    }
}

namespace WindowsFormsApplication1.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the pictures in Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WindowsFormsApplication1.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap PBoard_ErrorLED_ON {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PBoard_ErrorLED_ON")));
            }
        }
        
        internal static System.Drawing.Bitmap PBoard_LED_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PBoard_LED_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PBoard_TicketLED_ON {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PBoard_TicketLED_ON")));
            }
        }
        
        internal static System.Drawing.Bitmap PELSARIA_V_Button_LED_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PELSARIA_V_Button_LED_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PELSARIA_V_Button_LED_ON {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PELSARIA_V_Button_LED_ON")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_Green {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_Green")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_NNx_Green {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_NNx_Green")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_NNx_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_NNx_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_NNx_Red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_NNx_Red")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_Red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_Red")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VE_Green {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VE_Green")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VE_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VE_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VE_Red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VE_Red")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VR_Green {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VR_Green")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VR_OFF {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VR_OFF")));
            }
        }
        
        internal static System.Drawing.Bitmap PanelLED_VR_Red {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PanelLED_VR_Red")));
            }
        }
        
        internal static System.Drawing.Bitmap UartTest_Board {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("UartTest_Board")));
            }
        }
    }
}

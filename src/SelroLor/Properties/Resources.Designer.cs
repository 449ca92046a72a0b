namespace SelroLor.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class for the images in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelroLor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap gauge_empty {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("gauge_empty", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap loader {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("loader", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap logo_calsafen {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo_calsafen", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap logo2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("logo2", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap outarrow {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("outarrow", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap usbcable {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("usbcable", resourceCulture)));
            }
        }
    }
}

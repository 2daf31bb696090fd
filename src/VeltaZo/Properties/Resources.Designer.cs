namespace VeltaZo.Properties {
    
    
    /// <summary>
    ///   Klasa zasobów o ściśle określonym typie, do wyszukiwania obrazów przycisków formatek.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("VeltaZo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap disk {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("disk")));
            }
        }
        
        internal static System.Drawing.Bitmap Exit {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Exit")));
            }
        }
        
        internal static System.Drawing.Bitmap Play {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Play")));
            }
        }
    }
}

namespace BrightnessExample.My {
    using System.ComponentModel;
    
    
    // What the Visual Basic compiler writes for the My namespace, written here in C#: only what
    // MyApplication calls.
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal static class MyProject {
        
        internal static MyApplication Application { get; } = new MyApplication();
        
        internal static class Forms {
            
            private static AdvBrightnessUtility.mainForm form1;
            
            // The default instance of the main form, the utility's mainForm: made when first asked
            // for, and made anew once the old one is disposed.
            internal static AdvBrightnessUtility.mainForm Form1 {
                get {
                    if (form1 == null || form1.IsDisposed) {
                        form1 = new AdvBrightnessUtility.mainForm();
                    }
                    return form1;
                }
            }
        }
    }
}

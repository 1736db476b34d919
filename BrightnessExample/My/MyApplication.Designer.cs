namespace BrightnessExample.My {
    using Microsoft.VisualBasic;
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DebuggerHidden()]
        [STAThread()]
        internal static void Main(string[] Args) {
            if (!Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering) {
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            }
            else {
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(true);
            }
            MyProject.Application.Run(Args);
        }
        
        [DebuggerStepThrough()]
        public MyApplication() : 
                base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows) {
            this.IsSingleInstance = false;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = true;
            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
        
        [DebuggerStepThrough()]
        protected override void OnCreateMainForm() {
            this.MainForm = MyProject.Forms.Form1;
        }
    }
}

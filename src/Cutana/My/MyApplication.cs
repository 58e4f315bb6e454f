using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Cutana.My
{
    // The following events are available for MyApplication:
    // 
    // Startup: Raised when the application starts, before the startup form is created.
    // Shutdown: Raised after all application forms are closed.  This event is not raised if the application terminates abnormally.
    // UnhandledException: Raised if the application encounters an unhandled exception.
    // StartupNextInstance: Raised when launching a single-instance application and the application is already active. 
    // NetworkAvailabilityChanged: Raised when the network connection is connected or disconnected
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.CodeDom.Compiler.GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {

        [DebuggerNonUserCode()]
        public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {
            this.StartupNextInstance += MyApplication_StartupNextInstance;
            this.UnhandledException += MyApplication_UnhandledException;
            IsSingleInstance = true;
            EnableVisualStyles = true;
            SaveMySettingsOnExit = true;
            ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }

        [DebuggerNonUserCode(), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(System.Boolean)")]
        [System.STAThreadAttribute()]
        internal static void Main(string[] Args)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            My.MyProject.Application.Run(Args);
        }

        [DebuggerStepThrough()]
        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.frmMain;
        }

        [DebuggerStepThrough()]
        protected override void OnCreateSplashScreen()
        {
            SplashScreen = MyProject.Forms.frmSplash;
        }

        private void MyApplication_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
        {
            e.BringToForeground = true;
            Functions.CheckForArguments(e.CommandLine.ToArray());
        }

        public void MyApplication_UnhandledException(object sender, Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
        {
            // Every thread that reads MyProject.Application builds its own MyApplication; Mono raises
            // Application.ThreadException for all of them, so only the thread's own one reports.
            if (!ReferenceEquals(this, MyProject.Application))
            {
                e.ExitApplication = false;
                return;
            }
            List<string> arrLogFiles = Directory.GetFiles((Application.StartupPath + @"\Log")).ToList();
            var dtNewestFile = new DateTime(1900, 1, 1);
            string newestFile = "";
            if (arrLogFiles.Count > 0)
            {
                foreach (var file in arrLogFiles)
                {
                    if (file.EndsWith(".txt"))
                    {
                        DateTime dtFile = File.GetLastWriteTime(file);
                        if (DateTime.Compare(dtFile, dtNewestFile) == 1)
                        {
                            dtNewestFile = File.GetLastWriteTime(file);
                            newestFile = file;
                        }
                    }
                }
            }

            string strErrorMessageDetails = "";

            try
            {
                strErrorMessageDetails = strErrorMessageDetails + "Error message: " + Environment.NewLine + e.Exception.Message + Environment.NewLine + Environment.NewLine + "Stack trace: " + Environment.NewLine + e.Exception.StackTrace + Environment.NewLine + Environment.NewLine;

                if ((newestFile ?? "") != "")
                {
                    File.Copy(newestFile, Path.GetDirectoryName(newestFile) + @"\temp.txt", true);
                    using (FileStream fs = File.OpenRead(Path.GetDirectoryName(newestFile) + @"\temp.txt"))
                    {
                        using (StreamReader reader = new StreamReader(fs))
                        {
                            var s = new List<string>();
                            reader.BaseStream.Position = 0;
                            while (!reader.EndOfStream)
                            {
                                s.Add(reader.ReadLine());
                            }
                            s.Reverse();
                            strErrorMessageDetails = strErrorMessageDetails + "Log:" + Environment.NewLine;
                            strErrorMessageDetails = strErrorMessageDetails + string.Join(Environment.NewLine, s.ToArray());
                        }
                    }
                    File.Delete(Path.GetDirectoryName(newestFile) + @"\temp.txt");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            try
            {
                using (FileStream fs = File.OpenRead(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml"))
                {
                    using (StreamReader reader = new StreamReader(fs))
                    {
                        strErrorMessageDetails = strErrorMessageDetails + Environment.NewLine + Environment.NewLine + "User settings:" + Environment.NewLine + reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
            }

            MyProject.Forms.frmUnhandledException.SetEmailSubject(e.Exception.Message);
            MyProject.Forms.frmUnhandledException.SetLogText(strErrorMessageDetails);
            MyProject.Forms.frmUnhandledException.ShowDialog(MyProject.Forms.frmMain);

            e.ExitApplication = false;
        }
    }
}

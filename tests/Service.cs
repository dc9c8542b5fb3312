using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Windows.Forms;
using NUnit.Framework;
using SybeVan.ImageManager;

namespace ImageManagerClient.Tests {

    /// <summary>
    /// Starts the service stand-in beside the tests, and gives the tests their own link to it.
    /// </summary>
    [SetUpFixture]
    public class Service {
        public static string Password;
        public static uint Port;
        public static IImageManager Manager;
        private static Process process;

        /// <summary>
        /// NUnit keeps its test context, a MarshalByRefObject, in the logical call context, which remoting
        /// sends with every call and the service's Low type filter refuses. A program has none there.
        /// </summary>
        public static void ClearCallContext() {
            System.Runtime.Remoting.Messaging.CallContext.FreeNamedDataSlot( "NUnit.Framework.TestContext" );
        }

        [SetUp]
        public void Start() {
            ClearCallContext();
            string exe = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "ImageManagerService.exe" );
            KeyValueConfigurationCollection settings = ConfigurationManager.OpenExeConfiguration( exe ).AppSettings.Settings;
            Password = settings["Image Manager Password"].Value;
            Port = uint.Parse( settings["Image Manager TCP Port"].Value );
            ProcessStartInfo start = new ProcessStartInfo( "mono", "\"" + exe + "\"" );
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start( start );
            StringAssert.Contains( "listening", process.StandardOutput.ReadLine() );

            IDictionary properties = new Hashtable();
            properties["name"] = "tests";
            ChannelServices.RegisterChannel( new TcpClientChannel( properties, null ), false );
            IImageManagerFactory factory = (IImageManagerFactory)RemotingServices.Connect( typeof( IImageManagerFactory ),
                "tcp://localhost:" + Port + "/IImageManagerFactoryEndPoint" );
            Manager = factory.CreateIImageManager( Password );
        }

        [TearDown]
        public void Stop() {
            process.Kill();
            process.WaitForExit();
        }

        /// <summary>
        /// A policy on the service, with the defaults but for the watch path.
        /// </summary>
        public static ImageManagerPolicy AddPolicy( string watchPath ) {
            ImageManagerPolicy policy = new ImageManagerPolicy();
            policy.watchPath = watchPath;
            Manager.AddPolicy( policy );
            return Array.Find( Manager.GetPolicies(), p => p.watchPath == watchPath );
        }

        public static string NewPath() {
            return Path.Combine( Path.GetTempPath(), "imagemanager-test-" + Guid.NewGuid() );
        }
    }


    /// <summary>
    /// Drives MainForm as a user does: its menu items and buttons, and the dialogs they open.
    /// </summary>
    public static class Ui {
        private static readonly List<Form> handled = new List<Form>();
        private static readonly Queue<Action<Form>> pending = new Queue<Action<Form>>();
        private static Timer timer;
        private static Exception failure;

        public static T Get<T>( object owner, string field ) {
            return (T)owner.GetType().GetField( field, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( owner );
        }

        public static T Find<T>( Form form, string name ) where T : Control {
            return (T)form.Controls.Find( name, true )[0];
        }

        public static void Click( Form form, string item ) {
            Get<ToolStripItem>( form, item ).PerformClick();
        }

        /// <summary>
        /// Hands the next dialog (any form but the main window) to act.
        /// </summary>
        public static void WhenDialogShows( Action<Form> act ) {
            pending.Enqueue( act );
            if ( timer == null ) {
                timer = new Timer();
                timer.Interval = 100;
                timer.Tick += TakeDialog;
                timer.Start();
            } // eo if()
        }

        /// <summary>
        /// Forgets the handlers that an earlier test left waiting, and throws what the last one threw.
        /// </summary>
        public static void Reset() {
            pending.Clear();
            Exception thrown = failure;
            failure = null;
            if ( thrown != null ) throw new Exception( "A dialog handler failed", thrown );
        }

        private static void TakeDialog( object sender, EventArgs e ) {
            foreach ( Form form in Application.OpenForms ) {
                if ( !( form is MainForm ) && form.Visible && !handled.Contains( form ) ) {
                    handled.Add( form );
                    // A dialog that no test waits for (an error message), or whose handler fails, is closed:
                    // the test fails rather than hangs. An exception thrown here would stop the timer.
                    try {
                        if ( pending.Count > 0 ) pending.Dequeue()( form );
                        else form.Close();
                    } catch ( Exception ex ) {
                        failure = ex;
                        form.Close();
                    } // eo catch
                    return;
                } // eo if()
            } // eo foreach()
        }

        /// <summary>
        /// A shown main window, connected through File > Connect to server with the given password;
        /// the dialog that the connect shows next, if any, goes to next.
        /// </summary>
        public static MainForm Connect( string password, Action<Form> next = null ) {
            MainForm main = new MainForm();
            main.Show();
            WhenDialogShows( dialog => {
                Find<TextBox>( dialog, "hostTextBox" ).Text = "localhost";
                Find<NumericUpDown>( dialog, "portNumericUpDown" ).Value = Service.Port;
                Find<TextBox>( dialog, "passwordTextBox" ).Text = password;
                if ( next != null ) WhenDialogShows( next );
                Find<Button>( dialog, "okButton" ).PerformClick();
            } );
            Click( main, "connectToServerToolStripMenuItem" );
            return main;
        }

        public static ListViewItem Row( MainForm main, string watchPath ) {
            foreach ( ListViewItem item in Get<ListView>( main, "policiesListView" ).Items ) {
                if ( item.Text == watchPath ) return item;
            }
            return null;
        }
    }
}

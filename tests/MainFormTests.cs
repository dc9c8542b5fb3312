/*
 * NUnit tests that drive MainForm the way a user does, through its menu items, buttons and private
 * controls, which Ui reads by reflection, while Service adds policies on a running service
 * process. Most tests build their form with Ui.Connect and dispose it in a using block. Any dialog
 * is answered by a handler queued with Ui.WhenDialogShows before the click that opens it. Each
 * policy gets a fresh temp path from Service.NewPath, and Ui.Row matches rows by path, so each
 * test finds only its own rows on the shared service.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using SybeVan.ImageManager;

namespace ImageManagerClient.Tests {

    [TestFixture]
    public partial class MainFormTests {

        [SetUp]
        public void SetUp() {
            // This runs before each test as well as in Service.Start, so that the calls this test
            // makes through Service.Manager go out without the NUnit context slot.
            Service.ClearCallContext();
            // A handler failure is reported by the next Reset. The call in TearDown fails the test
            // whose dialog failed, and this call drops any handlers that are still queued.
            Ui.Reset();
        }

        [TearDown]
        public void TearDown() {
            Ui.Reset();
        }

        [Test]
        public void MainWindowOpensNotConnectedWithSummaryHidden() {
            // The form is never connected, so the title shows the not-connected text and the
            // summary labels and chart stay hidden.
            using ( MainForm main = new MainForm() ) {
                main.Show();
                Assert.AreEqual( "Image Manager - [Not Connected]", main.Text );
                Assert.IsFalse( Ui.Get<Label>( main, "labelNumFiles" ).Visible );
                Assert.IsFalse( Ui.Get<Control>( main, "pieChart" ).Visible );
                TabControl tabs = Ui.Get<TabControl>( main, "policiesTabControl" );
                Assert.AreEqual( new[] { "Summary", "Logs" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text } );
                Assert.AreEqual( "&File", Ui.Get<ToolStripMenuItem>( main, "fileToolStripMenuItem" ).Text );
            }
        }

        [Test]
        public void AboutShowsTitleAndVersion() {
            using ( MainForm main = new MainForm() ) {
                main.Show();
                string title = null, version = null;
                // The handler is queued before the click, and the asserts after Click rely on the
                // timer having handed it the About dialog while Click was still running.
                Ui.WhenDialogShows( dialog => {
                    title = Ui.Find<Label>( dialog, "labelTitle" ).Text;
                    version = Ui.Find<Label>( dialog, "labelVersion" ).Text;
                    // Closing the dialog lets Click return.
                    dialog.Close();
                } );
                Ui.Click( main, "aboutToolStripMenuItem" );
                Assert.AreEqual( "Image Manager Client", title );
                Assert.AreEqual( "Version 1.0.0.0", version );
            }
        }

        [Test]
        public void ConnectShowsHostAndListsPolicies() {
            string path = Service.NewPath();
            Service.AddPolicy( path );
            // Ui.Connect enters localhost as the host, which is why that name appears in the
            // title.
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Assert.AreEqual( "Image Manager - [localhost]", main.Text );
                ListViewItem row = Ui.Row( main, path );
                // AddPolicy sets only watchPath, so the other columns show the defaults: a
                // daily-collapse start of midnight, a keepDays of 7 leading the keep values, and
                // Delete as the remove action.
                Assert.AreEqual( new[] { path, "12:00:00 AM", "7, 30, 90", "Delete" },
                                 new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[3].Text } );
                Assert.AreEqual( "Remove action", Ui.Get<ListView>( main, "policiesListView" ).Columns[3].Text );
            }
        }

        [Test]
        public void WrongPasswordLeavesNotConnected() {
            string caption = null;
            // The connect handler queues this one, so it receives the message box shown after the
            // refused password.
            using ( MainForm main = Ui.Connect( "wrong" + Service.Password, message => {
                caption = message.Text;
                message.Close();
            } ) ) {
                Assert.AreEqual( "Exception", caption );
                Assert.AreEqual( "Image Manager - [Not Connected]", main.Text );
            }
        }
    
        [Test]
        public void RefreshShowsPolicyAddedSince() {
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                string path = Service.NewPath();
                Service.AddPolicy( path );
                // The list is filled when the form connects, so a policy added after that is
                // absent until Refresh is clicked.
                Assert.IsNull( Ui.Row( main, path ) );
                Ui.Click( main, "policiesTab_toolStripButtonRefresh" );
                Assert.IsNotNull( Ui.Row( main, path ) );
            }
        }

        [Test]
        public void DeleteRemovesSelectedPolicyFromServiceAndList() {
            string path = Service.NewPath();
            ImageManagerPolicy policy = Service.AddPolicy( path );
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                // Selecting the row makes it the target of Delete.
                Ui.Row( main, path ).Selected = true;
                Ui.Click( main, "deletePolicyToolStripMenuItem" );
                Assert.IsNull( Ui.Row( main, path ) );
                // OnService returns null once no policy on the service has this guid.
                Assert.IsNull( OnService( policy.policyGuid ) );
            }
        }

        [Test]
        public void SelectingPolicyShowsItsFolderSummary() {
            string path = Service.NewPath();
            Directory.CreateDirectory( path );
            File.WriteAllBytes( Path.Combine( path, "a.jpg" ), new byte[532] );
            File.WriteAllBytes( Path.Combine( path, "b.jpg" ), new byte[1003] );
            Service.AddPolicy( path );
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.Row( main, path ).Selected = true;
                Assert.IsTrue( Ui.Get<Label>( main, "labelNumFiles_value" ).Visible );
                // The count covers the two files written above.
                Assert.AreEqual( "2", Ui.Get<Label>( main, "labelNumFiles_value" ).Text );
                // 1535 bytes are 1.499 KB, which Windows shows truncated.
                Assert.AreEqual( "1.49 KB", Ui.Get<Label>( main, "labelFileSizeTotal_value" ).Text );
                // Free space and capacity depend on the machine, so only the shape of the text is
                // checked: a number, a space and a unit.
                Assert.That( Ui.Get<Label>( main, "labelVolumeFreeSpace_value" ).Text, Is.StringMatching( @"^[0-9.]+ [KMGTPE]B$" ) );
                Assert.That( Ui.Get<Label>( main, "labelVolumeCapacity_value" ).Text, Is.StringMatching( @"^[0-9.]+ [KMGTPE]B$" ) );
            }
            // The folder is removed after the form has been disposed.
            Directory.Delete( path, true );
        }

        [Test]
        public void RetrieveShowsSelectedPolicyLogSinceDate() {
            string path = Service.NewPath(), other = Service.NewPath();
            Service.AddPolicy( path );
            Service.AddPolicy( other );
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.Row( main, path ).Selected = true;
                TabControl tabs = Ui.Get<TabControl>( main, "policiesTabControl" );
                tabs.SelectedTab = Ui.Get<TabPage>( main, "policyLogsTabPage" );
                DateTimePicker since = Ui.Get<DateTimePicker>( main, "policyLogDateTimePicker" );
                Button retrieve = Ui.Get<Button>( main, "buttonRetrieveLog" );
                TextBox log = Ui.Get<TextBox>( main, "policyLogTextBox" );

                // A start date one day back takes in the entry logged when the policy was added.
                // The other policy's path must be absent, which shows that the log is filtered by
                // the selected row.
                since.Value = DateTime.Now.AddDays( -1 );
                retrieve.PerformClick();
                StringAssert.Contains( "Policy added for " + path, log.Text );
                StringAssert.DoesNotContain( other, log.Text );

                // A start date one day ahead leaves no entries, so the box is emptied.
                since.Value = DateTime.Now.AddDays( 1 );
                retrieve.PerformClick();
                Assert.AreEqual( "", log.Text );
            }
        }

        [Test]
        public void ExitClosesTheProgram() {
            // Run as Program runs it, so that the loop that Application.Exit ends is the program's own.
            MainForm main = new MainForm();
            bool closed = false;
            // Shown fires inside the loop that Application.Run starts, so Exit acts on that loop.
            main.Shown += delegate {
                Ui.Click( main, "exitToolStripMenuItem" );
                // Exit is expected to have disposed the form by the time Click returns.
                closed = main.IsDisposed;
                // If the form is still open, closing it here ends Application.Run, so the assert
                // fails instead of the test hanging.
                if ( !closed ) main.Close();
            };
            Application.Run( main );
            Assert.IsTrue( closed );
        }
    }
}

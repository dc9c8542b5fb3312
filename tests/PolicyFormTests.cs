/*
 * More tests in the same MainFormTests fixture, covering the policy dialog opened from the main
 * window for adding, editing or cancelling, and its subfolder list. Each test queues a handler
 * that sets or reads the dialog's controls by name and then presses OK or Cancel. The test then
 * clicks the item that opens the dialog and checks both the service's copy of the policy and the
 * list row. OnService looks a policy up by guid, so it still finds the same policy after its other
 * fields change.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using SybeVan.ImageManager;

namespace ImageManagerClient.Tests {

    public partial class MainFormTests {

        /// <summary>
        /// Returns null when no policy matches, which the delete test relies on.
        /// </summary>
        private static ImageManagerPolicy OnService( Guid policyGuid ) {
            return Array.Find( Service.Manager.GetPolicies(), p => p.policyGuid == policyGuid );
        }

        [Test]
        public void AddPutsEnteredPolicyOnServiceAndList() {
            // title is set inside the handler and read after Click returns.
            string path = Service.NewPath(), title = null;
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.WhenDialogShows( dialog => {
                    title = dialog.Text;
                    Ui.Find<TextBox>( dialog, "watchPathTextBox" ).Text = path;
                    Ui.Find<NumericUpDown>( dialog, "keepDaysUpDown" ).Value = 21;
                    // Index 1 is expected to come back as deleteFilesPolicy false, which the row
                    // shows as Move.
                    Ui.Find<ComboBox>( dialog, "removeActionComboBox" ).SelectedIndex = 1;
                    Ui.Find<CheckBox>( dialog, "verifyCheckBox" ).Checked = false;
                    Ui.Find<Button>( dialog, "okButton" ).PerformClick();
                } );
                Ui.Click( main, "addPolicyToolStripMenuItem" );

                Assert.AreEqual( "Add Policy", title );
                ImageManagerPolicy added = Array.Find( Service.Manager.GetPolicies(), p => p.watchPath == path );
                // The policy is looked up by path because its guid is assigned on the service. It
                // must not be empty.
                Assert.AreNotEqual( Guid.Empty, added.policyGuid );
                // The fields left alone in the dialog keep their defaults: 30 for
                // keepDaysCollapseDaily and true for collapse.
                Assert.AreEqual( new object[] { 21, 30, false, false, true }, new object[] { added.keepDays, added.keepDaysCollapseDaily, added.deleteFilesPolicy, added.verify, added.collapse } );
                ListViewItem row = Ui.Row( main, path );
                Assert.AreEqual( new[] { "21, 30, 90", "Move" }, new[] { row.SubItems[2].Text, row.SubItems[3].Text } );
            }
        }

        [Test]
        public void EditChangesSelectedPolicyAndKeepsItsGuid() {
            string path = Service.NewPath();
            ImageManagerPolicy policy = Service.AddPolicy( path );
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.Row( main, path ).Selected = true;
                Ui.WhenDialogShows( dialog => {
                    Ui.Find<NumericUpDown>( dialog, "keepDaysUpDown" ).Value = 40;
                    // Only the time of day is kept: today plus 3 hours becomes a
                    // dailyCollapseStart of 3 hours, shown in the row as 3:00:00 AM.
                    Ui.Find<DateTimePicker>( dialog, "dailyCollapseStartPicker" ).Value = DateTime.Today.AddHours( 3 );
                    Ui.Find<Button>( dialog, "okButton" ).PerformClick();
                } );
                // This goes through the toolbar Edit button, while the cancel test uses the menu
                // item.
                Ui.Click( main, "policiesTab_toolStripButtonEdit" );

                ImageManagerPolicy edited = OnService( policy.policyGuid );
                Assert.AreEqual( 40, edited.keepDays );
                Assert.AreEqual( TimeSpan.FromHours( 3 ), edited.dailyCollapseStart );
                // Finding the policy by its old guid with the path unchanged shows that the policy
                // was edited in place and not added anew.
                Assert.AreEqual( path, edited.watchPath );
                Assert.AreEqual( "3:00:00 AM", Ui.Row( main, path ).SubItems[1].Text );
            }
        }

        [Test]
        public void CancelLeavesPolicyAsItWas() {
            string path = Service.NewPath();
            ImageManagerPolicy policy = Service.AddPolicy( path );
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.Row( main, path ).Selected = true;
                Ui.WhenDialogShows( dialog => {
                    Ui.Find<NumericUpDown>( dialog, "keepDaysUpDown" ).Value = 99;
                    Ui.Find<Button>( dialog, "cancelButton" ).PerformClick();
                } );
                Ui.Click( main, "editPolicyToolStripMenuItem" );

                // 7 is the default keepDays. The row's Tag is checked as well, since the list
                // holds its own policy object and Cancel must leave that unchanged too.
                Assert.AreEqual( 7, OnService( policy.policyGuid ).keepDays );
                Assert.AreEqual( 7, ( (ImageManagerPolicy)Ui.Row( main, path ).Tag ).keepDays );
            }
        }

        [Test]
        public void FolderListShowsServiceSubfoldersAndDoubleClickGoesIn() {
            string path = Service.NewPath();
            // b is created before a, yet the list is expected to show a first.
            Directory.CreateDirectory( Path.Combine( path, "b" ) );
            Directory.CreateDirectory( Path.Combine( path, "a" ) );
            string[] listed = null;
            // The value starts at -1 so that an unread count cannot pass as zero.
            int missing = -1;
            string entered = null;
            using ( MainForm main = Ui.Connect( Service.Password ) ) {
                Ui.WhenDialogShows( dialog => {
                    TextBox watchPath = Ui.Find<TextBox>( dialog, "watchPathTextBox" );
                    ListBox folders = Ui.Find<ListBox>( dialog, "subdirectoriesListBox" );
                    // A path that does not exist is expected to leave the list empty.
                    watchPath.Text = path + "-missing";
                    missing = folders.Items.Count;
                    watchPath.Text = path;
                    listed = new string[folders.Items.Count];
                    folders.Items.CopyTo( listed, 0 );
                    folders.SelectedIndex = 0;
                    // OnDoubleClick is protected, so it is invoked by reflection. With index 0
                    // selected, the double-click should enter folder a.
                    typeof( Control ).GetMethod( "OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance )
                                     .Invoke( folders, new object[] { EventArgs.Empty } );
                    entered = watchPath.Text;
                    // Cancel adds no policy, so the service stays as it was.
                    Ui.Find<Button>( dialog, "cancelButton" ).PerformClick();
                } );
                Ui.Click( main, "addPolicyToolStripMenuItem" );
            }
            // The values were captured inside the handler and are checked here, after the form has
            // been disposed.
            Assert.AreEqual( 0, missing );
            Assert.AreEqual( new[] { Path.Combine( path, "a" ), Path.Combine( path, "b" ) }, listed );
            Assert.AreEqual( Path.Combine( path, "a" ), entered );
            Directory.Delete( path, true );
        }
    }
}

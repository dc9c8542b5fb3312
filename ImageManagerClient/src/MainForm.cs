/*
 * A Windows Forms client that connects to a remote image manager service over .NET Remoting TCP.
 * It lets the user list, add, edit and delete that service's policies, see disk usage for the
 * selected policy as a pie chart with labels, and fetch the policy's log from a chosen date. The
 * form keeps a single IImageManager proxy, and a null proxy means disconnected; the " - [Not
 * Connected]" title suffix follows that state. Each policy action and log request first calls
 * CheckConnection, which reconnects with the stored host, port and password when needed.
 * RefreshPolicyList rebuilds the list view, putting each policy object in its item's Tag, which
 * the edit, delete, summary and log handlers later read back from the selection.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

namespace ImageManagerClient {
    public class MainForm : Form {

        /// <summary>
        /// Proxy for the server's factory endpoint. ConnectToServer sets it and uses it only to
        /// check the link and obtain imageManager.
        /// </summary>
        private SybeVan.ImageManager.IImageManagerFactory imageManagerFactory;
        /// <summary>
        /// Proxy used for every policy call. Null means "not connected": CheckConnection tries to
        /// reconnect when it is null, and every failed test or connect sets it back to null.
        /// </summary>
        private SybeVan.ImageManager.IImageManager imageManager;
        /// <summary>
        /// Base window title taken from the designer resources in the constructor. The connected
        /// and not-connected titles are both built from it, so comparisons against this.Text depend
        /// on it staying unchanged.
        /// </summary>
        private string mainFormTitle;
        /// <summary>
        /// Default port, used only when the "Image Manager TCP Port" app setting is missing or
        /// unparsable; the connect dialog can override it afterwards.
        /// </summary>
        private uint remotePort = 56765;
        private string remoteHost = "localhost";
        private string strNotConnected = " - [Not Connected]";
        /// <summary>
        /// Password from the last accepted connect dialog, kept so CheckConnection can reconnect
        /// without asking again. It stays null until the dialog has been accepted once.
        /// </summary>
        private string strPassword;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Splitter splitterBottom;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Splitter splitterTop;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Splitter splitterRight;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Splitter splitterLeft;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.ToolStripMenuItem connectToServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem policyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editPolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshPolicyListToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePolicies;
        private System.Windows.Forms.ToolStripContainer policiesTab_toolStripContainer;
        /// <summary>
        /// Single-select details view. Each item's Tag holds the ImageManagerPolicy it shows, and
        /// the edit, delete, summary and log handlers cast it back from there.
        /// </summary>
        private System.Windows.Forms.ListView policiesListView;
        private System.Windows.Forms.ColumnHeader pathColumnHeader;
        private System.Windows.Forms.ColumnHeader collapseStartcolumnHeader;
        private System.Windows.Forms.ColumnHeader collapseIntervalcolumnHeader;
        private System.Windows.Forms.ColumnHeader keepDayscolumnHeader;
        private System.Windows.Forms.ColumnHeader removeActioncolumnHeader;
        private System.Windows.Forms.Splitter splitterBetweenPoliciesTabsAndPoliciesList;
        private System.Windows.Forms.TabControl policiesTabControl;
        private System.Windows.Forms.TabPage policySummaryTabPage;
        private System.Windows.Forms.ToolStripContainer policySummaryTab_toolStripContainer;
        private System.Windows.Forms.Panel panelInSummaryTabToRightOfPieChart;
        private System.Windows.Forms.Panel panelBehindPieChart;
        /// <summary>
        /// Item 0 is the free-space slice and item 1 is the used-space slice. The constructor
        /// relabels them, and RefreshPolicySummary sets their weights by those indices.
        /// </summary>
        private Nexus.Windows.Forms.PieChart pieChart;
        private System.Windows.Forms.Panel panelSummaryFields;
        private System.Windows.Forms.Label labelVolumeCapacity_value;
        private System.Windows.Forms.Label labelVolumeFreeSpace_value;
        private System.Windows.Forms.Label labelFileSizeTotal_value;
        private System.Windows.Forms.Label labelNumFiles_value;
        private System.Windows.Forms.Label labelVolumeCapacity;
        private System.Windows.Forms.Label labelVolumeFreeSpace;
        private System.Windows.Forms.Label labelFileSizeTotal;
        private System.Windows.Forms.Label labelNumFiles;
        private System.Windows.Forms.TabPage policyImagesTabPage;
        private System.Windows.Forms.ToolStripContainer policyImagesTab_toolStripContainer;
        private System.Windows.Forms.TabPage policyLogsTabPage;
        private System.Windows.Forms.ToolStripContainer policyLogsTab_toolStripContainer;
        private System.Windows.Forms.Panel panelPolicyLogBottom;
        private System.Windows.Forms.TextBox policyLogTextBox;
        private System.Windows.Forms.Panel panelPolicyLogTop;
        private System.Windows.Forms.Button buttonRetrieveLog;
        private System.Windows.Forms.DateTimePicker policyLogDateTimePicker;
        private System.Windows.Forms.Label labelPolicyLogs;
        private System.Windows.Forms.ToolStrip policiesTab_toolStrip;
        private System.Windows.Forms.ToolStripButton policiesTab_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton policiesTab_toolStripButtonEdit;
        private System.Windows.Forms.ToolStripButton policiesTab_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton policiesTab_toolStripButtonRefresh;
        
        /// <summary>
        /// InitializeComponent must run first, because every statement below touches
        /// designer-created controls and reads the designer-set title.
        /// </summary>
        public MainForm() {
            InitializeComponent();

            this.mainFormTitle = this.Text;
            // The form starts disconnected, so the suffix is added right away; later code compares
            // Text against this exact string to avoid redundant title updates.
            this.Text = mainFormTitle + this.strNotConnected;

            // Hide some active stuff.
            this.panelBottom.Height = 0;
            // Zero size plus disabled splitters collapse the four edge panels, so the centre
            // panel's tab control takes all the space.
            this.panelTop.Height = 0;
            this.panelLeft.Width = 0;
            this.panelRight.Width = 0;
            this.splitterBottom.Enabled = false;
            this.splitterLeft.Enabled = false;
            this.splitterRight.Enabled = false;
            this.splitterTop.Enabled = false;            

            // Update the policy summary fields.
            this.UpdatePolicySummaryFields( false );

            // Set up the default log date.
            this.policyLogDateTimePicker.Value = System.DateTime.Now - new TimeSpan( 14, 0, 0, 0 );

            // Set up the pie pie.
            this.pieChart.ItemStyle.SurfaceAlphaTransparency = 0.85f;
            // These resource strings replace the labels and tooltips given to the two pie items in
            // InitializeComponent, by index: 0 is free space and 1 is used space.
            this.pieChart.Items[0].Text = ImageManagerClient.Properties.Resources.String_PieChartLabelFree;
            this.pieChart.Items[0].ToolTipText = ImageManagerClient.Properties.Resources.String_PieChartTooltipFree;
            this.pieChart.Items[1].Text = ImageManagerClient.Properties.Resources.String_PieChartLabelUsed;
            this.pieChart.Items[1].ToolTipText = ImageManagerClient.Properties.Resources.String_PieChartTooltipUsed;

            // Hide the policy images tab.
            policiesTabControl.TabPages.RemoveAt( 1 );               

            try {
                // UInt32.Parse throws on a missing (null) or non-numeric setting; either way the
                // catch falls back to the same default port.
                remotePort = UInt32.Parse( System.Configuration.ConfigurationSettings.AppSettings["Image Manager TCP Port"] );
            } catch ( Exception ) { remotePort = 56765; }
        }


        /// <summary>
        /// CharSet.Auto with LPTStr marshals the buffer as UTF-16 on Windows, which matches the
        /// wide-character entry point. The returned pointer is ignored and the text is read from
        /// the buffer.
        /// </summary>
        [DllImport( "Shlwapi.dll", CharSet = CharSet.Auto )]
        public static extern Int64 StrFormatByteSizeW( ulong fileSize, [MarshalAs( UnmanagedType.LPTStr )] StringBuilder buffer, int bufferSize );

        /// <summary>
        /// Turns a byte count into the shell's short size text, for example 1536 becomes "1.50 KB".
        /// If the native call cannot be made, such as when the DLL or entry point is absent, the
        /// catch returns a fixed message instead of throwing.
        /// </summary>
        public static string StrFormatByteSize( ulong fileSize ) {
            try {
                // The 200-character capacity is passed as the buffer size, which leaves ample room
                // for the short string the shell writes.
                StringBuilder sbBuffer = new StringBuilder( 200 );

                StrFormatByteSizeW( fileSize, sbBuffer, sbBuffer.Capacity );

                return sbBuffer.ToString();
            } catch ( Exception ) {
                return "missing StrFormatByteSizeW()";
            } // eo catch
        } // eo StrFormatByteSize()


        private void exitToolStripMenuItem_Click( object sender, EventArgs e ) {
            Application.Exit();
        } // eo exitToolStripMenuItem_Click()


        private void aboutToolStripMenuItem_Click( object sender, EventArgs e ) {
            AboutBox aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        } // eo aboutToolStripMenuItem_Click()


        /// <summary>
        /// The dialog starts with the current host and port. Only when it returns OK are the new
        /// host, port and password stored and a connection attempted; cancelling leaves the
        /// existing connection state as it is.
        /// </summary>
        private void connectToServerToolStripMenuItem_Click( object sender, EventArgs e ) {
            ConnectForm dlg = new ConnectForm( this.remoteHost, this.remotePort );
            dlg.port = this.remotePort;
            dlg.host = this.remoteHost;
            if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
                this.remotePort = dlg.port;
                this.remoteHost = dlg.host;
                this.strPassword = dlg.password;
                this.ConnectToServer( this.strPassword );
            } // eo if ()
        } // eo connectToServerToolStripMenuItem()


        /// <summary>
        /// Builds a fresh TCP channel, obtains the factory proxy, checks it, and asks the factory
        /// for an IImageManager using the password. Any failure along the way is thrown to the
        /// single catch, which shows the message, nulls imageManager and restores the not-connected
        /// title. On success the title shows the host and the policy list is reloaded.
        /// </summary>
        public void ConnectToServer( string password ) {
            try {
                // Get a connection to the Factory port.
                string server = "tcp://" + remoteHost + ":" + remotePort + "/";

                BinaryClientFormatterSinkProvider clientSinkProvider = new BinaryClientFormatterSinkProvider();

                //  Enable passing objects by reference
                BinaryServerFormatterSinkProvider serverSinkProvider = new BinaryServerFormatterSinkProvider();
                // This server-side sink handles calls that arrive on the client's own channel
                // listener, at the Low deserialization filter level.
                serverSinkProvider.TypeFilterLevel = TypeFilterLevel.Low;

                // Make a channel
                IDictionary properties = new Hashtable();
                // Port 0 lets the system pick a free local port for the channel's listening side,
                // so several client instances do not clash over a fixed port.
                properties["port"] = 0;
                // Remoting rejects a second channel registered under an existing name. A new GUID
                // per call lets a later reconnect register another channel without that error.
                properties["name"] = Guid.NewGuid().ToString();                
                properties["typeFilterLevel"] = TypeFilterLevel.Low; // serverSinkProvider is used for the Server side, but this is the client side.
                TcpChannel channel = new TcpChannel( properties, clientSinkProvider, serverSinkProvider ); // the server sink provider is configured with 'TypeFilterLevel.Low'.
                // The second argument (ensureSecurity) is true on the .NET runtime and false when
                // the Mono runtime type exists.
                ChannelServices.RegisterChannel( channel, Type.GetType( "Mono.Runtime" ) == null );

                this.imageManagerFactory = (SybeVan.ImageManager.IImageManagerFactory)RemotingServices.Connect( typeof( SybeVan.ImageManager.IImageManagerFactory ), server + "IImageManagerFactoryEndPoint" );

                // Check for success
                if ( this.imageManagerFactory.TestConnection() == false ) {
                    // Clearing both proxies before throwing makes sure nothing partial is left;
                    // the empty Exception just routes control to the shared catch and its message
                    // box.
                    this.imageManagerFactory = null;
                    this.imageManager = null;
                    throw ( new Exception() );
                } // eo if ()

                // Now get an IImageManager for the operations. We have to pass the
                // password that the admin created this image manager connection with.
                this.imageManager = this.imageManagerFactory.CreateIImageManager( password );

                // Check for success
                if ( this.imageManager == null ) {
                    // A null manager from the factory is treated as a failed connection, in the
                    // same way as a failed test.
                    this.imageManagerFactory = null;
                    this.imageManager = null;
                    throw ( new Exception() );
                } // eo if ()

                // Check for success
                if ( this.imageManager.TestConnection() == false ) {
                    this.imageManagerFactory = null;
                    this.imageManager = null;
                    throw ( new Exception() );
                } // eo if ()

                // The connected title replaces the not-connected suffix with the host name, for
                // example "Title - [localhost]".
                this.Text = this.mainFormTitle + " - [" + remoteHost + "]";
                // Loads the server's policies straight away so the list reflects the new
                // connection.
                this.RefreshPolicyList();

            } catch ( Exception ex ) {
                // Shown for every failure inside the try. The exceptions thrown above are empty,
                // so they display the framework's default exception message.
                MessageBox.Show( String.Format( "ConnectToServer(): {0}",
                                                ex.Message ),
                                 "Exception",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information );
                this.imageManager = null;
                // The title is rewritten only if it differs, which makes repeated failures
                // harmless.
                if ( this.Text != this.mainFormTitle + this.strNotConnected ) {
                    this.Text = this.mainFormTitle + this.strNotConnected;
                } // eo if()
            } // eo catch
        } // eo ConnectToServer()       

        /// <summary>
        /// Returns false if the connection is not valid and we cannot connect to the server.
        /// </summary>       
        private bool CheckConnection() {
            // Returns true only when a proxy exists and its TestConnection call returns true. As a
            // side effect it may reconnect, which also reloads the policy list, and it resets the
            // title when the result is false.
            bool connected = false;

            // A reconnect uses the stored host, port and password. If it fails, ConnectToServer
            // has already shown a message and left imageManager null.
            if ( this.imageManager == null ) {
                // We are not connected. Try to reconnect.
                this.ConnectToServer( this.strPassword );
            } // eo if()

            if ( this.imageManager != null ) {
                // Check connection
                try {
                    // A dropped server can throw here instead of returning false; both outcomes
                    // end with imageManager null and are handled the same way below.
                    if ( this.imageManager.TestConnection() == false ) {
                        this.imageManager = null;
                        throw ( new Exception() );
                    } // eo if ()
                } catch ( Exception ) { this.imageManager = null; }  // Keep going.


                // Checked again because the test above may have just cleared the proxy.
                if( this.imageManager != null ) {
                    // We are still connected. All is well.
                    connected = true;
                } // ou if()
            } // eo if()

            // If still not connected, then reset the title bar to indicate we are not connected to a server.
            if ( !connected ) {
                // Keeps the title consistent when the connection was lost after having been
                // established.
                if ( this.Text != this.mainFormTitle + this.strNotConnected ) {
                    this.Text = this.mainFormTitle + this.strNotConnected;
                } // eo if()
            } // eo if()

            return connected;
        } // eo CheckConnection()

        /// <summary>
        /// Clears and refills the list from GetPolicies inside BeginUpdate/EndUpdate. Any exception
        /// is shown in a message box and EndUpdate is still called in the catch, so the view never
        /// stays frozen. The summary is refreshed last.
        /// </summary>
        private void RefreshPolicyList() {
            try {
                // BeginUpdate suppresses repainting while items are cleared and added; every path
                // below must reach EndUpdate.
                this.policiesListView.BeginUpdate();

                // Clear existing policies.
                policiesListView.Items.Clear();

                // Refill the Policies list view with the current image manager policies.
                // NOTE: A policy is attached to the item in the ListViewItem.Tag field.
                SybeVan.ImageManager.ImageManagerPolicy[] imageManagerPolicies = this.imageManager.GetPolicies();
                // A null array from the server leaves the list empty rather than throwing.
                if ( imageManagerPolicies != null ) {
                    foreach ( SybeVan.ImageManager.ImageManagerPolicy imageManagerPolicy in imageManagerPolicies ) {
                        // dailyCollapseStart is used as an offset from midnight today, so 2 h 30
                        // min becomes today 02:30 and is shown as "2:30:00 AM".
                        DateTime collapseStartDateTime = System.DateTime.Today + imageManagerPolicy.dailyCollapseStart;

                        // The four strings follow the list view's column order: path, collapse
                        // start, the three keep-day counts (for example "30, 7, 4"), and the
                        // remove action text chosen by deleteFilesPolicy.
                        string[] subItems = {
                                                imageManagerPolicy.watchPath,
                                                collapseStartDateTime.ToString("h:mm:ss tt"),
                                                string.Format("{0}, {1}, {2}", imageManagerPolicy.keepDays.ToString(), imageManagerPolicy.keepDaysCollapseDaily.ToString(), imageManagerPolicy.keepDaysCollapseWeekly.ToString()),
                                                imageManagerPolicy.deleteFilesPolicy ? Properties.Resources.String_RemovePolicyDelete : Properties.Resources.String_RemovePolicyMove
                                            };
                        ListViewItem item = new ListViewItem( subItems );
                        // The policy object itself is kept on the item, so later handlers send
                        // back the exact instance the server returned.
                        item.Tag = imageManagerPolicy;
                        policiesListView.Items.Add( item );
                    } // eo foreach()
                } // eo if()   

                this.policiesListView.EndUpdate();
            } 
            catch( Exception ex ) {
                System.Windows.Forms.MessageBox.Show( this,
                                                      ex.Message,
                                                      this.Text,
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information );
                // A copy of the EndUpdate above, so that a failure partway through the refill
                // still lets the view repaint.
                this.policiesListView.EndUpdate();
            } // eo catch()

            // The refilled items start unselected, so this normally takes the no-selection path
            // and hides the summary fields.
            this.RefreshPolicySummary();
        }


        /// <summary>
        /// The toolbar buttons and the Policy menu items share the same four Tool* methods, so both
        /// entry points behave the same way.
        /// </summary>
        private void policiesTab_toolStripButtonAdd_Click( object sender, EventArgs e ) {
            this.ToolAddPolicy();
        }


        private void policiesTab_toolStripButtonEdit_Click( object sender, EventArgs e ) {
            this.ToolEditPolicy();
        }


        private void policiesTab_toolStripButtonDelete_Click( object sender, EventArgs e ) {
            this.ToolDeletePolicy();
        }


        private void policiesTab_toolStripButtonRefresh_Click( object sender, EventArgs e ) {
            this.ToolRefreshPolicyList();
        }


        private void addPolicyToolStripMenuItem_Click( object sender, EventArgs e ) {
            this.ToolAddPolicy();
        }


        private void editPolicyToolStripMenuItem_Click( object sender, EventArgs e ) {
            this.ToolEditPolicy();
        }


        private void deletePolicyToolStripMenuItem_Click( object sender, EventArgs e ) {
            this.ToolDeletePolicy();
        }


        private void refreshPolicyListToolStripMenuItem_Click( object sender, EventArgs e ) {
            this.ToolRefreshPolicyList();
        }


        /// <summary>
        /// A null policy tells PolicyForm to start a new one. The server is called only after the
        /// dialog returns OK, and the list is reloaded only if AddPolicy succeeds.
        /// </summary>
        private void ToolAddPolicy() {

            if ( CheckConnection() ) {

                PolicyForm dlg = new PolicyForm( null, this.imageManager );
                dlg.Text = ImageManagerClient.Properties.Resources.String_PolicyDialogTitle_AddPolicy;
                if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {

                    // Create the policy.
                    try {
                        // The policy built by the dialog is sent as it is; a server-side rejection
                        // surfaces as the exception shown below.
                        this.imageManager.AddPolicy( dlg.policy );
                        this.RefreshPolicyList();
                    } 
                    catch ( Exception ex ) {
                        System.Windows.Forms.MessageBox.Show( this,
                                                              ex.Message,
                                                              this.Text,
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Information );
                    } // eo catch
                } // eo if()
            } // eo if()
        } // eo ToolAddPolicy()


        /// <summary>
        /// Does nothing when nothing is selected. The list is single-select, so SelectedItems[0] is
        /// the only selection.
        /// </summary>
        private void ToolEditPolicy() {

            if ( CheckConnection() ) {
                    if ( policiesListView.SelectedItems.Count > 0 ) {

                    // Show the policy form with the selected policy attached.
                    ListViewItem item = policiesListView.SelectedItems[0];
                    SybeVan.ImageManager.ImageManagerPolicy policy = (SybeVan.ImageManager.ImageManagerPolicy)item.Tag;
                    // The selected policy is handed to the dialog, and whatever dlg.policy holds
                    // after OK is what EditPolicy receives.
                    PolicyForm dlg = new PolicyForm( policy, this.imageManager );
                    dlg.Text = ImageManagerClient.Properties.Resources.String_PolicyDialogTitle_EditPolicy;
                    if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ) {
                        
                        // Edit the policy.
                        try {
                            this.imageManager.EditPolicy( dlg.policy );
                            this.RefreshPolicyList();
                        } 
                        catch ( Exception ex ) {
                            System.Windows.Forms.MessageBox.Show( this,
                                                                  ex.Message,
                                                                  this.Text,
                                                                  MessageBoxButtons.OK,
                                                                  MessageBoxIcon.Information );
                        } // eo catch
                    } // eo if()               
                } // eo if()
            } // eo if()
        } // eo ToolEditPolicy()


        /// <summary>
        /// Deletes every selected policy (at most one, since multi-select is off) and then reloads
        /// the list. If a delete throws, the catch skips the reload, so the list may still show the
        /// removed policies until the next refresh.
        /// </summary>
        private void ToolDeletePolicy() {
            if ( CheckConnection() ) {
                try {                    
                    foreach ( ListViewItem item in policiesListView.SelectedItems ) {
                        SybeVan.ImageManager.ImageManagerPolicy policy = (SybeVan.ImageManager.ImageManagerPolicy)item.Tag;
                        this.imageManager.DeletePolicy( policy );
                    } // eo foreach()

                    this.RefreshPolicyList();
                } 
                catch( Exception ex ) {
                    System.Windows.Forms.MessageBox.Show( this,
                                                          ex.Message,
                                                          this.Text,
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Information );
                } // eo catch()
            } // eo if()
        } // eo ToolDeletePolicy()


        /// <summary>
        /// Refreshes only when a connection exists; a reconnect inside CheckConnection has already
        /// reloaded the list once.
        /// </summary>
        private void ToolRefreshPolicyList() {
            if ( CheckConnection() ) {
                this.RefreshPolicyList();
            } // eo if()
        } // eo RefreshPolicyList


        /// <summary>
        /// With no selection, the weights and labels are zeroed and hidden. Otherwise it asks the
        /// server for the selected policy's file count and byte totals, and only after success
        /// fills the chart and labels and shows them.
        /// </summary>
        private void RefreshPolicySummary() {
            // This check comes before CheckConnection, so clearing the selection never triggers a
            // reconnect attempt.
            if ( policiesListView.SelectedIndices.Count <= 0 ) {
                this.pieChart.Items[0].Weight = 0;
                this.pieChart.Items[1].Weight = 0;
                this.labelNumFiles_value.Text = "0";
                this.labelFileSizeTotal_value.Text = "0";
                this.labelVolumeFreeSpace_value.Text = "0";
                this.labelVolumeCapacity_value.Text = "0";

                UpdatePolicySummaryFields( false );
                return;
            } // eo if()

            if ( CheckConnection() ) {
                ListViewItem item = policiesListView.SelectedItems[0];
                SybeVan.ImageManager.ImageManagerPolicy policy = (SybeVan.ImageManager.ImageManagerPolicy)item.Tag;

                try {
                    UInt64 outNumFiles = 0;         // Number of files total.
                    UInt64 outFileSizeBytes = 0;    // Number of bytes.
                    UInt64 outFreeSpaceBytes = 0;   // Number of bytes.
                    UInt64 outVolumeSizeBytes = 0;  // Number of bytes.
                    // Identified by policyGuid; the four out values are file count, bytes used by
                    // the policy's files, free bytes on the volume, and volume size.
                    this.imageManager.GetPolicyFileSpaceUsage( policy.policyGuid, out outNumFiles, out outFileSizeBytes, out outFreeSpaceBytes, out outVolumeSizeBytes );

                    // The slices are proportional: for example, 40 GB free and 10 GB used gives
                    // 80% and 20% of the pie.
                    this.pieChart.Items[0].Weight = outFreeSpaceBytes;
                    this.pieChart.Items[1].Weight = outFileSizeBytes;

                    this.labelNumFiles_value.Text = outNumFiles.ToString( );
                    // Each byte count is passed through StrFormatByteSize, so 10737418240 bytes
                    // shows as "10.0 GB".
                    this.labelFileSizeTotal_value.Text = StrFormatByteSize( outFileSizeBytes );
                    this.labelVolumeFreeSpace_value.Text = StrFormatByteSize( outFreeSpaceBytes );
                    this.labelVolumeCapacity_value.Text = StrFormatByteSize( outVolumeSizeBytes );

                    // Shown only after every value has been set. A failure lands in the empty
                    // catch instead, leaving the fields with whatever they showed before.
                    UpdatePolicySummaryFields( true );
                } catch ( Exception ) { }
            } // eo if()
        }

        /// <summary>
        /// The summary follows the selection, and the log box is cleared so it never shows another
        /// policy's log.
        /// </summary>
        private void policiesListView_SelectedIndexChanged( object sender, EventArgs e ) {
            this.RefreshPolicySummary();
            this.policyLogTextBox.Text = "";
        }


        /// <summary>
        /// Toggles Visible and Enabled together on the pie chart and on all eight summary labels
        /// (captions and values), so they appear or disappear as one group.
        /// </summary>
        private void UpdatePolicySummaryFields( bool show ) {
            this.pieChart.Visible = show;
            this.pieChart.Enabled = show;

            this.labelNumFiles_value.Visible = show;
            this.labelFileSizeTotal_value.Visible = show;
            this.labelVolumeFreeSpace_value.Visible = show;
            this.labelVolumeCapacity_value.Visible = show;

            this.labelNumFiles_value.Enabled = show;
            this.labelFileSizeTotal_value.Enabled = show;
            this.labelVolumeFreeSpace_value.Enabled = show;
            this.labelVolumeCapacity_value.Enabled = show;

            this.labelVolumeCapacity.Visible = show;
            this.labelVolumeFreeSpace.Visible = show;
            this.labelNumFiles.Visible = show;
            this.labelFileSizeTotal.Visible = show;

            this.labelVolumeCapacity.Enabled = show;
            this.labelVolumeFreeSpace.Enabled = show;
            this.labelNumFiles.Enabled = show;
            this.labelFileSizeTotal.Enabled = show;
        }

        /// <summary>
        /// The box is cleared first, so a missing connection, no selection or a failed call leaves
        /// it empty instead of showing an old log.
        /// </summary>
        private void buttonRetrieveLog_Click( object sender, EventArgs e ) {
            this.policyLogTextBox.Text = "";

            if ( CheckConnection() ) {
                if ( policiesListView.SelectedItems.Count > 0 ) {
                    ListViewItem item = policiesListView.SelectedItems[0];
                    SybeVan.ImageManager.ImageManagerPolicy policy = (SybeVan.ImageManager.ImageManagerPolicy)item.Tag;

                    try {
                        // Passes the selected policy's GUID and the picker's full DateTime value,
                        // whose default comes from the constructor.
                        string log = this.imageManager.GetPolicyLog( policy.policyGuid, this.policyLogDateTimePicker.Value );
                        this.policyLogTextBox.Text = log;
                    } 
                    catch ( Exception ex ) {
                        System.Windows.Forms.MessageBox.Show( this,
                                                              ex.Message,
                                                              this.Text,
                                                              MessageBoxButtons.OK,
                                                              MessageBoxIcon.Information );
                    } // eo catch
                } // eo if()
            } // eo if()
        } // eo buttonRetrieveLog_Click()


        /// <summary>
        /// Standard designer disposal: the optional component container is released before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Builds the control tree with layout suspended, applies localized sizes, positions and
        /// text from the form's resources, and wires the Click and SelectedIndexChanged handlers.
        /// The list view's column order must stay in step with the subItems array in
        /// RefreshPolicyList. The pie items' order and the images page's index are both relied on
        /// by the constructor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( MainForm ) );
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePolicies = new System.Windows.Forms.TabPage();
            this.policiesTab_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.policiesListView = new System.Windows.Forms.ListView();
            this.pathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.collapseStartcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.collapseIntervalcolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.keepDayscolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.removeActioncolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.splitterBetweenPoliciesTabsAndPoliciesList = new System.Windows.Forms.Splitter();
            this.policiesTabControl = new System.Windows.Forms.TabControl();
            this.policySummaryTabPage = new System.Windows.Forms.TabPage();
            this.policySummaryTab_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.panelInSummaryTabToRightOfPieChart = new System.Windows.Forms.Panel();
            this.panelBehindPieChart = new System.Windows.Forms.Panel();
            this.pieChart = new Nexus.Windows.Forms.PieChart();
            this.panelSummaryFields = new System.Windows.Forms.Panel();
            this.labelVolumeCapacity_value = new System.Windows.Forms.Label();
            this.labelVolumeFreeSpace_value = new System.Windows.Forms.Label();
            this.labelFileSizeTotal_value = new System.Windows.Forms.Label();
            this.labelNumFiles_value = new System.Windows.Forms.Label();
            this.labelVolumeCapacity = new System.Windows.Forms.Label();
            this.labelVolumeFreeSpace = new System.Windows.Forms.Label();
            this.labelFileSizeTotal = new System.Windows.Forms.Label();
            this.labelNumFiles = new System.Windows.Forms.Label();
            this.policyImagesTabPage = new System.Windows.Forms.TabPage();
            this.policyImagesTab_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.policyLogsTabPage = new System.Windows.Forms.TabPage();
            this.policyLogsTab_toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.panelPolicyLogBottom = new System.Windows.Forms.Panel();
            this.policyLogTextBox = new System.Windows.Forms.TextBox();
            this.panelPolicyLogTop = new System.Windows.Forms.Panel();
            this.buttonRetrieveLog = new System.Windows.Forms.Button();
            this.policyLogDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.labelPolicyLogs = new System.Windows.Forms.Label();
            this.policiesTab_toolStrip = new System.Windows.Forms.ToolStrip();
            this.policiesTab_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.policiesTab_toolStripButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.policiesTab_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.policiesTab_toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.splitterBottom = new System.Windows.Forms.Splitter();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.splitterTop = new System.Windows.Forms.Splitter();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splitterRight = new System.Windows.Forms.Splitter();
            this.panelRight = new System.Windows.Forms.Panel();
            this.splitterLeft = new System.Windows.Forms.Splitter();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.policyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshPolicyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPagePolicies.SuspendLayout();
            this.policiesTab_toolStripContainer.ContentPanel.SuspendLayout();
            this.policiesTab_toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.policiesTab_toolStripContainer.SuspendLayout();
            this.policiesTabControl.SuspendLayout();
            this.policySummaryTabPage.SuspendLayout();
            this.policySummaryTab_toolStripContainer.ContentPanel.SuspendLayout();
            this.policySummaryTab_toolStripContainer.SuspendLayout();
            this.panelBehindPieChart.SuspendLayout();
            this.panelSummaryFields.SuspendLayout();
            this.policyImagesTabPage.SuspendLayout();
            this.policyImagesTab_toolStripContainer.SuspendLayout();
            this.policyLogsTabPage.SuspendLayout();
            this.policyLogsTab_toolStripContainer.ContentPanel.SuspendLayout();
            this.policyLogsTab_toolStripContainer.SuspendLayout();
            this.panelPolicyLogBottom.SuspendLayout();
            this.panelPolicyLogTop.SuspendLayout();
            this.policiesTab_toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanel.Controls.Add( this.statusStrip );
            this.toolStripContainer.ContentPanel.Controls.Add( this.panelCenter );
            this.toolStripContainer.ContentPanel.Controls.Add( this.splitterBottom );
            this.toolStripContainer.ContentPanel.Controls.Add( this.panelBottom );
            this.toolStripContainer.ContentPanel.Controls.Add( this.splitterTop );
            this.toolStripContainer.ContentPanel.Controls.Add( this.panelTop );
            this.toolStripContainer.ContentPanel.Controls.Add( this.splitterRight );
            this.toolStripContainer.ContentPanel.Controls.Add( this.panelRight );
            this.toolStripContainer.ContentPanel.Controls.Add( this.splitterLeft );
            this.toolStripContainer.ContentPanel.Controls.Add( this.panelLeft );
            resources.ApplyResources( this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.toolStripContainer, "toolStripContainer" );
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.TopToolStripPanel.Controls.Add( this.menuStrip );
            // 
            // statusStrip
            // 
            resources.ApplyResources( this.statusStrip, "statusStrip" );
            this.statusStrip.Name = "statusStrip";
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add( this.tabControl );
            resources.ApplyResources( this.panelCenter, "panelCenter" );
            this.panelCenter.Name = "panelCenter";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add( this.tabPagePolicies );
            resources.ApplyResources( this.tabControl, "tabControl" );
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPagePolicies
            // 
            this.tabPagePolicies.Controls.Add( this.policiesTab_toolStripContainer );
            resources.ApplyResources( this.tabPagePolicies, "tabPagePolicies" );
            this.tabPagePolicies.Name = "tabPagePolicies";
            this.tabPagePolicies.UseVisualStyleBackColor = true;
            // 
            // policiesTab_toolStripContainer
            // 
            this.policiesTab_toolStripContainer.BottomToolStripPanelVisible = false;
            this.policiesTab_toolStripContainer.ContentPanel.Controls.Add( this.policiesListView );
            this.policiesTab_toolStripContainer.ContentPanel.Controls.Add( this.splitterBetweenPoliciesTabsAndPoliciesList );
            this.policiesTab_toolStripContainer.ContentPanel.Controls.Add( this.policiesTabControl );
            resources.ApplyResources( this.policiesTab_toolStripContainer.ContentPanel, "policiesTab_toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.policiesTab_toolStripContainer, "policiesTab_toolStripContainer" );
            this.policiesTab_toolStripContainer.LeftToolStripPanelVisible = false;
            this.policiesTab_toolStripContainer.Name = "policiesTab_toolStripContainer";
            this.policiesTab_toolStripContainer.RightToolStripPanelVisible = false;
            this.policiesTab_toolStripContainer.TopToolStripPanel.Controls.Add( this.policiesTab_toolStrip );
            // 
            // policiesListView
            // 
            this.policiesListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
                this.pathColumnHeader,
                this.collapseStartcolumnHeader,
                this.keepDayscolumnHeader,
                this.removeActioncolumnHeader} );
            resources.ApplyResources( this.policiesListView, "policiesListView" );
            this.policiesListView.FullRowSelect = true;
            this.policiesListView.GridLines = true;
            this.policiesListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.policiesListView.HideSelection = false;
            this.policiesListView.MultiSelect = false;
            this.policiesListView.Name = "policiesListView";
            this.policiesListView.UseCompatibleStateImageBehavior = false;
            this.policiesListView.View = System.Windows.Forms.View.Details;
            this.policiesListView.SelectedIndexChanged += new System.EventHandler( this.policiesListView_SelectedIndexChanged );
            // 
            // column headers
            // 
            resources.ApplyResources( this.pathColumnHeader, "pathColumnHeader" );
            resources.ApplyResources( this.collapseStartcolumnHeader, "collapseStartcolumnHeader" );
            resources.ApplyResources( this.collapseIntervalcolumnHeader, "collapseIntervalcolumnHeader" );
            resources.ApplyResources( this.keepDayscolumnHeader, "keepDayscolumnHeader" );
            resources.ApplyResources( this.removeActioncolumnHeader, "removeActioncolumnHeader" );
            // 
            // splitterBetweenPoliciesTabsAndPoliciesList
            // 
            resources.ApplyResources( this.splitterBetweenPoliciesTabsAndPoliciesList, "splitterBetweenPoliciesTabsAndPoliciesList" );
            this.splitterBetweenPoliciesTabsAndPoliciesList.Name = "splitterBetweenPoliciesTabsAndPoliciesList";
            this.splitterBetweenPoliciesTabsAndPoliciesList.TabStop = false;
            // 
            // policiesTabControl
            // 
            this.policiesTabControl.Controls.Add( this.policySummaryTabPage );
            this.policiesTabControl.Controls.Add( this.policyImagesTabPage );
            this.policiesTabControl.Controls.Add( this.policyLogsTabPage );
            resources.ApplyResources( this.policiesTabControl, "policiesTabControl" );
            this.policiesTabControl.Name = "policiesTabControl";
            this.policiesTabControl.SelectedIndex = 0;
            // 
            // policySummaryTabPage
            // 
            this.policySummaryTabPage.Controls.Add( this.policySummaryTab_toolStripContainer );
            resources.ApplyResources( this.policySummaryTabPage, "policySummaryTabPage" );
            this.policySummaryTabPage.Name = "policySummaryTabPage";
            this.policySummaryTabPage.UseVisualStyleBackColor = true;
            // 
            // policySummaryTab_toolStripContainer
            // 
            this.policySummaryTab_toolStripContainer.BottomToolStripPanelVisible = false;
            this.policySummaryTab_toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.policySummaryTab_toolStripContainer.ContentPanel.Controls.Add( this.panelInSummaryTabToRightOfPieChart );
            this.policySummaryTab_toolStripContainer.ContentPanel.Controls.Add( this.panelBehindPieChart );
            this.policySummaryTab_toolStripContainer.ContentPanel.Controls.Add( this.panelSummaryFields );
            resources.ApplyResources( this.policySummaryTab_toolStripContainer.ContentPanel, "policySummaryTab_toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.policySummaryTab_toolStripContainer, "policySummaryTab_toolStripContainer" );
            this.policySummaryTab_toolStripContainer.LeftToolStripPanelVisible = false;
            this.policySummaryTab_toolStripContainer.Name = "policySummaryTab_toolStripContainer";
            this.policySummaryTab_toolStripContainer.RightToolStripPanelVisible = false;
            resources.ApplyResources( this.policySummaryTab_toolStripContainer.TopToolStripPanel, "policySummaryTab_toolStripContainer.TopToolStripPanel" );
            this.policySummaryTab_toolStripContainer.TopToolStripPanelVisible = false;
            // 
            // panelInSummaryTabToRightOfPieChart
            // 
            resources.ApplyResources( this.panelInSummaryTabToRightOfPieChart, "panelInSummaryTabToRightOfPieChart" );
            this.panelInSummaryTabToRightOfPieChart.Name = "panelInSummaryTabToRightOfPieChart";
            // 
            // panelBehindPieChart
            // 
            this.panelBehindPieChart.Controls.Add( this.pieChart );
            resources.ApplyResources( this.panelBehindPieChart, "panelBehindPieChart" );
            this.panelBehindPieChart.Name = "panelBehindPieChart";
            // 
            // pieChart
            // 
            this.pieChart.AutoSizePie = true;
            this.pieChart.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources( this.pieChart, "pieChart" );
            this.pieChart.Inclination = 0.65f;
            this.pieChart.Items.Add( new Nexus.Windows.Forms.PieChartItem( 8d, System.Drawing.Color.LightSeaGreen, "Livre", "Espaço livre", 0f ) );
            this.pieChart.Items.Add( new Nexus.Windows.Forms.PieChartItem( 8d, System.Drawing.Color.RoyalBlue, "Utilizado", "Espaço utilizado  pelos ficheiros na pasta", 8f ) );
            this.pieChart.Name = "pieChart";
            this.pieChart.Radius = 80f;
            this.pieChart.ShowEdges = false;
            this.pieChart.TextDisplayMode = Nexus.Windows.Forms.PieChart.TextDisplayTypes.Always;
            this.pieChart.Thickness = 30f;
            // 
            // panelSummaryFields
            // 
            this.panelSummaryFields.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelSummaryFields.Controls.Add( this.labelVolumeCapacity_value );
            this.panelSummaryFields.Controls.Add( this.labelVolumeFreeSpace_value );
            this.panelSummaryFields.Controls.Add( this.labelFileSizeTotal_value );
            this.panelSummaryFields.Controls.Add( this.labelNumFiles_value );
            this.panelSummaryFields.Controls.Add( this.labelVolumeCapacity );
            this.panelSummaryFields.Controls.Add( this.labelVolumeFreeSpace );
            this.panelSummaryFields.Controls.Add( this.labelFileSizeTotal );
            this.panelSummaryFields.Controls.Add( this.labelNumFiles );
            resources.ApplyResources( this.panelSummaryFields, "panelSummaryFields" );
            this.panelSummaryFields.Name = "panelSummaryFields";
            // 
            // summary labels
            // 
            resources.ApplyResources( this.labelVolumeCapacity_value, "labelVolumeCapacity_value" );
            this.labelVolumeCapacity_value.Name = "labelVolumeCapacity_value";
            resources.ApplyResources( this.labelVolumeFreeSpace_value, "labelVolumeFreeSpace_value" );
            this.labelVolumeFreeSpace_value.Name = "labelVolumeFreeSpace_value";
            resources.ApplyResources( this.labelFileSizeTotal_value, "labelFileSizeTotal_value" );
            this.labelFileSizeTotal_value.Name = "labelFileSizeTotal_value";
            resources.ApplyResources( this.labelNumFiles_value, "labelNumFiles_value" );
            this.labelNumFiles_value.Name = "labelNumFiles_value";
            resources.ApplyResources( this.labelVolumeCapacity, "labelVolumeCapacity" );
            this.labelVolumeCapacity.Name = "labelVolumeCapacity";
            resources.ApplyResources( this.labelVolumeFreeSpace, "labelVolumeFreeSpace" );
            this.labelVolumeFreeSpace.Name = "labelVolumeFreeSpace";
            resources.ApplyResources( this.labelFileSizeTotal, "labelFileSizeTotal" );
            this.labelFileSizeTotal.Name = "labelFileSizeTotal";
            resources.ApplyResources( this.labelNumFiles, "labelNumFiles" );
            this.labelNumFiles.Name = "labelNumFiles";
            // 
            // policyImagesTabPage
            // 
            this.policyImagesTabPage.Controls.Add( this.policyImagesTab_toolStripContainer );
            resources.ApplyResources( this.policyImagesTabPage, "policyImagesTabPage" );
            this.policyImagesTabPage.Name = "policyImagesTabPage";
            this.policyImagesTabPage.UseVisualStyleBackColor = true;
            // 
            // policyImagesTab_toolStripContainer
            // 
            this.policyImagesTab_toolStripContainer.BottomToolStripPanelVisible = false;
            resources.ApplyResources( this.policyImagesTab_toolStripContainer.ContentPanel, "policyImagesTab_toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.policyImagesTab_toolStripContainer, "policyImagesTab_toolStripContainer" );
            this.policyImagesTab_toolStripContainer.LeftToolStripPanelVisible = false;
            this.policyImagesTab_toolStripContainer.Name = "policyImagesTab_toolStripContainer";
            this.policyImagesTab_toolStripContainer.RightToolStripPanelVisible = false;
            resources.ApplyResources( this.policyImagesTab_toolStripContainer.TopToolStripPanel, "policyImagesTab_toolStripContainer.TopToolStripPanel" );
            this.policyImagesTab_toolStripContainer.TopToolStripPanelVisible = false;
            // 
            // policyLogsTabPage
            // 
            this.policyLogsTabPage.Controls.Add( this.policyLogsTab_toolStripContainer );
            resources.ApplyResources( this.policyLogsTabPage, "policyLogsTabPage" );
            this.policyLogsTabPage.Name = "policyLogsTabPage";
            this.policyLogsTabPage.UseVisualStyleBackColor = true;
            // 
            // policyLogsTab_toolStripContainer
            // 
            this.policyLogsTab_toolStripContainer.BottomToolStripPanelVisible = false;
            this.policyLogsTab_toolStripContainer.ContentPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.policyLogsTab_toolStripContainer.ContentPanel.Controls.Add( this.panelPolicyLogBottom );
            this.policyLogsTab_toolStripContainer.ContentPanel.Controls.Add( this.panelPolicyLogTop );
            resources.ApplyResources( this.policyLogsTab_toolStripContainer.ContentPanel, "policyLogsTab_toolStripContainer.ContentPanel" );
            resources.ApplyResources( this.policyLogsTab_toolStripContainer, "policyLogsTab_toolStripContainer" );
            this.policyLogsTab_toolStripContainer.LeftToolStripPanelVisible = false;
            this.policyLogsTab_toolStripContainer.Name = "policyLogsTab_toolStripContainer";
            this.policyLogsTab_toolStripContainer.RightToolStripPanelVisible = false;
            resources.ApplyResources( this.policyLogsTab_toolStripContainer.TopToolStripPanel, "policyLogsTab_toolStripContainer.TopToolStripPanel" );
            this.policyLogsTab_toolStripContainer.TopToolStripPanelVisible = false;
            // 
            // panelPolicyLogBottom
            // 
            this.panelPolicyLogBottom.Controls.Add( this.policyLogTextBox );
            resources.ApplyResources( this.panelPolicyLogBottom, "panelPolicyLogBottom" );
            this.panelPolicyLogBottom.Name = "panelPolicyLogBottom";
            // 
            // policyLogTextBox
            // 
            resources.ApplyResources( this.policyLogTextBox, "policyLogTextBox" );
            this.policyLogTextBox.Name = "policyLogTextBox";
            this.policyLogTextBox.ReadOnly = true;
            // 
            // panelPolicyLogTop
            // 
            this.panelPolicyLogTop.Controls.Add( this.buttonRetrieveLog );
            this.panelPolicyLogTop.Controls.Add( this.policyLogDateTimePicker );
            this.panelPolicyLogTop.Controls.Add( this.labelPolicyLogs );
            resources.ApplyResources( this.panelPolicyLogTop, "panelPolicyLogTop" );
            this.panelPolicyLogTop.Name = "panelPolicyLogTop";
            // 
            // buttonRetrieveLog
            // 
            resources.ApplyResources( this.buttonRetrieveLog, "buttonRetrieveLog" );
            this.buttonRetrieveLog.Name = "buttonRetrieveLog";
            this.buttonRetrieveLog.UseVisualStyleBackColor = true;
            this.buttonRetrieveLog.Click += new System.EventHandler( this.buttonRetrieveLog_Click );
            // 
            // policyLogDateTimePicker
            // 
            this.policyLogDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources( this.policyLogDateTimePicker, "policyLogDateTimePicker" );
            this.policyLogDateTimePicker.Name = "policyLogDateTimePicker";
            // 
            // labelPolicyLogs
            // 
            resources.ApplyResources( this.labelPolicyLogs, "labelPolicyLogs" );
            this.labelPolicyLogs.Name = "labelPolicyLogs";
            // 
            // policiesTab_toolStrip
            // 
            resources.ApplyResources( this.policiesTab_toolStrip, "policiesTab_toolStrip" );
            this.policiesTab_toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.policiesTab_toolStripButtonAdd,
                this.policiesTab_toolStripButtonEdit,
                this.policiesTab_toolStripButtonDelete,
                this.policiesTab_toolStripButtonRefresh} );
            this.policiesTab_toolStrip.Name = "policiesTab_toolStrip";
            // 
            // policiesTab_toolStripButtonAdd
            // 
            this.policiesTab_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources( this.policiesTab_toolStripButtonAdd, "policiesTab_toolStripButtonAdd" );
            this.policiesTab_toolStripButtonAdd.Name = "policiesTab_toolStripButtonAdd";
            this.policiesTab_toolStripButtonAdd.Click += new System.EventHandler( this.policiesTab_toolStripButtonAdd_Click );
            // 
            // policiesTab_toolStripButtonEdit
            // 
            this.policiesTab_toolStripButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources( this.policiesTab_toolStripButtonEdit, "policiesTab_toolStripButtonEdit" );
            this.policiesTab_toolStripButtonEdit.Name = "policiesTab_toolStripButtonEdit";
            this.policiesTab_toolStripButtonEdit.Click += new System.EventHandler( this.policiesTab_toolStripButtonEdit_Click );
            // 
            // policiesTab_toolStripButtonDelete
            // 
            this.policiesTab_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources( this.policiesTab_toolStripButtonDelete, "policiesTab_toolStripButtonDelete" );
            this.policiesTab_toolStripButtonDelete.Name = "policiesTab_toolStripButtonDelete";
            this.policiesTab_toolStripButtonDelete.Click += new System.EventHandler( this.policiesTab_toolStripButtonDelete_Click );
            // 
            // policiesTab_toolStripButtonRefresh
            // 
            this.policiesTab_toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources( this.policiesTab_toolStripButtonRefresh, "policiesTab_toolStripButtonRefresh" );
            this.policiesTab_toolStripButtonRefresh.Name = "policiesTab_toolStripButtonRefresh";
            this.policiesTab_toolStripButtonRefresh.Click += new System.EventHandler( this.policiesTab_toolStripButtonRefresh_Click );
            // 
            // splitterBottom
            // 
            resources.ApplyResources( this.splitterBottom, "splitterBottom" );
            this.splitterBottom.Name = "splitterBottom";
            this.splitterBottom.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources( this.panelBottom, "panelBottom" );
            this.panelBottom.Name = "panelBottom";
            // 
            // splitterTop
            // 
            resources.ApplyResources( this.splitterTop, "splitterTop" );
            this.splitterTop.Name = "splitterTop";
            this.splitterTop.TabStop = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources( this.panelTop, "panelTop" );
            this.panelTop.Name = "panelTop";
            // 
            // splitterRight
            // 
            resources.ApplyResources( this.splitterRight, "splitterRight" );
            this.splitterRight.Name = "splitterRight";
            this.splitterRight.TabStop = false;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources( this.panelRight, "panelRight" );
            this.panelRight.Name = "panelRight";
            // 
            // splitterLeft
            // 
            resources.ApplyResources( this.splitterLeft, "splitterLeft" );
            this.splitterLeft.Name = "splitterLeft";
            this.splitterLeft.TabStop = false;
            // 
            // panelLeft
            // 
            this.panelLeft.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources( this.panelLeft, "panelLeft" );
            this.panelLeft.Name = "panelLeft";
            // 
            // menuStrip
            // 
            resources.ApplyResources( this.menuStrip, "menuStrip" );
            this.menuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.policyToolStripMenuItem,
                this.helpToolStripMenuItem} );
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.connectToServerToolStripMenuItem,
                this.exitToolStripMenuItem} );
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources( this.fileToolStripMenuItem, "fileToolStripMenuItem" );
            // 
            // connectToServerToolStripMenuItem
            // 
            this.connectToServerToolStripMenuItem.Name = "connectToServerToolStripMenuItem";
            resources.ApplyResources( this.connectToServerToolStripMenuItem, "connectToServerToolStripMenuItem" );
            this.connectToServerToolStripMenuItem.Click += new System.EventHandler( this.connectToServerToolStripMenuItem_Click );
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources( this.exitToolStripMenuItem, "exitToolStripMenuItem" );
            this.exitToolStripMenuItem.Click += new System.EventHandler( this.exitToolStripMenuItem_Click );
            // 
            // policyToolStripMenuItem
            // 
            this.policyToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.addPolicyToolStripMenuItem,
                this.editPolicyToolStripMenuItem,
                this.deletePolicyToolStripMenuItem,
                this.refreshPolicyListToolStripMenuItem} );
            this.policyToolStripMenuItem.Name = "policyToolStripMenuItem";
            resources.ApplyResources( this.policyToolStripMenuItem, "policyToolStripMenuItem" );
            // 
            // addPolicyToolStripMenuItem
            // 
            this.addPolicyToolStripMenuItem.Name = "addPolicyToolStripMenuItem";
            resources.ApplyResources( this.addPolicyToolStripMenuItem, "addPolicyToolStripMenuItem" );
            this.addPolicyToolStripMenuItem.Click += new System.EventHandler( this.addPolicyToolStripMenuItem_Click );
            // 
            // editPolicyToolStripMenuItem
            // 
            this.editPolicyToolStripMenuItem.Name = "editPolicyToolStripMenuItem";
            resources.ApplyResources( this.editPolicyToolStripMenuItem, "editPolicyToolStripMenuItem" );
            this.editPolicyToolStripMenuItem.Click += new System.EventHandler( this.editPolicyToolStripMenuItem_Click );
            // 
            // deletePolicyToolStripMenuItem
            // 
            this.deletePolicyToolStripMenuItem.Name = "deletePolicyToolStripMenuItem";
            resources.ApplyResources( this.deletePolicyToolStripMenuItem, "deletePolicyToolStripMenuItem" );
            this.deletePolicyToolStripMenuItem.Click += new System.EventHandler( this.deletePolicyToolStripMenuItem_Click );
            // 
            // refreshPolicyListToolStripMenuItem
            // 
            this.refreshPolicyListToolStripMenuItem.Name = "refreshPolicyListToolStripMenuItem";
            resources.ApplyResources( this.refreshPolicyListToolStripMenuItem, "refreshPolicyListToolStripMenuItem" );
            this.refreshPolicyListToolStripMenuItem.Click += new System.EventHandler( this.refreshPolicyListToolStripMenuItem_Click );
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
                this.aboutToolStripMenuItem} );
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources( this.helpToolStripMenuItem, "helpToolStripMenuItem" );
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources( this.aboutToolStripMenuItem, "aboutToolStripMenuItem" );
            this.aboutToolStripMenuItem.Click += new System.EventHandler( this.aboutToolStripMenuItem_Click );
            // 
            // MainForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.toolStripContainer );
            this.Name = "MainForm";
            this.toolStripContainer.BottomToolStripPanel.ResumeLayout( false );
            this.toolStripContainer.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout( false );
            this.toolStripContainer.TopToolStripPanel.ResumeLayout( false );
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout( false );
            this.toolStripContainer.PerformLayout();
            this.panelCenter.ResumeLayout( false );
            this.tabControl.ResumeLayout( false );
            this.tabPagePolicies.ResumeLayout( false );
            this.policiesTab_toolStripContainer.ContentPanel.ResumeLayout( false );
            this.policiesTab_toolStripContainer.TopToolStripPanel.ResumeLayout( false );
            this.policiesTab_toolStripContainer.TopToolStripPanel.PerformLayout();
            this.policiesTab_toolStripContainer.ResumeLayout( false );
            this.policiesTab_toolStripContainer.PerformLayout();
            this.policiesTabControl.ResumeLayout( false );
            this.policySummaryTabPage.ResumeLayout( false );
            this.policySummaryTab_toolStripContainer.ContentPanel.ResumeLayout( false );
            this.policySummaryTab_toolStripContainer.ResumeLayout( false );
            this.policySummaryTab_toolStripContainer.PerformLayout();
            this.panelBehindPieChart.ResumeLayout( false );
            this.panelSummaryFields.ResumeLayout( false );
            this.panelSummaryFields.PerformLayout();
            this.policyImagesTabPage.ResumeLayout( false );
            this.policyImagesTab_toolStripContainer.ResumeLayout( false );
            this.policyImagesTab_toolStripContainer.PerformLayout();
            this.policyLogsTabPage.ResumeLayout( false );
            this.policyLogsTab_toolStripContainer.ContentPanel.ResumeLayout( false );
            this.policyLogsTab_toolStripContainer.ResumeLayout( false );
            this.policyLogsTab_toolStripContainer.PerformLayout();
            this.panelPolicyLogBottom.ResumeLayout( false );
            this.panelPolicyLogBottom.PerformLayout();
            this.panelPolicyLogTop.ResumeLayout( false );
            this.panelPolicyLogTop.PerformLayout();
            this.policiesTab_toolStrip.ResumeLayout( false );
            this.policiesTab_toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout( false );
            this.menuStrip.PerformLayout();
            this.ResumeLayout( false );
        }
    }
}

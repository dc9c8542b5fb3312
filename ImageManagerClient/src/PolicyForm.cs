using System;
using System.Windows.Forms;

namespace ImageManagerClient {
    /// <summary>
    /// Edits an image manager policy. Given null it edits a new policy with the policy's defaults.
    /// After OK the public field policy holds the values entered; Cancel leaves it as it was.
    /// </summary>
    public class PolicyForm : Form {

        public SybeVan.ImageManager.ImageManagerPolicy policy;
        private SybeVan.ImageManager.IImageManager imageManager;

        private System.Windows.Forms.TextBox watchPathTextBox;
        private System.Windows.Forms.ListBox subdirectoriesListBox;
        private System.Windows.Forms.DateTimePicker dailyCollapseStartPicker;
        private System.Windows.Forms.NumericUpDown keepDaysUpDown;
        private System.Windows.Forms.NumericUpDown keepDaysCollapseDailyUpDown;
        private System.Windows.Forms.NumericUpDown keepDaysCollapseWeeklyUpDown;
        private System.Windows.Forms.ComboBox removeActionComboBox;
        private System.Windows.Forms.CheckBox keepCollapseFilesCheckBox;
        private System.Windows.Forms.CheckBox collapseCheckBox;
        private System.Windows.Forms.CheckBox verifyCheckBox;
        private System.Windows.Forms.NumericUpDown verifyDaysBetweenUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public PolicyForm( SybeVan.ImageManager.ImageManagerPolicy policy, SybeVan.ImageManager.IImageManager imageManager ) {
            this.policy = ( policy != null ) ? policy : new SybeVan.ImageManager.ImageManagerPolicy();
            this.imageManager = imageManager;
            InitializeComponent();

            this.watchPathTextBox.Text = this.policy.watchPath;
            this.dailyCollapseStartPicker.Value = System.DateTime.Today + this.policy.dailyCollapseStart;
            this.keepDaysUpDown.Value = this.policy.keepDays;
            this.keepDaysCollapseDailyUpDown.Value = this.policy.keepDaysCollapseDaily;
            this.keepDaysCollapseWeeklyUpDown.Value = this.policy.keepDaysCollapseWeekly;
            this.removeActionComboBox.SelectedIndex = this.policy.deleteFilesPolicy ? 0 : 1;
            this.keepCollapseFilesCheckBox.Checked = this.policy.keepCollapseFiles;
            this.collapseCheckBox.Checked = this.policy.collapse;
            this.verifyCheckBox.Checked = this.policy.verify;
            this.verifyDaysBetweenUpDown.Value = this.policy.verifyDaysBetween;
        }


        /// <summary>
        /// Lists the folders under the typed watch path, as the service's machine sees them.
        /// </summary>
        private void watchPathTextBox_TextChanged( object sender, EventArgs e ) {
            this.subdirectoriesListBox.Items.Clear();
            try {
                this.subdirectoriesListBox.Items.AddRange( this.imageManager.GetSubdirectories( this.watchPathTextBox.Text ) );
            } catch ( Exception ) { } // Not a folder (yet): nothing to list.
        } // eo watchPathTextBox_TextChanged()


        private void subdirectoriesListBox_DoubleClick( object sender, EventArgs e ) {
            if ( this.subdirectoriesListBox.SelectedItem != null ) {
                this.watchPathTextBox.Text = (string)this.subdirectoriesListBox.SelectedItem;
            } // eo if()
        } // eo subdirectoriesListBox_DoubleClick()


        private void okButton_Click( object sender, EventArgs e ) {
            this.policy.watchPath = this.watchPathTextBox.Text;
            this.policy.dailyCollapseStart = this.dailyCollapseStartPicker.Value.TimeOfDay;
            this.policy.keepDays = (int)this.keepDaysUpDown.Value;
            this.policy.keepDaysCollapseDaily = (int)this.keepDaysCollapseDailyUpDown.Value;
            this.policy.keepDaysCollapseWeekly = (int)this.keepDaysCollapseWeeklyUpDown.Value;
            this.policy.deleteFilesPolicy = ( this.removeActionComboBox.SelectedIndex == 0 );
            this.policy.keepCollapseFiles = this.keepCollapseFilesCheckBox.Checked;
            this.policy.collapse = this.collapseCheckBox.Checked;
            this.policy.verify = this.verifyCheckBox.Checked;
            this.policy.verifyDaysBetween = (int)this.verifyDaysBetweenUpDown.Value;
        } // eo okButton_Click()


        /// <summary>
        /// Places a control with the given name at row y, with its label (if any) to its left.
        /// </summary>
        private void AddRow( Control control, string name, string label, int y, int width ) {
            if ( label != null ) {
                Label labelControl = new Label();
                labelControl.Location = new System.Drawing.Point( 12, y + 3 );
                labelControl.Size = new System.Drawing.Size( 170, 20 );
                labelControl.Text = label;
                this.Controls.Add( labelControl );
            } // eo if()
            control.Location = new System.Drawing.Point( 190, y );
            control.Name = name;
            control.Size = new System.Drawing.Size( width, control.Height );
            this.Controls.Add( control );
        } // eo AddRow()


        private NumericUpDown NewDaysUpDown() {
            NumericUpDown upDown = new NumericUpDown();
            upDown.Maximum = 36500;
            return upDown;
        } // eo NewDaysUpDown()


        private void InitializeComponent() {
            this.watchPathTextBox = new System.Windows.Forms.TextBox();
            this.subdirectoriesListBox = new System.Windows.Forms.ListBox();
            this.dailyCollapseStartPicker = new System.Windows.Forms.DateTimePicker();
            this.keepDaysUpDown = NewDaysUpDown();
            this.keepDaysCollapseDailyUpDown = NewDaysUpDown();
            this.keepDaysCollapseWeeklyUpDown = NewDaysUpDown();
            this.removeActionComboBox = new System.Windows.Forms.ComboBox();
            this.keepCollapseFilesCheckBox = new System.Windows.Forms.CheckBox();
            this.collapseCheckBox = new System.Windows.Forms.CheckBox();
            this.verifyCheckBox = new System.Windows.Forms.CheckBox();
            this.verifyDaysBetweenUpDown = NewDaysUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();

            this.watchPathTextBox.TextChanged += new System.EventHandler( this.watchPathTextBox_TextChanged );
            this.subdirectoriesListBox.Height = 110;
            this.subdirectoriesListBox.Sorted = true;
            this.subdirectoriesListBox.DoubleClick += new System.EventHandler( this.subdirectoriesListBox_DoubleClick );
            this.dailyCollapseStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dailyCollapseStartPicker.ShowUpDown = true;
            this.removeActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.removeActionComboBox.Items.AddRange( new object[] {
                ImageManagerClient.Properties.Resources.String_RemovePolicyDelete,
                ImageManagerClient.Properties.Resources.String_RemovePolicyMove} );
            this.keepCollapseFilesCheckBox.Text = "Keep collapse files";
            this.collapseCheckBox.Text = "Collapse";
            this.verifyCheckBox.Text = "Verify";

            AddRow( this.watchPathTextBox, "watchPathTextBox", "Watch path:", 12, 320 );
            AddRow( this.subdirectoriesListBox, "subdirectoriesListBox", null, 40, 320 );
            AddRow( this.dailyCollapseStartPicker, "dailyCollapseStartPicker", "Daily collapse start:", 160, 120 );
            AddRow( this.keepDaysUpDown, "keepDaysUpDown", "Keep days:", 190, 80 );
            AddRow( this.keepDaysCollapseDailyUpDown, "keepDaysCollapseDailyUpDown", "Keep days collapse daily:", 220, 80 );
            AddRow( this.keepDaysCollapseWeeklyUpDown, "keepDaysCollapseWeeklyUpDown", "Keep days collapse weekly:", 250, 80 );
            AddRow( this.removeActionComboBox, "removeActionComboBox", "Remove action:", 280, 120 );
            AddRow( this.keepCollapseFilesCheckBox, "keepCollapseFilesCheckBox", null, 310, 200 );
            AddRow( this.collapseCheckBox, "collapseCheckBox", null, 335, 200 );
            AddRow( this.verifyCheckBox, "verifyCheckBox", null, 360, 200 );
            AddRow( this.verifyDaysBetweenUpDown, "verifyDaysBetweenUpDown", "Verify days between:", 390, 80 );
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point( 354, 430 );
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 435, 430 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // PolicyForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size( 522, 465 );
            this.Controls.Add( this.okButton );
            this.Controls.Add( this.cancelButton );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PolicyForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}

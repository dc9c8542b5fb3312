using System;
using System.Windows.Forms;

namespace ImageManagerClient {
    /// <summary>
    /// Asks for the host, port and password of the Image Manager service to connect to.
    /// After OK the public fields hold what was entered.
    /// </summary>
    public class ConnectForm : Form {

        public string host;
        public uint port;
        public string password;

        private System.Windows.Forms.Label labelHost;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox hostTextBox;
        private System.Windows.Forms.NumericUpDown portNumericUpDown;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public ConnectForm( string host, uint port ) {
            this.host = host;
            this.port = port;
            InitializeComponent();
        }


        /// <summary>
        /// The controls are filled here rather than in the constructor, so host and port set on the
        /// fields after construction still appear.
        /// </summary>
        protected override void OnLoad( EventArgs e ) {
            base.OnLoad( e );
            this.hostTextBox.Text = this.host;
            // The port box only accepts 0 to 65535, and a port outside that range throws here.
            this.portNumericUpDown.Value = this.port;
        } // eo OnLoad()


        /// <summary>
        /// This runs before the OK DialogResult closes the form. On Cancel the fields keep their
        /// old values, and password stays as it was.
        /// </summary>
        private void okButton_Click( object sender, EventArgs e ) {
            this.host = this.hostTextBox.Text;
            // The box holds a whole number from 0 to 65535, so the cast to uint keeps it exactly.
            this.port = (uint)this.portNumericUpDown.Value;
            this.password = this.passwordTextBox.Text;
        } // eo okButton_Click()


        private void InitializeComponent() {
            this.labelHost = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.hostTextBox = new System.Windows.Forms.TextBox();
            this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            // 
            // labels
            // 
            this.labelHost.Location = new System.Drawing.Point( 12, 15 );
            this.labelHost.Size = new System.Drawing.Size( 80, 20 );
            this.labelHost.Text = "Host:";
            this.labelPort.Location = new System.Drawing.Point( 12, 45 );
            this.labelPort.Size = new System.Drawing.Size( 80, 20 );
            this.labelPort.Text = "Port:";
            this.labelPassword.Location = new System.Drawing.Point( 12, 75 );
            this.labelPassword.Size = new System.Drawing.Size( 80, 20 );
            this.labelPassword.Text = "Password:";
            // 
            // hostTextBox
            // 
            this.hostTextBox.Location = new System.Drawing.Point( 100, 12 );
            this.hostTextBox.Name = "hostTextBox";
            this.hostTextBox.Size = new System.Drawing.Size( 200, 20 );
            // 
            // portNumericUpDown
            // 
            this.portNumericUpDown.Location = new System.Drawing.Point( 100, 42 );
            this.portNumericUpDown.Maximum = 65535;
            this.portNumericUpDown.Name = "portNumericUpDown";
            this.portNumericUpDown.Size = new System.Drawing.Size( 80, 20 );
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point( 100, 72 );
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size( 200, 20 );
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point( 144, 108 );
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler( this.okButton_Click );
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point( 225, 108 );
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            // 
            // ConnectForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size( 312, 143 );
            this.Controls.AddRange( new System.Windows.Forms.Control[] {
                this.labelHost, this.labelPort, this.labelPassword,
                this.hostTextBox, this.portNumericUpDown, this.passwordTextBox,
                this.okButton, this.cancelButton} );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect to server";
        }
    }
}

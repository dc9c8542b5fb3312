using System;
using System.Reflection;
using System.Windows.Forms;

namespace ImageManagerClient {
    public class AboutBox : Form {

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Button okButton;

        public AboutBox() {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            string title = ( (AssemblyTitleAttribute)Attribute.GetCustomAttribute( assembly, typeof( AssemblyTitleAttribute ) ) ).Title;
            this.Text = String.Format( "About {0}", title );
            this.labelTitle.Text = title;
            this.labelVersion.Text = String.Format( "Version {0}", assembly.GetName().Version );
            this.labelCopyright.Text = ( (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute( assembly, typeof( AssemblyCopyrightAttribute ) ) ).Copyright;
            this.labelDescription.Text = ( (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute( assembly, typeof( AssemblyDescriptionAttribute ) ) ).Description;
        }


        /// <summary>
        /// The labels stack 26 px apart, so label i sits at y = 12 + 26·i. The last one (i = 3) is
        /// at y = 90, above the OK button at y = 120.
        /// </summary>
        private void InitializeComponent() {
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            Label[] labels = { this.labelTitle, this.labelVersion, this.labelCopyright, this.labelDescription };
            for ( int i = 0; i < labels.Length; i++ ) {
                labels[i].Location = new System.Drawing.Point( 12, 12 + 26 * i );
                labels[i].Size = new System.Drawing.Size( 440, 20 );
                this.Controls.Add( labels[i] );
            } // eo for()
            this.labelTitle.Name = "labelTitle";
            this.labelVersion.Name = "labelVersion";
            this.labelCopyright.Name = "labelCopyright";
            this.labelDescription.Name = "labelDescription";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point( 377, 120 );
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.Controls.Add( this.okButton );
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size( 464, 155 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }
    }
}

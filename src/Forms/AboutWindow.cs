/*
 * A fixed dialog that shows the product name and version on two lines, with an OK button that
 * closes it and also answers Enter.
 */
using System.Windows.Forms;

namespace MPControllerConfig.Forms
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutWindow : Form
    {
        private Label labelName;
        private Button buttonOK;

        public AboutWindow()
        {
            InitializeComponent();
            labelName.Text = Application.ProductName + System.Environment.NewLine + "Version " + Application.ProductVersion;
        }

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 12);
            this.labelName.Size = new System.Drawing.Size(260, 40);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(197, 60);
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.Text = "OK";
            // 
            // AboutWindow
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(284, 98);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}

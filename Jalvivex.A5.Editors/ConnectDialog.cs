using System;
using System.Windows.Forms;
using Jalvivex.A5.Objects;

namespace Jalvivex.A5.Editors
{
    /// <summary>
    /// Dialog around ConnectUserControl with OK and Cancel; on OK, ConfigObj holds the chosen
    /// port.
    /// </summary>
    public class ConnectDialog : Form
    {
        private ConnectUserControl connectUserControl1;

        public ConnectionConfig ConfigObj = new ConnectionConfig();

        public ConnectDialog()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ConfigObj.Deserialize(connectUserControl1.ExtractCookie());
        }

        private void InitializeComponent()
        {
            this.connectUserControl1 = new ConnectUserControl();
            this.connectUserControl1.Name = "connectUserControl1";
            DialogLayout.Setup(this, this.connectUserControl1, "Jalvivex A5 Connection", false).Click += new EventHandler(this.btnOK_Click);
            this.Name = "ConnectDialog";
        }
    }
}

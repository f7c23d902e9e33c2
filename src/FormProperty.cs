using System;
using System.Windows.Forms;

namespace K40Geiger {
    /// <summary>
    /// プロパティ画面: the COM port and whether the Geiger counter is used. OK puts them into the
    /// data manager, which writes them back into the settings file when the program ends.
    /// </summary>
    public partial class FormProperty : Form {
        // データマネージャ
        private DataManager DM = DataManager.Instance;

        public FormProperty() {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時
        /// </summary>
        private void FormProperty_Load(object sender, EventArgs e) {
            textBox_ComPort.Text = DM.ComPort;
            checkBox_ComUse.Checked = DM.ComUse;
        }

        /// <summary>
        /// OK
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e) {
            DM.ComPort = textBox_ComPort.Text;
            DM.ComUse = checkBox_ComUse.Checked;
        }
    }
}

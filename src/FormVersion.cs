using System;
using System.Reflection;
using System.Windows.Forms;

namespace K40Geiger {
    /// <summary>
    /// バージョン情報: the program's name and version, as the assembly carries them.
    /// </summary>
    public partial class FormVersion : Form {
        public FormVersion() {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時
        /// </summary>
        private void FormVersion_Load(object sender, EventArgs e) {
            Assembly asm = typeof(FormVersion).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            labelX_Name.Text = product.Product;
            labelX_Version.Text = "Version " + asm.GetName().Version.ToString();
        }
    }
}

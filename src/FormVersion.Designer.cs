namespace K40Geiger {
    partial class FormVersion {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.labelX_Name = new DevComponents.DotNetBar.LabelX();
            this.labelX_Version = new DevComponents.DotNetBar.LabelX();
            this.button_OK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX_Name
            // 
            this.labelX_Name.Location = new System.Drawing.Point(18, 18);
            this.labelX_Name.Name = "labelX_Name";
            this.labelX_Name.Size = new System.Drawing.Size(210, 19);
            this.labelX_Name.TabIndex = 0;
            // 
            // labelX_Version
            // 
            this.labelX_Version.Location = new System.Drawing.Point(18, 44);
            this.labelX_Version.Name = "labelX_Version";
            this.labelX_Version.Size = new System.Drawing.Size(210, 19);
            this.labelX_Version.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(146, 76);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(82, 33);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            // 
            // FormVersion
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 124);
            this.Controls.Add(this.labelX_Name);
            this.Controls.Add(this.labelX_Version);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.FormVersion_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX_Name;
        private DevComponents.DotNetBar.LabelX labelX_Version;
        private DevComponents.DotNetBar.ButtonX button_OK;
    }
}

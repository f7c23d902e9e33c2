namespace K40Geiger {
    partial class FormProperty {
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBox_ComPort = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBox_ComUse = new System.Windows.Forms.CheckBox();
            this.button_OK = new DevComponents.DotNetBar.ButtonX();
            this.button_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(18, 20);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 19);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "COMポート";
            // 
            // textBox_ComPort
            // 
            this.textBox_ComPort.Location = new System.Drawing.Point(94, 20);
            this.textBox_ComPort.Name = "textBox_ComPort";
            this.textBox_ComPort.Size = new System.Drawing.Size(134, 19);
            this.textBox_ComPort.TabIndex = 1;
            // 
            // checkBox_ComUse
            // 
            this.checkBox_ComUse.Location = new System.Drawing.Point(18, 52);
            this.checkBox_ComUse.Name = "checkBox_ComUse";
            this.checkBox_ComUse.Size = new System.Drawing.Size(210, 19);
            this.checkBox_ComUse.TabIndex = 2;
            this.checkBox_ComUse.Text = "ＧＭカウンタを使用する";
            // 
            // button_OK
            // 
            this.button_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(58, 88);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(82, 33);
            this.button_OK.TabIndex = 3;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(146, 88);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(82, 33);
            this.button_Cancel.TabIndex = 4;
            this.button_Cancel.Text = "キャンセル";
            // 
            // FormProperty
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 136);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.textBox_ComPort);
            this.Controls.Add(this.checkBox_ComUse);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "プロパティ";
            this.Load += new System.EventHandler(this.FormProperty_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ComPort;
        private System.Windows.Forms.CheckBox checkBox_ComUse;
        private DevComponents.DotNetBar.ButtonX button_OK;
        private DevComponents.DotNetBar.ButtonX button_Cancel;
    }
}

namespace K40Geiger {
    partial class MainFrm {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プロパティToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.リアルタイム通信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.バージョン情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Time = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Cpm = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Msv = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Error = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.button_K40 = new DevComponents.DotNetBar.ButtonX();
            this.textBox_Name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.combo_Group = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btn_Serch = new DevComponents.DotNetBar.ButtonX();
            this.fg_K40 = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripStatusLabel_Temp = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fg_K40)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ツールToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(828, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.プロパティToolStripMenuItem,
            this.toolStripSeparator1,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // プロパティToolStripMenuItem
            // 
            this.プロパティToolStripMenuItem.Name = "プロパティToolStripMenuItem";
            this.プロパティToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.プロパティToolStripMenuItem.Text = "プロパティ";
            this.プロパティToolStripMenuItem.Click += new System.EventHandler(this.プロパティToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(111, 6);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // ツールToolStripMenuItem
            // 
            this.ツールToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.リアルタイム通信ToolStripMenuItem});
            this.ツールToolStripMenuItem.Name = "ツールToolStripMenuItem";
            this.ツールToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.ツールToolStripMenuItem.Text = "ツール";
            // 
            // リアルタイム通信ToolStripMenuItem
            // 
            this.リアルタイム通信ToolStripMenuItem.Name = "リアルタイム通信ToolStripMenuItem";
            this.リアルタイム通信ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.リアルタイム通信ToolStripMenuItem.Text = "リアルタイム通信";
            this.リアルタイム通信ToolStripMenuItem.Click += new System.EventHandler(this.リアルタイム通信ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.バージョン情報ToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(136, 6);
            // 
            // バージョン情報ToolStripMenuItem
            // 
            this.バージョン情報ToolStripMenuItem.Name = "バージョン情報ToolStripMenuItem";
            this.バージョン情報ToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.バージョン情報ToolStripMenuItem.Text = "バージョン情報";
            this.バージョン情報ToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Time,
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel_Cpm,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel_Msv,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel_Temp,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel_Error});
            this.statusStrip1.Location = new System.Drawing.Point(0, 491);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(828, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Time
            // 
            this.toolStripStatusLabel_Time.Name = "toolStripStatusLabel_Time";
            this.toolStripStatusLabel_Time.Size = new System.Drawing.Size(109, 17);
            this.toolStripStatusLabel_Time.Text = "2012/07/25 22:24:56";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel1.Text = "   ";
            // 
            // toolStripStatusLabel_Cpm
            // 
            this.toolStripStatusLabel_Cpm.ForeColor = System.Drawing.Color.Green;
            this.toolStripStatusLabel_Cpm.Name = "toolStripStatusLabel_Cpm";
            this.toolStripStatusLabel_Cpm.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel_Cpm.Text = "999";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabel2.Text = "CPM";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabel3.Text = "  ";
            // 
            // toolStripStatusLabel_Msv
            // 
            this.toolStripStatusLabel_Msv.ForeColor = System.Drawing.Color.Green;
            this.toolStripStatusLabel_Msv.Name = "toolStripStatusLabel_Msv";
            this.toolStripStatusLabel_Msv.Size = new System.Drawing.Size(31, 17);
            this.toolStripStatusLabel_Msv.Text = "0.065";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(42, 17);
            this.toolStripStatusLabel4.Text = "μSv/h";
            // 
            // toolStripStatusLabel_Error
            // 
            this.toolStripStatusLabel_Error.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel_Error.Name = "toolStripStatusLabel_Error";
            this.toolStripStatusLabel_Error.Size = new System.Drawing.Size(35, 17);
            this.toolStripStatusLabel_Error.Text = "aaaaa";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.button_K40);
            this.panelEx1.Controls.Add(this.textBox_Name);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.combo_Group);
            this.panelEx1.Controls.Add(this.btn_Serch);
            this.panelEx1.Controls.Add(this.fg_K40);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 24);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(828, 467);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 2;
            // 
            // button_K40
            // 
            this.button_K40.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_K40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_K40.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_K40.Location = new System.Drawing.Point(600, 18);
            this.button_K40.Name = "button_K40";
            this.button_K40.Size = new System.Drawing.Size(82, 33);
            this.button_K40.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.button_K40.TabIndex = 6;
            this.button_K40.Text = "K-40送信";
            this.button_K40.Visible = false;
            this.button_K40.Click += new System.EventHandler(this.button_K40_Click);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Border.Class = "TextBoxBorder";
            this.textBox_Name.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBox_Name.Location = new System.Drawing.Point(337, 25);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(134, 19);
            this.textBox_Name.TabIndex = 5;
            this.textBox_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Name_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(278, 25);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(53, 19);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "食品名";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(18, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(53, 19);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "食品群";
            // 
            // combo_Group
            // 
            this.combo_Group.DisplayMember = "Text";
            this.combo_Group.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Group.FormattingEnabled = true;
            this.combo_Group.ItemHeight = 13;
            this.combo_Group.Location = new System.Drawing.Point(82, 25);
            this.combo_Group.Name = "combo_Group";
            this.combo_Group.Size = new System.Drawing.Size(168, 19);
            this.combo_Group.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.combo_Group.TabIndex = 2;
            // 
            // btn_Serch
            // 
            this.btn_Serch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_Serch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Serch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_Serch.Location = new System.Drawing.Point(734, 18);
            this.btn_Serch.Name = "btn_Serch";
            this.btn_Serch.Size = new System.Drawing.Size(82, 33);
            this.btn_Serch.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_Serch.TabIndex = 1;
            this.btn_Serch.Text = "検索";
            this.btn_Serch.Click += new System.EventHandler(this.btn_Serch_Click);
            // 
            // fg_K40
            // 
            this.fg_K40.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fg_K40.ColumnInfo = resources.GetString("fg_K40.ColumnInfo");
            this.fg_K40.Location = new System.Drawing.Point(18, 74);
            this.fg_K40.Name = "fg_K40";
            this.fg_K40.Rows.Count = 1;
            this.fg_K40.Rows.DefaultSize = 16;
            this.fg_K40.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.fg_K40.Size = new System.Drawing.Size(795, 370);
            this.fg_K40.TabIndex = 0;
            this.fg_K40.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Silver;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStripStatusLabel_Temp
            // 
            this.toolStripStatusLabel_Temp.ForeColor = System.Drawing.Color.Green;
            this.toolStripStatusLabel_Temp.Name = "toolStripStatusLabel_Temp";
            this.toolStripStatusLabel_Temp.Size = new System.Drawing.Size(31, 17);
            this.toolStripStatusLabel_Temp.Text = "   0.0";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(17, 17);
            this.toolStripStatusLabel6.Text = "℃";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusLabel5.Text = "  ";
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 513);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "K40BQ\u3000食品中K-40含有量検索";
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fg_K40)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem プロパティToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private C1.Win.C1FlexGrid.C1FlexGrid fg_K40;
        private DevComponents.DotNetBar.ButtonX btn_Serch;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combo_Group;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Name;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Time;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Cpm;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Msv;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem ツールToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem リアルタイム通信ToolStripMenuItem;
        private DevComponents.DotNetBar.ButtonX button_K40;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Error;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem バージョン情報ToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Temp;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
    }
}

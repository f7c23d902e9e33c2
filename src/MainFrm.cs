/*
 * Drives the main window: a food search that fills the grid from the potassium table through DM,
 * plus optional serial links to a counter device when DM.ComUse is set. A one-second timer updates
 * the clock and, while real-time mode is on, polls the device every second tick, parses its
 * comma-separated reply into _new_data and shows it through dspDelegate. MyCallBack feeds the same
 * display path from the reader's callback. The K-40 button checks the device status and then sends
 * the selected row's name and Bq value, pausing the timer so polling does not write to the port
 * during that exchange. _com_error, _com_mode and _real_com_flag are shared by these handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace K40Geiger {
    public partial class MainFrm : Form {
        // 通信モード シリアル送受信
        private const int COM_MODE_STS = 0;
        /// <summary>
        /// Only COM_MODE_SV_DATA replies are parsed by MyCallBack; the other modes are accepted and
        /// ignored.
        /// </summary>
        private const int COM_MODE_SV_DATA = 1;
        private const int COM_MODE_K40 = 2;

        // データマネージャ
        protected static DataManager DM = null;

        // Comポート
        private ComportReader _reader;
        /// <summary>
        /// Set just before each write so MyCallBack knows which request a reply belongs to.
        /// </summary>
        private int _com_mode;
        /// <summary>
        /// Once true, timer polling stops until real-time mode is toggled off, which clears it, or
        /// a later port open succeeds.
        /// </summary>
        private bool _com_error;            // 通信エラー

        // データ
        private DataOb _new_data;

        /// <summary>
        /// Set only after a successful port open; timer1_Tick polls only while it is true.
        /// </summary>
        private bool _real_com_flag;    // リアルタイム通信中 true; 続行

        // リアルタイム通信用処理時間カウント
        private int _time_count;

        // 受信データ表示用デリゲート
        public DisplayDelgate dspDelegate;

        public MainFrm() {
            InitializeComponent();

            // データマネージャ初期化
            DM = DataManager.Instance;

            // Com ポート
            _reader = new ComportReader(DM.ComPort);
            // Replies delivered through the reader's callback go to MyCallBack.
            _reader.SetCallBack(new CallBack(MyCallBack));
            _reader.PortName = DM.ComPort;
            _reader.ReadTimeout = 2000;     // 2000msec
            _reader.WriteTimeout = 500;     // 500msec

            // Both MyCallBack and timer1_Tick update the status labels through this delegate with
            // Invoke, so the labels are changed on the form's UI thread.
            dspDelegate = new DisplayDelgate(DisplayReceiveData);

            // データ
            _new_data = new DataOb();
        }

        /// <summary>
        /// 起動時
        /// </summary>
        private void MainFrm_Load(object sender, EventArgs e) {
            // 食品群取得
            System.Collections.ArrayList list = DM.GetGroup();
            // Index 0 is the no-filter entry; btn_Serch_Click adds a group condition only when
            // SelectedIndex is above 0.
            combo_Group.Items.Add("指定なし");
            for (int i = 0; i < list.Count; i++) {
                combo_Group.Items.Add(list[i]);
            }
            // Clears the designer's placeholder texts until real data arrives.
            toolStripStatusLabel_Cpm.Text = "";
            toolStripStatusLabel_Msv.Text = "";
            toolStripStatusLabel_Temp.Text = "";
            toolStripStatusLabel_Error.Text = "";

            // ＧＭカウンタ連結テスト
            if (! DM.ComUse) {
                // Device-only controls follow ComUse; プロパティToolStripMenuItem_Click applies the
                // same rule again after the settings dialog closes.
                button_K40.Visible = false;
                リアルタイム通信ToolStripMenuItem.Visible = false;
            } else {
                button_K40.Visible = true;
                リアルタイム通信ToolStripMenuItem.Visible = true;
            }

            // One tick per second drives the clock; timer1_Tick polls on every second tick, so
            // about every 2 seconds.
            timer1.Interval = 1000;
            timer1.Enabled = true;
        }

        /// <summary>
        /// COM ポートスタート
        /// </summary>
        private void ComPortStarter() {
            // Leaves _com_error holding the result of the open attempt; every caller checks it
            // right after this returns.
            if (_reader != null) {
                try {
                    _reader.Open();
                    _com_error = false;
                } catch (Exception ex) {
                    ex.ToString();
                    MessageBox.Show("通信ポートのオープンに失敗しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _com_error = true;
                }
            }
        }

        /// <summary>
        /// 検索
        /// </summary>
        private void btn_Serch_Click(object sender, EventArgs e) {
            // The base condition lets each optional filter be appended with a leading and.
            StringBuilder cmd = new StringBuilder();
            cmd.Append("select * from カリウム含有量テーブル");
            cmd.Append(" where 番号 is not null");
            if (textBox_Name.Text.Length > 0) {
                // Single quotes are doubled so the text stays inside the SQL string literal; for
                // example ア'イ becomes like '%ア''イ%'.
                cmd.Append(" and 食品名 like '%" + textBox_Name.Text.Replace("'", "''") + "%'");
            }
            // Index 0 is 指定なし, so no group condition is added for it.
            if (combo_Group.SelectedIndex > 0) {
                string str = (string)combo_Group.SelectedItem;
                cmd.Append(" and 食品群 = '" + str.Replace("'", "''") + "'");
            }
            cmd.Append(" order by 番号");

            try {
                DataSet ds = new DataSet();
                DM.select(cmd.ToString(), "カリウム含有量テーブル", ds);
                System.Data.DataTable tbl = ds.Tables["カリウム含有量テーブル"];

                // Grid row 0 is kept for the header, so result i goes to grid row i+1; three
                // results make Rows.Count 4.
                if (tbl.Rows.Count > 0) {
                    fg_K40.Rows.Count = tbl.Rows.Count + 1;
                    for (int i=0; i < tbl.Rows.Count; i++) {
                        decimal no = ConvertEx.ToDecimal(tbl.Rows[i]["番号"]);
                        string group = ConvertEx.ToString(tbl.Rows[i]["食品群"]);
                        string category = ConvertEx.ToString(tbl.Rows[i]["大分類"]);
                        string subcategory = ConvertEx.ToString(tbl.Rows[i]["小分類"]);
                        string name = ConvertEx.ToString(tbl.Rows[i]["食品名"]);
                        decimal potash = ConvertEx.ToDecimal(tbl.Rows[i]["カリウム含有量"]);
                        decimal bq = ConvertEx.ToDecimal(tbl.Rows[i]["ベクレル値"]);
                        fg_K40[i+1, "食品番号"] = no;
                        fg_K40[i + 1, "食品群"] = group;
                        fg_K40[i + 1, "大分類"] = category;
                        fg_K40[i + 1, "小分類"] = subcategory;
                        fg_K40[i + 1, "食品名"] = name;
                        fg_K40[i + 1, "カリウム含有量"] = potash;
                        fg_K40[i + 1, "ベクレル値"] = bq;
                        // The send button is shown only when there are results and serial use is
                        // enabled.
                        if (DM.ComUse) {
                            button_K40.Visible = true;
                        }
                    }
                } else {
                    // With no matches the grid's row count is left as it was and only the send
                    // button is hidden.
                    button_K40.Visible = false;
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e) {
            Close();    // 終了イベントへ
        }

        /// <summary>
        /// シリアルポート受信データコールバック
        /// </summary>
        public void MyCallBack(int err, int kind, string data) {
            // err 0 is a good reply; 1 is reported as a timeout and any other value as a general
            // error.
            if (err == 0) {
                try {
                    switch (_com_mode) {
                    case COM_MODE_SV_DATA:  // データ送受信
                        // Fields 0 to 5 fill Year to Sec, 6 Cpm, 7 Msv and 9 Templ; field 8 is not
                        // read. A parse failure or too few fields throws into the catch below,
                        // leaving _new_data unchanged.
                        string[] pcdata = data.Split(',');
                        DataOb ob = new DataOb();
                        ob.Year = int.Parse(pcdata[0]);
                        ob.Month = int.Parse(pcdata[1]);
                        ob.Day = int.Parse(pcdata[2]);
                        ob.Hour = int.Parse(pcdata[3]);
                        ob.Min = int.Parse(pcdata[4]);
                        ob.Sec = int.Parse(pcdata[5]);
                        ob.Cpm = int.Parse(pcdata[6]);
                        ob.Msv = double.Parse(pcdata[7]);
                        // A raw 235 becomes 23.5.
                        ob.Templ = double.Parse(pcdata[9]) / 10;    // LSBごとに+0.1℃

                        // The whole object is replaced, so the display never mixes fields from two
                        // replies.
                        _new_data = ob;

                        this.Invoke(dspDelegate, new object[] { data });
                        break;

                    case COM_MODE_STS:  // ステータス
                        break;

                    case COM_MODE_K40:  // K-40送信
                        break;

                    default:    // 未定
                        break;
                    }

                } catch (Exception ex) {
                    ex.ToString();
                }
            } else {    // エラー
                // Setting the flag stops timer polling until real-time mode is restarted.
                _com_error = true;
                // エラー時

                string str = "";
                if (err == 1) {
                    str = "TimeOut";
                } else {
                    str = "ERROR";
                }
                this.Invoke(dspDelegate, new object[] { str });
            }
        }

        /// <summary>
        /// リアルタイム用デリゲート作成
        /// </summary>
        public delegate void DisplayDelgate(string data);

        /// <summary>
        /// リアルタイム通信受信データ表示
        /// </summary>
        /// <param name="data"></param>
        private void DisplayReceiveData(string data) {
            // The two sentinel strings come from MyCallBack and timer1_Tick; any other text means
            // _new_data holds a fresh reading, and the argument itself is not shown.
            if (data.Equals("ERROR")) {
                toolStripStatusLabel_Error.Text = "通信異常";
                return;
            }

            if (data.Equals("TimeOut")) {
                toolStripStatusLabel_Error.Text = "通信異常（タイムアウト）";
                return;
            }

            // N3 keeps three decimals, so 0.0654 shows as 0.065.
            toolStripStatusLabel_Msv.Text = _new_data.Msv.ToString("N3");

            toolStripStatusLabel_Cpm.Text = _new_data.Cpm.ToString();

            toolStripStatusLabel_Temp.Text = _new_data.Templ.ToString("N1");

            // Clears any earlier error text once good data arrives.
            toolStripStatusLabel_Error.Text = "";
        }

        /// <summary>
        /// リアルタイム通信タイマ処理
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            DateTime now = DateTime.Now;
            toolStripStatusLabel_Time.Text = now.ToString("yyyy/MM/dd HH:mm:ss");

            // Counts 1, 2 and then resets, so the poll below runs on every second one-second tick.
            _time_count++;
            if (_time_count == 2) {
                _time_count = 0;
                if (_real_com_flag) {
                    if (! _com_error) {
                        // Mode is set before the write so a reply reaching MyCallBack is parsed as
                        // data.
                        _com_mode = COM_MODE_SV_DATA;

                        // Request framed by 2 and 3, the same start and end bytes that
                        // button_K40_Click uses.
                        byte[] snd = new byte[3] { 2, 0x44, 3 };
                        try {
                            _reader.Write(snd, 0, 3);

                            string str = "";
                            string dummy = "";
                            // The reply is read synchronously here; any ret other than 0 is shown
                            // as a timeout.
                            int ret = _reader.ReadResponse(out str, out dummy);
                            if (ret == 0) {
                                // Same field layout and parsing as in MyCallBack.
                                string[] pcdata = str.Split(',');
                                DataOb ob = new DataOb();
                                ob.Year = int.Parse(pcdata[0]);
                                ob.Month = int.Parse(pcdata[1]);
                                ob.Day = int.Parse(pcdata[2]);
                                ob.Hour = int.Parse(pcdata[3]);
                                ob.Min = int.Parse(pcdata[4]);
                                ob.Sec = int.Parse(pcdata[5]);
                                ob.Cpm = int.Parse(pcdata[6]);
                                ob.Msv = double.Parse(pcdata[7]);
                                ob.Templ = double.Parse(pcdata[9]) / 10;    // LSBごとに+0.1℃

                                _new_data = ob;

                                this.Invoke( dspDelegate, new object[] { str } );
                            } else {
                                // Any failure sets _com_error, which stops polling until the user
                                // toggles real-time mode.
                                _com_error = true;
                                this.Invoke(dspDelegate, new object[] { "TimeOut" });
                            }
                        } catch (Exception ex) {
                            ex.ToString();
                            _com_error = true;
                            // エラー時
                            this.Invoke(dspDelegate, new object[] { "TimeOut" });
                        }
                    }
                }
            }
        } // timer1_Tick()

        /// <summary>
        /// リアルタイム通信
        /// </summary>
        private void リアルタイム通信ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Turning on checks the menu only if the open succeeded; a failed open leaves the flag
            // false, so the next click tries again.
            if (! _real_com_flag) {
                ComPortStarter();
                if(! _com_error) {
                    リアルタイム通信ToolStripMenuItem.Checked = true;
                    _real_com_flag = true;
                } else {
                    リアルタイム通信ToolStripMenuItem.Checked = false;
                }
            } else {
                // Turning off clears _com_error so a later start begins without an error, then
                // closes the port.
                リアルタイム通信ToolStripMenuItem.Checked = false;
                _real_com_flag = false;
                _com_error = false;

                // ステータスバー赤文字消去
                toolStripStatusLabel_Error.Text = "";

                _reader.Close();
            }
        }

        /// <summary>
        /// K-40送信
        /// </summary>
        private void button_K40_Click(object sender, EventArgs e) {
            // Rows.Count below 2 means only the header row is present, so there is nothing to
            // send.
            if (fg_K40.Rows.Count < 2) {
                MessageBox.Show("食品データが選択されていません。。"
                    , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Paused so timer polling cannot write to the port during this exchange; it is
            // re-enabled at the end on every path past the check above.
            timer1.Enabled = false;

            // Sends the grid's current row.
            int row = fg_K40.Row;
            string name = (string)fg_K40[row, "食品名"];
            decimal bq = (decimal)fg_K40[row, "ベクレル値"];

            DialogResult dr = MessageBox.Show(name + " " + bq.ToString() + "Bq/Kg" + "\nを送信してもよろしいですか？"
                , this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes) {
                // Payload example: name りんご with 12.3 gives K,りんご,12.3, encoded as Shift_JIS
                // bytes.
                string send_str = "K," + name + "," + bq.ToString();
                byte[] send = Encoding.GetEncoding("Shift_JIS").GetBytes(send_str);

                // Opens the port for this send even when real-time mode is off.
                ComPortStarter();
                if (! _com_error) {
                    byte[] stx = new byte[1] { 2 };
                    byte[] etx = new byte[1] { 3 };
                    byte[] sts = new byte[1] { (byte)'S' };
                    try {
                        // First exchange: a status query framed by STX, 'S' and ETX; the device
                        // must answer IDLE followed by two NUL characters before data is sent.
                        _com_mode = COM_MODE_STS;
                        _reader.Write(stx, 0, 1);
                        _reader.Write(sts, 0, 1);
                        _reader.Write(etx, 0, 1);

                        string str, err;
                        int ret = _reader.ReadResponse(out str, out err);
                        if (ret == 0) {
                            if (str.Equals("IDLE\0\0")) {
                                // Second exchange: the payload framed by STX and ETX; only an
                                // exact OK followed by two NUL characters shows the success
                                // message, and any other reply shows nothing.
                                _com_mode = COM_MODE_K40;
                                _reader.Write(stx, 0, 1);
                                _reader.Write(send, 0, send.Length);
                                _reader.Write(etx, 0, 1);

                                ret = _reader.ReadResponse(out str, out err);
                                if (ret == 0) {
                                    if (str.Equals("OK\0\0")) {
                                        MessageBox.Show("本体に送信しました。"
                                            , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            } else {
                                MessageBox.Show("本体が計測中か計測モードの為、送信できません。\nメニュー画面にする事をお勧めします。"
                                    , this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    } catch (Exception) {
                        // Any exception from either exchange ends up here.
                        MessageBox.Show("通信エラーです。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// 食品名欄入力Enter → 検索へ
        /// </summary>
        private void textBox_Name_KeyDown(object sender, KeyEventArgs e) {
            // Enter in the name box runs the same search as the button.
            if (e.KeyCode == Keys.Return) {
                btn_Serch_Click(sender, e);
            }
        }

        /// <summary>
        /// プロパティ画面
        /// </summary>
        private void プロパティToolStripMenuItem_Click(object sender, EventArgs e) {
            // ShowDialog blocks until the settings form closes, so ComUse is re-read only after
            // that.
            FormProperty form = new FormProperty();
            form.ShowDialog();

            if (DM.ComUse) {
                button_K40.Visible = true;
                リアルタイム通信ToolStripMenuItem.Visible = true;
            } else {
                button_K40.Visible = false;
                リアルタイム通信ToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// バージョン情報
        /// </summary>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e) {
            FormVersion form = new FormVersion();
            form.ShowDialog();
        }
    }
}

/*
 * Holds the application's single shared state: the serial port settings from the K40BQ settings
 * file and an OLE DB connection string for database queries. The private constructor loads
 * COM_PORT, COM_USE and TargetDB once, and Close writes the port settings back. Each query method
 * opens a fresh connection through getConnection, closes it in a finally block and rethrows errors
 * to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace K40Geiger
{
	public class DataManager
	{
		public ConfigReaderWriter CRW;
		private bool _com_use;
		private string _com = "COM1";
		private string _connection = "";

		/// <summary>
		/// Built once by the static initializer, which runs the constructor and its settings load.
		/// </summary>
		private static readonly DataManager instance = new DataManager();

		//デフォルトコンストラクタ
		private DataManager(){
			CRW = new ConfigReaderWriter("K40BQ");
			CRW.InitConfigXml();
			// A missing COM_PORT key yields an empty string, replacing the "COM1" initializer.
			_com = CRW.GetConfig("COM_PORT");
			string bValue = CRW.GetConfig("COM_USE");
			// Only the exact string "1" turns the port on; anything else, including a missing key,
			// means off.
			if(bValue.Equals("1")){
				_com_use = true;
			}
			else
			{
				_com_use = false;
			}
			// Connection string for getConnection; a missing key leaves it empty.
			_connection = CRW.GetConfig("TargetDB");
		}

		// デストラクタ
		~DataManager(){
		}

		public static DataManager Instance{
			get{
				return instance;
			}
		}

		/// <summary>
		/// Loads the settings file again; when it can't be read, the user is told and false is
		/// returned.
		/// </summary>
		public bool Initialize(){
			if(! CRW.InitConfigXml()){
				MessageBox.Show("設定ファイル K40BQ.exe.config を読み込めません。", "K40BQ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the port settings back into the settings file.
		/// </summary>
		public void Close(){
			// Only the port settings are written; TargetDB stays as loaded.
			CRW.SetConfig("COM_PORT", _com);
			CRW.SetConfig("COM_USE", _com_use ? "1" : "0");
			CRW.SaveConfigXml();
		}

		public string ComPort{
			get{
				return _com;
			}set{
				 _com = value;
			}
		}
		public bool ComUse{
			get{
				return _com_use;
			}
			set{
				 _com_use = value;
			}
		}
		public System.Collections.ArrayList GetGroup()
		{
			System.Collections.ArrayList arList = new System.Collections.ArrayList();
			string sSql = "select * from 食品群マスタ;";
			try
			{
				System.Data.DataSet ds = new DataSet();
				select(sSql, "食品群マスタ",ds);
				System.Data.DataTable t = ds.Tables["食品群マスタ"];
				// Any failure is swallowed, so the caller gets whatever was collected, possibly an
				// empty list.
				if(t.Rows.Count > 0 ){
					for(int i=0; i<t.Rows.Count; i++){
						arList.Add(ConvertEx.ToString(t.Rows[i]["食品群"]));
					}
				}
			}
			catch (Exception e)
			{
				e.ToString();
			}
			return arList;
		}

		public object select(string sql){
			System.Data.OleDb.OleDbConnection con = null;
			System.Data.OleDb.OleDbCommand cmd = null;
			object r = null;
			try {
				//Connectionオブジェクトを生成する
				//コネクションを開く
				con = getConnection();
				cmd = new System.Data.OleDb.OleDbCommand(sql, con);
				// Returns the first column of the first row, or null when the query yields no
				// rows.
				r = cmd.ExecuteScalar();
			} catch(Exception ex){
				throw ex;
			}finally {
				if(con != null){
					con.Close();
				}
			}
			return r;
		}

		//クエリー実行時(select)
		public void select(string sql, string table_name, System.Data.DataSet ds){
			System.Data.OleDb.OleDbConnection con = null;
			System.Data.OleDb.OleDbDataAdapter da = null;
			try {
				//Connectionオブジェクトを生成する
				//コネクションを開く
				con = getConnection();
				//SQLを設定する
				da = new System.Data.OleDb.OleDbDataAdapter(sql, con);
				//データを取得する
				da.Fill(ds, table_name);
			} catch(Exception ex){
				throw ex;
			}finally {
				if(con != null){
					con.Close();
				}
			}
		}

		public int update(string[] sqls){
			int r = 0;
			//Connectionオブジェクトを生成する
			System.Data.OleDb.OleDbConnection con = null;
			System.Data.OleDb.OleDbCommand cmd = null;
			System.Data.OleDb.OleDbTransaction transaction = null;
			try {
				//コネクションを開く
				con = getConnection();
				// All statements run in one transaction: they commit together, or any failure
				// rolls back every one and rethrows.
				transaction = con.BeginTransaction();
				for(int i=0; i<sqls.Length; i++){
					cmd = new System.Data.OleDb.OleDbCommand(sqls[i], con);
					cmd.Transaction = transaction;
					r = cmd.ExecuteNonQuery();
				}
				transaction.Commit();
			}catch(Exception ex){
				if(transaction != null){
					transaction.Rollback();
				}
				throw ex;
			}finally{
				if(con != null){
					con.Close();
				}
			}
			// Only the affected-row count of the last statement is returned; an empty array
			// returns 0.
			return r;
		}

		private System.Data.OleDb.OleDbConnection getConnection(){
			System.Data.OleDb.OleDbConnection conn = null;
			try {
				conn = new System.Data.OleDb.OleDbConnection();
				//ConnectionStringを設定をする
				conn.ConnectionString = _connection;
				// Opened here, so callers receive a live connection that they must close.
				conn.Open();
			}catch(Exception ex){
				throw ex;
			}
			return conn;
		}

	}
}

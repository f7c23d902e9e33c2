/*
 * Reads framed text replies from a serial port on a background thread and hands each one to a
 * shared callback. InitialPort sets fixed line settings: 9600 baud, 8 data bits, no parity, one
 * stop bit, no handshake, CRLF lines and no timeouts. It picks COM1 when no port name is given.
 * ReadStart opens the port and starts ReadComOnThread, which calls ReadResponse in a loop until
 * ReadStop or Close sets the stop flag. ReadResponse accepts a line only when its first byte is
 * 0x02, and strips 0x02 and 0x03 characters before returning the text.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;

namespace K40Geiger
{
	/// <summary>
	/// Receives each reply read on the reader thread: the result code of ReadResponse, 1 for
	/// success or 0 otherwise, and the data.
	/// </summary>
	public delegate void CallBack(int err, int kind, string data);

	public class ComportReader : SerialPort
	{
		/// <summary>
		/// Static, so every instance shares one callback; SetCallBack must be called before
		/// ReadStart because the reader thread invokes it without a null check.
		/// </summary>
		static private CallBack						_rcvCallback = null;
		string										_com_port = "";
		/// <summary>
		/// Also static: it holds the last thread started by any instance, and Close checks it.
		/// </summary>
		static Thread								_threadRead = null;

		/// <summary>
		/// Volatile so the reader thread sees a stop request made from another thread.
		/// </summary>
		private volatile bool _shouldStop;

		public ComportReader()
		{
			InitialPort();
		}

		public ComportReader(string strCom):base()
		{
			_com_port = strCom;
			InitialPort();
		}

		private void InitialPort()
		{
			if(_com_port.Length == 0){
				PortName = "COM1";
			}else{
				PortName = _com_port;
			}
			BaudRate = 9600;
			DataBits = 8;
			StopBits = StopBits.One;
			Parity = Parity.None;
			Handshake = Handshake.None;
			NewLine  = "\r\n";
			// -1 is SerialPort's infinite timeout, so ReadLine blocks until a full CRLF-terminated
			// line arrives.
			ReadTimeout = -1;
			WriteTimeout = -1;
		}

		public void SetCallBack(CallBack cb)
		{
			_rcvCallback = cb;
		}

		/// <summary>
		/// Hides SerialPort.Open so an already open port is left as is, and clears the stop flag so
		/// a new reader loop can run.
		/// </summary>
		public new void Open(){
			if(this.IsOpen){
				return;
			}
			_shouldStop = false;
			try{
				base.Open();
			}catch(Exception ex){
				throw ex;
			}
		}

		public new void Close(){
			if(this.IsOpen){
				try{

					// Raising the flag before closing lets the reader loop exit once its pending
					// ReadResponse returns, instead of reading again.
					if(_threadRead!=null){
						if(_threadRead.IsAlive){
							_shouldStop = true;
						}
					}
					base.Close();
				}catch(Exception exp){
					exp.ToString();
				}
			}
		}

		/// <summary>
		/// Each call starts a new thread, while the port stays open across calls because Open
		/// returns early.
		/// </summary>
		public void ReadStart(){
			Open();
			_threadRead = new Thread(new ThreadStart(ReadComOnThread));
			_threadRead.Start();
		}

		/// <summary>
		/// Only sets the flag; the thread ends after the ReadLine it is blocked in returns.
		/// </summary>
		public void ReadStop(){
			_shouldStop = true;
		}

		private void ReadComOnThread()
		{
			try {
				int status;
				string recdata;
				string debugData = "";
				while ( !this._shouldStop ) {
					status = this.ReadResponse( out recdata, out debugData );
					int rcvStatus;
					// Result code 0 maps to kind 1 with the upper-cased data; any other code maps
					// to kind 0 with empty data.
					if(status == 0){
						rcvStatus = 1;
					}else{
						rcvStatus = 0;
						recdata = "";
					}
					_rcvCallback( status, rcvStatus, recdata.ToUpper() );
				}
			}

			catch(ThreadAbortException)
			{
			}

			Console.WriteLine("worker thread: terminating gracefully.");
		}
		/******************************************************************
		* 機　能：レスポンスを受信する
		* 説　明：
		* 引　数：recdata 受信データ, status 未使用
		* 戻り値：結果コード（0:正常, 1:タイムアウト, 3:データ異常, -1:エラー）
		******************************************************************/
		public int ReadResponse(out string recdata, out string status)
		{
			recdata = "";
			status = "";
			string line;
			try{
				line = ReadLine();
				// The line becomes UTF-16 little-endian bytes, two per character, so data[0] is
				// the low byte of the first character. An empty line makes data[0] throw
				// IndexOutOfRangeException, which the SystemException handler reports as -1.
				byte[] data = System.Text.Encoding.Unicode.GetBytes(line);
				if(data[0] != 2){
					return 3;
				}
				line = deleteDelimiter(data);
			}catch(System.TimeoutException){
				return 1;
			}catch(System.SystemException){
				return -1;
			}
			recdata = line;
			return 0;
		}

		private string deleteDelimiter(byte[] byteArray)
		{
			byte[] data = new byte[byteArray.GetLength(0)];
			int count = 0;
			for(int i=0; i<byteArray.GetLength(0); i+=2){
				if(byteArray[i] != 0x02 && byteArray[i] != 0x03){
					data[count++] = byteArray[i];
					data[count++] = byteArray[i+1];
				}
			}

			return System.Text.Encoding.Unicode.GetString(data, 0, count);
		}

		/// <summary>Convert a byte to a hex string.</summary>
		private string ByteToHexString(byte uc)
		{
			StringBuilder strTemp = new StringBuilder();
			// Pads to two digits: 10 gives "0A", 255 gives "FF".
			if (uc < 0x10) // 16
				strTemp.Append('0');
			strTemp.Append(Convert.ToString( uc, 16 ).ToUpper());

			return (strTemp.ToString());
		}

		/// <summary>Convert a byte array to a hex string.</summary>
		private string ByteToHexString(byte[] bary)
		{
			StringBuilder strTemp = new StringBuilder(bary.Length * 2);
			foreach (byte uc in bary)
			{
				strTemp.Append(ByteToHexString(uc));
			}
			return (strTemp.ToString());
		}

		/// <summary>Convert a byte array to a hex string.</summary>
		private string ByteToHexString(byte[] bary, int len)
		{
			StringBuilder strTemp = new StringBuilder(len * 2);
			for (int i=0; i<len; i++)
			{
				strTemp.Append(ByteToHexString(bary[i]));
			}

			return (strTemp.ToString());
		}

		/// <summary>Convert a hex string to byte array.</summary>
		private byte[] HexStringToByte(string str)
		{
			// Two characters per byte, so "0AFF" gives {0x0A, 0xFF}; a trailing odd character is
			// ignored.
			int length = str.Length / 2;
			byte[] bBuf = new Byte[length];
			int iStrPos = 0;
			for(int i=0; i<length; i++)	{
				bBuf[i] = Convert.ToByte(str.Substring(iStrPos,2), 16);
				iStrPos+=2;
			}
			return bBuf;
		}
	}
}

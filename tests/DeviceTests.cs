/*
 * Tests real-time measurement, the K-40 send and the serial reader against a simulated Geiger
 * counter. Device starts geiger_device.py, which serves a pty linked at Port and prints a line for
 * what it receives and sends. Tests count those lines to see which requests arrived. OpenMainOn
 * points DataManager.ComPort at the device only while the main window opens. Each device must
 * therefore exist before its form is opened. Results come back through the status bar texts and
 * the dialog texts that Ui.Answering collects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace K40Geiger.Tests
{
	/// <summary>The Geiger counter's stand-in on a pty linked at Port, and the lines it printed.</summary>
	sealed class Device : IDisposable
	{
		/// <summary>
		/// A random name lets successive devices never reuse a link. It is a relative path, which
		/// File.Exists checks.
		/// </summary>
		public readonly string Port = "dev" + Guid.NewGuid().ToString("N").Substring(0, 8);
		readonly Process _process;
		readonly List<string> _lines = new List<string>();

		public Device(string args)
		{
			// Unbuffered output (-u) and UTF-8 on both ends let printed lines, Japanese food names
			// included, arrive whole and at once.
			ProcessStartInfo start = new ProcessStartInfo("python3", "-u geiger_device.py " + Port + " " + args) {
				UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
			start.EnvironmentVariables["PYTHONIOENCODING"] = "utf-8";
			_process = Process.Start(start);
			// Lines arrive on another thread, so _lines is locked; a null Data marks the end of
			// output.
			_process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
			_process.BeginOutputReadLine();
			// The port can only be opened once the link exists, so this waits up to 5 seconds.
			Assert.True(Ui.WaitFor(() => File.Exists(Port), 5));
		}

		public int Count(string prefix)
		{
			lock (_lines) return _lines.Count(line => line.StartsWith(prefix));
		}

		public void Dispose()
		{
			// The process is killed, and the link it made is deleted by hand.
			_process.Kill();
			_process.WaitForExit();
			File.Delete(Port);
		}
	}

	/// <summary>Real-time measurement, K-40 send and the reader thread.</summary>
	public class DeviceTests
	{
		static MainFrm OpenMainOn(string port)
		{
			// Restored to COM1 in finally, so later tests open the main window on the default
			// port.
			DataManager.Instance.ComPort = port;
			try { return Ui.OpenMain(); }
			finally { DataManager.Instance.ComPort = "COM1"; }
		}

		static ToolStripMenuItem RealTime(MainFrm form)
		{
			return (ToolStripMenuItem)Ui.Menu(form, "リアルタイム通信ToolStripMenuItem");
		}

		/// <summary>No readings request reaches the device for longer than one polling period.</summary>
		static void AssertNoMorePolls(Device device)
		{
			// WaitFor with a condition that never holds is a plain sleep. The first 0.5 s lets a
			// request already under way arrive; the 2.5 s window must then add no "<- D" line.
			Ui.WaitFor(() => false, 0.5);
			int polls = device.Count("<- D");
			Ui.WaitFor(() => false, 2.5);
			Assert.Equal(polls, device.Count("<- D"));
		}

		[Fact]
		public void RealTimeReadingsReachTheStatusBarUntilStopped()
		{
			using (Device device = new Device("--cpm 45 --temp 21.5"))
			using (MainFrm form = OpenMainOn(device.Port))
			{
				// No dialog texts means the port opened.
				Assert.Empty(Ui.Answering(RealTime(form).PerformClick));
				Assert.True(RealTime(form).Checked);
				Assert.True(Ui.WaitFor(() => Ui.Status(form, "toolStripStatusLabel_Cpm").Text == "45", 6));
				Assert.Equal("0.300", Ui.Status(form, "toolStripStatusLabel_Msv").Text);
				Assert.Equal("21.5", Ui.Status(form, "toolStripStatusLabel_Temp").Text);

				RealTime(form).PerformClick();
				Assert.False(RealTime(form).Checked);
				AssertNoMorePolls(device);
			}
		}

		[Fact]
		public void SilentDeviceGivesTimeoutAndStopsPolling()
		{
			using (Device device = new Device("--silent"))
			using (MainFrm form = OpenMainOn(device.Port))
			{
				ToolStripItem error = Ui.Status(form, "toolStripStatusLabel_Error");
				RealTime(form).PerformClick();
				// After the timeout, polling must stop on its own.
				Assert.True(Ui.WaitFor(() => error.Text == "通信異常（タイムアウト）", 8));
				AssertNoMorePolls(device);

				// Clicking again turns real-time off and clears the error text.
				RealTime(form).PerformClick();
				Assert.False(RealTime(form).Checked);
				Assert.Equal("", error.Text);
			}
		}

		[Fact]
		public void PortThatDoesNotOpenIsTold()
		{
			using (MainFrm form = OpenMainOn("no_such_port"))
			{
				Assert.Equal("通信ポートのオープンに失敗しました。", Assert.Single(Ui.Answering(RealTime(form).PerformClick)));
				Assert.False(RealTime(form).Checked);
			}
		}

		/// <summary>
		/// Searches for the food, clicks button_K40 and answers Yes to the confirmation. It returns
		/// every dialog text shown.
		/// </summary>
		static List<string> SendK40(MainFrm form, string food)
		{
			Assert.Empty(Ui.Search(form, food, 0));
			return Ui.Answering(Ui.Find<Button>(form, "button_K40").PerformClick, DialogResult.Yes);
		}

		[Fact]
		public void K40SendsNameAndBqInShiftJis()
		{
			using (Device device = new Device(""))
			using (MainFrm form = OpenMainOn(device.Port))
			{
				// The device decodes what it receives and prints the name and the Bq value, 209.8,
				// as it read them.
				Assert.Equal(new[] { "ほうれんそう 209.8Bq/Kg\nを送信してもよろしいですか？", "本体に送信しました。" }, SendK40(form, "ほうれんそう"));
				Assert.Equal(1, device.Count("K-40: ほうれんそう 209.8 Bq/kg"));
			}
		}

		[Fact]
		public void K40ToMeasuringDeviceWarnsAndSendsNothing()
		{
			using (Device device = new Device("--measuring"))
			using (MainFrm form = OpenMainOn(device.Port))
			{
				// Two texts: the confirmation, then the measuring warning. The device sees one
				// status request (S) and no K-40 send (K).
				List<string> texts = SendK40(form, "バナナ");
				Assert.Equal(2, texts.Count);
				Assert.Contains("計測中", texts[1]);
				Assert.Equal(1, device.Count("<- S"));
				Assert.Equal(0, device.Count("<- K"));
			}
		}

		[Fact]
		public void K40WithNoDataRowsWarns()
		{
			using (MainFrm form = Ui.OpenMain())
			{
				// Without a search the grid has no data rows, so only the warning appears.
				Assert.Equal("食品データが選択されていません。。",
					Assert.Single(Ui.Answering(Ui.Find<Button>(form, "button_K40").PerformClick, DialogResult.Yes)));
			}
		}

		[Fact]
		public void ReaderThreadHandsRepliesToTheCallbackUntilStopped()
		{
			using (Device device = new Device(""))
			{
				// A 300 ms read timeout keeps the reader thread checking for ReadStop often.
				ComportReader reader = new ComportReader(device.Port);
				reader.ReadTimeout = 300;
				List<string> replies = new List<string>();
				reader.SetCallBack((err, kind, data) => { if (err == 0) lock (replies) replies.Add(kind + ":" + data); });
				reader.ReadStart();
				try
				{
					// A status request framed by STX (2) and ETX (3). The reply reaches the
					// callback as kind 1 with data IDLE followed by two NUL characters.
					reader.Write(new byte[] { 2, (byte)'S', 3 }, 0, 3);
					Assert.True(Ui.WaitFor(() => { lock (replies) return replies.Count > 0; }, 5));
					Assert.Equal("1:IDLE\0\0", replies[0]);

					reader.ReadStop();
					// The reader thread is held in a private static field. Joining it within 3
					// seconds shows that ReadStop ends it.
					Thread thread = (Thread)typeof(ComportReader).GetField("_threadRead", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
					Assert.True(thread.Join(3000));
				}
				finally
				{
					reader.Close();
				}
			}
		}
	}
}

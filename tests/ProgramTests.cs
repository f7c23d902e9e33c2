/*
 * Tests the program's start, the property and version dialogs, and exit. These tests use the real
 * settings file K40BQ.exe.config and the DataManager singleton. Any test that changes them puts
 * them back in finally. The last test runs Program.Main itself and reads the saved file
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace K40Geiger.Tests
{
	/// <summary>Start, properties, version information and exit.</summary>
	public class ProgramTests
	{
		[Fact]
		public void StartFillsGroupsShowsDeviceControlsAndTicksClock()
		{
			Assert.True(DataManager.Instance.Initialize());
			using (MainFrm form = Ui.OpenMain())
			{
				ComboBox groups = Ui.Find<ComboBox>(form, "combo_Group");
				Assert.Equal(new object[] { "指定なし", "穀類", "いも及びでん粉類", "豆類", "野菜類", "果実類" },
					groups.Items.Cast<object>().ToArray());
				Assert.True(Ui.Find<ButtonX>(form, "button_K40").Visible);
				Assert.True(Ui.Menu(form, "リアルタイム通信ToolStripMenuItem").Available);

				ToolStripItem clock = Ui.Status(form, "toolStripStatusLabel_Time");
				// Waits for the clock to move off its design-time text. Then it checks that the
				// time shown is at most 3 seconds old and that it ticks again within 2 seconds.
				Assert.True(Ui.WaitFor(() => clock.Text != "2012/07/25 22:24:56", 3));
				string first = clock.Text;
				Assert.InRange((DateTime.Now - DateTime.ParseExact(first, "yyyy/MM/dd HH:mm:ss", null)).TotalSeconds, 0, 3);
				Assert.True(Ui.WaitFor(() => clock.Text != first, 2));
			}
		}

		[Fact]
		public void InitializeTellsTheUserWhenTheSettingsFileCannotBeRead()
		{
			DataManager dm = DataManager.Instance;
			File.Move("K40BQ.exe.config", "K40BQ.exe.config.away");
			try
			{
				bool ok = true;
				// As at a first start with no settings file: the constructor runs, then Initialize.
				var texts = Ui.Answering(() => ok = ((DataManager)Activator.CreateInstance(typeof(DataManager), true)).Initialize());
				Assert.False(ok);
				Assert.Contains("K40BQ.exe.config", Assert.Single(texts));
			}
			finally
			{
				File.Move("K40BQ.exe.config.away", "K40BQ.exe.config");
			}
			// Puts the singleton back in a working state once the settings file has returned.
			Assert.True(dm.Initialize());
		}

		[Fact]
		public void PropertiesOkHidesDeviceControlsAndCancelKeepsSettings()
		{
			DataManager dm = DataManager.Instance;
			using (MainFrm form = Ui.OpenMain())
			{
				ToolStripItem menu = Ui.Menu(form, "プロパティToolStripMenuItem");
				try
				{
					// onDialog runs while the properties dialog is open; clicking OK copies its
					// values into the data manager.
					Ui.Answering(menu.PerformClick, onDialog: dialog => {
						Assert.Equal(dm.ComPort, Ui.Find<TextBox>(dialog, "textBox_ComPort").Text);
						Ui.Find<TextBox>(dialog, "textBox_ComPort").Text = "COM7";
						Ui.Find<CheckBox>(dialog, "checkBox_ComUse").Checked = false;
						Ui.Find<Button>(dialog, "button_OK").PerformClick();
					});
					Assert.Equal("COM7", dm.ComPort);
					Assert.False(dm.ComUse);
					// With ComUse off, the K-40 button and the real-time menu are hidden.
					Assert.False(Ui.Find<ButtonX>(form, "button_K40").Visible);
					Assert.False(Ui.Menu(form, "リアルタイム通信ToolStripMenuItem").Available);

					Ui.Answering(menu.PerformClick, onDialog: dialog => {
						Ui.Find<TextBox>(dialog, "textBox_ComPort").Text = "COM3";
						Ui.Find<CheckBox>(dialog, "checkBox_ComUse").Checked = true;
						Ui.Find<Button>(dialog, "button_Cancel").PerformClick();
					});
					// Cancel keeps the values from the earlier OK.
					Assert.Equal("COM7", dm.ComPort);
					Assert.False(dm.ComUse);
				}
				finally
				{
					dm.ComPort = "COM1";
					dm.ComUse = true;
				}
			}
		}

		[Fact]
		public void VersionInformationShowsNameAndVersion()
		{
			using (MainFrm form = Ui.OpenMain())
			{
				string shown = null;
				Ui.Answering(Ui.Menu(form, "バージョン情報ToolStripMenuItem").PerformClick, onDialog: dialog => {
					// LabelX derives from Label, so it is found as a Label.
					shown = Ui.Find<Label>(dialog, "labelX_Name").Text + " " + Ui.Find<Label>(dialog, "labelX_Version").Text;
					dialog.DialogResult = DialogResult.OK;
				});
				Assert.Equal("K40BQ Version 1.0.0.0", shown);
			}
		}

		[Fact]
		public void ExitWritesThePortSettingsBackForTheNextStart()
		{
			DataManager dm = DataManager.Instance;
			dm.ComPort = "COM5";
			dm.ComUse = false;
			try
			{
				// Program.Main runs the main window; the timer closes it through ファイル > 終了.
				Timer exit = new Timer { Interval = 500 };
				exit.Tick += delegate {
					exit.Stop();
					foreach (Form form in Application.OpenForms)
					{
						if (form is MainFrm) { Ui.Menu(form, "終了ToolStripMenuItem").PerformClick(); break; }
					}
				};
				exit.Start();
				typeof(MainFrm).Assembly.EntryPoint.Invoke(null, null);

				ConfigReaderWriter saved = new ConfigReaderWriter("K40BQ");
				Assert.True(saved.InitConfigXml());
				Assert.Equal("COM5", saved.GetConfig("COM_PORT"));
				// ComUse false is stored as "0".
				Assert.Equal("0", saved.GetConfig("COM_USE"));
			}
			finally
			{
				dm.ComPort = "COM1";
				dm.ComUse = true;
				dm.Close();
			}
		}
	}
}

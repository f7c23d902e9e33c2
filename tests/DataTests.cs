/*
 * Tests the food search and the data layer. SearchTests drive the main window through the Ui
 * helpers and read the results from the fg_K40 grid. Its row 0 is the header, so data rows start
 * at 1. DataLayerTests call DataManager.select and update on the shared singleton, and check
 * ConfigReaderWriter against a copy of the settings file. Tests that change the K40BQ.db file or
 * its rows put them back in finally blocks, because every test shares that data.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace K40Geiger.Tests
{
	/// <summary>Food search through the main window.</summary>
	public class SearchTests
	{
		/// <summary>
		/// Runs one search, asserts that it produced no message texts, and returns the result grid.
		/// </summary>
		static C1FlexGrid Search(MainFrm form, string name, int group)
		{
			Assert.Empty(Ui.Search(form, name, group));
			return Ui.Find<C1FlexGrid>(form, "fg_K40");
		}

		/// <summary>
		/// Joins the 食品名 of every data row with commas, starting at row 1 to skip the header. A
		/// grid with no data rows has a Count of 1 and gives "".
		/// </summary>
		static string Names(C1FlexGrid grid)
		{
			string names = "";
			for (int row = 1; row < grid.Rows.Count; row++)
			{
				names += (row > 1 ? "," : "") + grid[row, "食品名"];
			}
			return names;
		}

		[Fact]
		public void SearchByNamePartGroupBothAndEnterKey()
		{
			using (MainFrm form = Ui.OpenMain())
			{
				C1FlexGrid grid = Search(form, "", 0);
				// 14 means the header plus 13 data rows, so the last food number is 13.
				Assert.Equal(14, grid.Rows.Count);
				Assert.Equal(new object[] { 1m, "穀類", "こめ", "水稲穀粒", "精白米", 89m, 27.1m }, new object[] {
					grid[1, "食品番号"], grid[1, "食品群"], grid[1, "大分類"], grid[1, "小分類"],
					grid[1, "食品名"], grid[1, "カリウム含有量"], grid[1, "ベクレル値"] });
				Assert.Equal(13m, grid[13, "食品番号"]);

				Assert.Equal("じゃがいも,さつまいも", Names(Search(form, "いも", 0)));
				Assert.Equal("大豆,糸引き納豆,木綿豆腐", Names(Search(form, "", 3)));
				Assert.Equal("木綿豆腐", Names(Search(form, "豆腐", 3)));

				TextBox name = Ui.Find<TextBox>(form, "textBox_Name");
				name.Text = "バナナ";
				Ui.Find<ComboBox>(form, "combo_Group").SelectedIndex = 0;
				// OnKeyDown is protected, so reflection calls it to press Return in the name box.
				// The search must then run without a button click.
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(name, new object[] { new KeyEventArgs(Keys.Return) });
				Assert.Equal("バナナ", Names(grid));
				Assert.True(Ui.Find<Button>(form, "button_K40").Visible);
			}
		}

		[Fact]
		public void NoMatchHidesSendButtonAndKeepsTheGrid()
		{
			using (MainFrm form = Ui.OpenMain())
			{
				// The first search fills the grid with トマト. The second, in group 5 (果実類), matches
				// nothing, and the grid must still show the earlier result.
				Search(form, "トマト", 0);
				C1FlexGrid grid = Search(form, "トマト", 5);
				Assert.Equal("トマト", Names(grid));
				Assert.False(Ui.Find<Button>(form, "button_K40").Visible);
			}
		}

		[Fact]
		public void QuoteInNameIsDoubled()
		{
			DataManager dm = DataManager.Instance;
			// The doubled quote stores the name Mary's peach. Searching for "y's" only matches if
			// the search itself escapes the quote. Row 99 is deleted again in finally.
			dm.update(new string[] { "insert into カリウム含有量テーブル values (99, '果実類', 'もも', '生', 'Mary''s peach', 180, 54.7)" });
			try
			{
				using (MainFrm form = Ui.OpenMain())
				{
					Assert.Equal("Mary's peach", Names(Search(form, "y's", 0)));
				}
			}
			finally
			{
				dm.update(new string[] { "delete from カリウム含有量テーブル where 番号 = 99" });
			}
		}

		[Fact]
		public void DatabaseErrorIsShownInMessageBox()
		{
			// With the database moved away, the query fails on the missing table. The error text
			// must name that table.
			File.Move("K40BQ.db", "K40BQ.db.away");
			try
			{
				using (MainFrm form = Ui.OpenMain())
				{
					var texts = Ui.Search(form, "", 0);
					Assert.Contains("カリウム含有量テーブル", Assert.Single(texts));
				}
			}
			finally
			{
				// Removes any file that took the database's place before the real one is moved
				// back.
				File.Delete("K40BQ.db");
				File.Move("K40BQ.db.away", "K40BQ.db");
			}
		}
	}

	/// <summary>DataManager's queries and the settings file.</summary>
	public class DataLayerTests
	{
		/// <summary>
		/// The row number is appended as text, for example BqOf + "1".
		/// </summary>
		const string BqOf = "select ベクレル値 from カリウム含有量テーブル where 番号 = ";

		[Fact]
		public void SelectGivesFirstColumnOfFirstRowOrNull()
		{
			DataManager dm = DataManager.Instance;
			// Only the first column of the first row is returned; ordering by 番号 makes that row 1,
			// 精白米.
			Assert.Equal("精白米", dm.select("select 食品名, 番号 from カリウム含有量テーブル order by 番号"));
			Assert.Null(dm.select(BqOf + "0"));
		}

		[Fact]
		public void UpdateCommitsAllOrRollsAllBack()
		{
			DataManager dm = DataManager.Instance;
			try
			{
				// The test expects 3, the rows of the second statement (番号 2, 3 and 4), not the
				// total of 4.
				Assert.Equal(3, dm.update(new string[] {
					"update カリウム含有量テーブル set ベクレル値 = 1 where 番号 = 1",
					"update カリウム含有量テーブル set ベクレル値 = 2 where 番号 in (2, 3, 4)" }));
				Assert.Equal(1m, Convert.ToDecimal(dm.select(BqOf + "1")));
				Assert.Equal(2m, Convert.ToDecimal(dm.select(BqOf + "4")));

				// The second statement names a missing table, so the batch throws. The first
				// statement's 5 must not stay.
				Assert.ThrowsAny<Exception>(() => dm.update(new string[] {
					"update カリウム含有量テーブル set ベクレル値 = 5 where 番号 = 1",
					"update 無いテーブル set ベクレル値 = 5" }));
				Assert.Equal(1m, Convert.ToDecimal(dm.select(BqOf + "1")));
			}
			finally
			{
				// Restores the values these rows held before the test, such as 27.1 for row 1.
				dm.update(new string[] {
					"update カリウム含有量テーブル set ベクレル値 = 27.1 where 番号 = 1",
					"update カリウム含有量テーブル set ベクレル値 = 26.1 where 番号 = 2",
					"update カリウム含有量テーブル set ベクレル値 = 10.3 where 番号 = 3",
					"update カリウム含有量テーブル set ベクレル値 = 124.6 where 番号 = 4" });
			}
		}

		[Fact]
		public void ConfigGetSetAndSave()
		{
			// Works on a copy, so saving never alters K40BQ.exe.config.
			File.Copy("K40BQ.exe.config", "CrwTest.exe.config", true);
			ConfigReaderWriter crw = new ConfigReaderWriter("CrwTest");
			Assert.True(crw.InitConfigXml());
			Assert.Equal("COM1", crw.GetConfig("COM_PORT"));
			Assert.Equal("", crw.GetConfig("NO_SUCH_KEY"));

			crw.SetConfig("COM_PORT", "COM4");
			// Setting an unknown key neither fails nor adds it: after saving, it still reads "".
			crw.SetConfig("NO_SUCH_KEY", "x");
			Assert.True(crw.SaveConfigXml());

			ConfigReaderWriter saved = new ConfigReaderWriter("CrwTest");
			Assert.True(saved.InitConfigXml());
			Assert.Equal("COM4", saved.GetConfig("COM_PORT"));
			Assert.Equal("", saved.GetConfig("NO_SUCH_KEY"));
		}
	}
}

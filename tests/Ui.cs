using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace K40Geiger.Tests
{
	/// <summary>Drives the program's windows as a user would, and answers what they open.</summary>
	static class Ui
	{
		/// <summary>
		/// Runs the action; each message box that opens meanwhile is answered with reply and its
		/// text collected, and each other dialog is handed to onDialog, which closes it.
		/// </summary>
		public static List<string> Answering(Action action, DialogResult reply = DialogResult.OK, Action<Form> onDialog = null)
		{
			List<string> texts = new List<string>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate {
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (!form.Modal || !form.Visible) continue;
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						texts.Add((string)text.GetValue(form));
						form.DialogResult = reply;
					}
					else
					{
						onDialog(form);
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Dispose(); }
			return texts;
		}

		public static T Find<T>(Control root, string name) where T : class
		{
			return root.Controls.Find(name, true)[0] as T;
		}

		public static ToolStripItem Menu(Form form, string name)
		{
			foreach (ToolStripMenuItem top in Find<MenuStrip>(form, "menuStrip1").Items)
			{
				if (top.DropDownItems.ContainsKey(name)) return top.DropDownItems[name];
			}
			return null;
		}

		public static ToolStripItem Status(Form form, string name)
		{
			return Find<StatusStrip>(form, "statusStrip1").Items[name];
		}

		/// <summary>Lets the window work until the condition holds or the seconds run out.</summary>
		public static bool WaitFor(Func<bool> condition, double seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (DateTime.Now > end) return false;
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>Types the name, chooses the group and clicks 検索; returns the message boxes shown.</summary>
		public static List<string> Search(MainFrm form, string name, int group)
		{
			Find<TextBox>(form, "textBox_Name").Text = name;
			Find<ComboBox>(form, "combo_Group").SelectedIndex = group;
			return Answering(Find<Button>(form, "btn_Serch").PerformClick);
		}

		public static MainFrm OpenMain()
		{
			MainFrm form = new MainFrm();
			form.Show();
			Application.DoEvents();
			return form;
		}
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Infragistics.Win.UltraWinToolbars;

namespace Hojin27.Tests
{
	/// <summary>
	/// Drives the program's windows as a user does (needs DISPLAY): the main window, its tools, and
	/// the modal windows that a tool opens, answered in order by the test's handlers.
	/// </summary>
	internal static class Gui
	{
		private static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> handlers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		private static readonly HashSet<Form> handled = new HashSet<Form>();
		private static Exception failure;

		/// <summary>When a modal window of that type shows, act on it (e.g. fill it and press OK).</summary>
		public static void OnShown<T>(Action<T> act_) where T : Form
		{
			handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => act_((T)f)));
		}

		/// <summary>When the next message shows, press the button with that ID (e.g. "M1No", "HOJIN017Yes").</summary>
		public static void Answer(string buttonId_)
		{
			handlers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(
				f => f.GetType() == typeof(Form) && Find<Button>(f, buttonId_) != null,
				f => Find<Button>(f, buttonId_).PerformClick()));
		}

		/// <summary>Runs the action; modal windows it opens are answered by the handlers given before.
		/// Fails when a handler throws or is left unused, and closes a modal window that no handler takes.</summary>
		public static void Run(Action action_)
		{
			failure = null;
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) => Answer();
			timer.Start();
			int left;
			try
			{
				action_();
				Pump(300);
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
				left = handlers.Count;
				handlers.Clear();
			}
			if (failure != null)
			{
				throw new InvalidOperationException("A window's handler failed", failure);
			}
			if (left > 0)
			{
				throw new InvalidOperationException(left + " expected window(s) did not show");
			}
		}

		private static void Answer()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Visible || !form.Modal || handled.Contains(form))
				{
					continue;
				}
				handled.Add(form);
				int index = handlers.FindIndex(h => h.Key(form));
				if (index < 0)
				{
					failure = failure ?? new InvalidOperationException("Unexpected window: " + form.GetType().Name + " " + form.Text + " "
						+ string.Join(" ", Controls(form).Select(c => c.Text)));
					form.Close();
					return;
				}
				Action<Form> act = handlers[index].Value;
				handlers.RemoveAt(index);
				form.BeginInvoke((MethodInvoker)(() =>
				{
					try
					{
						act(form);
					}
					catch (Exception ex)
					{
						failure = failure ?? ex;
						form.Close();
					}
				}));
				return;
			}
		}

		/// <summary>Lets the windows process their messages for a while.</summary>
		public static void Pump(int milliseconds_)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds_);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		/// <summary>The main window, shown, with its data folder in a new temporary folder.</summary>
		public static FormMain StartMain()
		{
			ConfigManager.GetInstance().Setting.SelectDirectory = Path.Combine(Path.GetTempPath(), "hojin27-test-" + Guid.NewGuid().ToString("N"));
			ConfigManager.GetInstance().Setting.RecentFiles.Clear();
			FormMain main = new FormMain();
			main.Show();
			Pump(300);
			return main;
		}

		/// <summary>A return made in the main window (or the open one, renamed) with that name and income (別表四),
		/// saved in the data folder and left open.</summary>
		public static string SaveReturn(FormMain main_, string name_, string income_)
		{
			if (!main_.DataManager.IsDataAlive)
			{
				Run(() => main_.NewData());
			}
			main_.DataManager[LambdaMainProperty.NameField].SC = name_;
			main_.DataManager["H04000_T_13_1_1"].SC = income_;
			string path = Path.Combine(ConfigManager.GetInstance().Setting.SelectDirectory, name_ + UserControlDataList.EXTENSION);
			Assert(main_.SaveData(path), "the return was not saved");
			return path;
		}

		/// <summary>Clicks a tool of the main window's menus or toolbars.</summary>
		public static void Click(FormMain main_, string toolKey_)
		{
			ToolStripItem item = Controls(main_).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Name == toolKey_);
			Assert(item.Enabled, "tool " + toolKey_ + " is disabled");
			item.PerformClick();
			Pump(200);
		}

		/// <summary>A protected member of the main window (its toolbars, tree, data…).</summary>
		public static T Field<T>(object owner_, string name_)
		{
			for (Type type = owner_.GetType(); type != null; type = type.BaseType)
			{
				System.Reflection.FieldInfo field = type.GetField(name_, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(owner_);
				}
			}
			throw new MissingFieldException(owner_.GetType().Name, name_);
		}

		/// <summary>The control of that type and name among a window's controls (null if none).</summary>
		public static T Find<T>(Control parent_, string name_) where T : Control
		{
			return Controls(parent_).OfType<T>().FirstOrDefault(c => c.Name == name_);
		}

		/// <summary>All controls of a window, at every depth.</summary>
		public static IEnumerable<Control> Controls(Control parent_)
		{
			foreach (Control control in parent_.Controls)
			{
				yield return control;
				foreach (Control child in Controls(control))
				{
					yield return child;
				}
			}
		}

		private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items_)
		{
			foreach (ToolStripItem item in items_)
			{
				yield return item;
				ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
				if (dropDown != null)
				{
					foreach (ToolStripItem child in Items(dropDown.DropDownItems))
					{
						yield return child;
					}
				}
			}
		}

		private static void Assert(bool condition_, string message_)
		{
			if (!condition_)
			{
				throw new InvalidOperationException(message_);
			}
		}
	}
}

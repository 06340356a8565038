using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ra.ce.fin.finMaster;
using Xunit;

// The tests share the program's one UI thread and database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program as its start does (Program.Main on an STA thread, the main window as the
/// message loop) and lets the tests act on that thread. Message boxes are answered from here.
/// </summary>
public static class Ui
{
	static frmMain main;
	static readonly object startLock = new object();
	static readonly List<Exception> errors = new List<Exception>();
	static readonly Queue<string> answers = new Queue<string>();
	public static readonly List<string> Messages = new List<string>();

	static void Start()
	{
		if (main != null) return;
		Db.Start();
		var shown = new ManualResetEvent(false);
		var thread = new Thread(() =>
		{
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				if (main == null) main = Application.OpenForms.OfType<frmMain>().FirstOrDefault(f => f.Visible);
				if (main != null) shown.Set();
				AnswerMessageBoxes();
			};
			timer.Start();
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += (s, e) => { lock (errors) errors.Add(e.Exception); };
			Program.Main();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.IsBackground = true;
		thread.Start();
		// When the tests end, the program's message loop ends with its open forms and dialogs, so
		// that its thread has returned before the test host unloads or exits.
		EventHandler end = delegate
		{
			try { main.BeginInvoke((MethodInvoker)Application.ExitThread); } catch { }
			thread.Join(10000);
		};
		AppDomain.CurrentDomain.DomainUnload += end;
		AppDomain.CurrentDomain.ProcessExit += end;
		if (!shown.WaitOne(60000)) throw new Exception("the main window did not open");
	}

	public static frmMain Main { get { lock (startLock) Start(); return main; } }

	/// <summary>Runs the action on the program's UI thread.</summary>
	public static void Run(Action action)
	{
		Exception error = null;
		Main.Invoke((MethodInvoker)delegate { try { action(); } catch (Exception ex) { error = ex; } });
		lock (errors) if (error == null && errors.Count > 0) { error = errors[0]; errors.Clear(); }
		if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
	}

	/// <summary>
	/// Does what opens a modal dialog of type T on the UI thread, answers the dialog there, and
	/// returns once the action that opened it has returned, so that what it fills can be checked.
	/// </summary>
	public static void Dialog<T>(Action open, Action<T> answer) where T : Form
	{
		var returned = new ManualResetEvent(false);
		Main.BeginInvoke((MethodInvoker)delegate { try { open(); } finally { returned.Set(); } });
		T dialog = WaitFor<T>();
		Run(() => answer(dialog));
		if (!returned.WaitOne(30000)) throw new Exception("the action that opened " + typeof(T).Name + " did not return");
		Run(() => { });
	}

	/// <summary>Waits until a form of type T is open and visible, and returns it.</summary>
	public static T WaitFor<T>() where T : Form
	{
		for (int i = 0; i < 200; i++)
		{
			T found = null;
			Run(() => found = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible));
			if (found != null) return found;
			Thread.Sleep(50);
		}
		throw new Exception(typeof(T).Name + " did not open");
	}

	/// <summary>The control of the form with this name.</summary>
	public static T Find<T>(Control form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	/// <summary>Clicks the named button of the form.</summary>
	public static void Click(Control form, string name)
	{
		Find<Button>(form, name).PerformClick();
	}

	/// <summary>
	/// Presses the left mouse button on the row of the grid, as a user does, through the
	/// grid's MouseDown.
	/// </summary>
	public static void ClickRow(Infragistics.Win.UltraWinGrid.UltraGrid grid, Infragistics.Win.UltraWinGrid.UltraGridRow row, int clicks = 1)
	{
		for (int y = 0; y < grid.Height; y += 3)
			for (int x = 5; x < grid.Width; x += 40)
			{
				var at = grid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(x, y));
				if (at != null && at.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow)) == row)
				{
					grid.ActiveRow = row;
					typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, x, y, 0) });
					return;
				}
			}
		throw new Exception("the row is not shown");
	}

	/// <summary>
	/// Clicks the check box cell of the row in the grid control's column, as a user does: the
	/// box toggles and the grid's cell-click follows.
	/// </summary>
	public static void ClickCheckCell(DevExpress.XtraGrid.GridControl grid, int row, string column)
	{
		DataGridView view = Descendants(grid).OfType<DataGridView>().First();
		DataGridViewCell cell = view.Rows[row].Cells[column];
		view.CurrentCell = cell;
		cell.Value = !(cell.Value is bool && (bool)cell.Value);
		typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(view, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, row) });
	}

	/// <summary>The text of the last message box shown.</summary>
	public static string LastMessage { get { return Messages.Count == 0 ? "" : Messages[Messages.Count - 1]; } }

	/// <summary>The next message boxes are answered with these button texts, in order; the rest with OK/Yes.</summary>
	public static void Answer(params string[] buttons)
	{
		lock (answers) foreach (string b in buttons) answers.Enqueue(b);
	}

	static void AnswerMessageBoxes()
	{
		foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
		{
			if (!f.GetType().Name.Contains("MessageBox") || !f.Visible) continue;
			var buttons = Descendants(f).OfType<Button>().ToList();
			string want;
			lock (answers) want = answers.Count > 0 ? answers.Dequeue() : null;
			var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			Messages.Add(f.Text + ": " + (text == null ? "" : text.GetValue(f)));
			Button b = buttons.FirstOrDefault(x => want != null && x.Text.Replace("&", "") == want)
				?? buttons.FirstOrDefault(x => x.Text.Replace("&", "") == "OK" || x.Text.Replace("&", "") == "Yes")
				?? buttons.First();
			b.PerformClick();
		}
	}

	public static IEnumerable<Control> Descendants(Control c)
	{
		foreach (Control child in c.Controls)
		{
			yield return child;
			foreach (Control d in Descendants(child)) yield return d;
		}
	}

	/// <summary>Clicks the menu item of the main window with this path, e.g. "File", "Exit".</summary>
	public static void Menu(params string[] path)
	{
		ToolStripItemCollection items = main.MainMenuStrip.Items;
		ToolStripMenuItem item = null;
		foreach (string p in path)
		{
			item = items.OfType<ToolStripMenuItem>().First(i => (i.Text ?? "").Replace("&", "") == p);
			items = item.DropDownItems;
		}
		item.PerformClick();
	}

	/// <summary>The open form of type T.</summary>
	public static T Open<T>() where T : Form
	{
		return Application.OpenForms.OfType<T>().Last();
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ra.ce.fin.finMaster;
using Xunit;

/// <summary>
/// Runs the program as its start does (Program.Main on an STA thread, the main window as the
/// message loop) and lets the tests act on that thread. Message boxes are answered from here.
/// </summary>
public static class Ui
{
	static frmMain main;
	static readonly object startLock = new object();
	static readonly Queue<string> answers = new Queue<string>();
	public static readonly List<string> Messages = new List<string>();

	static void Start()
	{
		if (main != null) return;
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
			Program.Main();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.IsBackground = true;
		thread.Start();
		if (!shown.WaitOne(60000)) throw new Exception("the main window did not open");
	}

	public static frmMain Main { get { lock (startLock) Start(); return main; } }

	/// <summary>Runs the action on the program's UI thread.</summary>
	public static void Run(Action action)
	{
		Exception error = null;
		Main.Invoke((MethodInvoker)delegate { try { action(); } catch (Exception ex) { error = ex; } });
		if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
	}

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
			Messages.Add(string.Join(" ", Descendants(f).Where(c => !(c is Button)).Select(c => c.Text)) + " " + f.Text);
			Button b = buttons.FirstOrDefault(x => want != null && x.Text.Replace("&", "") == want)
				?? buttons.FirstOrDefault(x => x.Text.Replace("&", "") == "OK" || x.Text.Replace("&", "") == "Yes")
				?? buttons.First();
			b.PerformClick();
		}
	}

	static IEnumerable<Control> Descendants(Control c)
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
			item = items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == p);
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

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HostExample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeVel.Drivers.Tests
{
	/// <summary>
	/// Runs the host example's steps for a test: a settings file of its own and a shown window.
	/// </summary>
	public class TestHost : IDisposable
	{
		public Host Host;
		public HostWindow Window;
		public string File;

		public TestHost(string strDriver, params string[] settings)
		{
			File = Path.GetTempFileName();
			System.IO.File.WriteAllLines(File, settings);
			Host = new Host(strDriver, File);
		}

		public HostWindow Open(string strGroup)
		{
			Window = Host.OpenPage(strGroup);
			Window.Show();
			Application.DoEvents();
			return Window;
		}

		public T Get<T>(string strName) where T : Control
		{
			return (T)Window.Page.Controls.Find(strName, true)[0];
		}

		/// <summary>The settings file as the host wrote it.</summary>
		public Dictionary<string, string> Saved()
		{
			Dictionary<string, string> saved = new Dictionary<string, string>();
			foreach (string strLine in System.IO.File.ReadAllLines(File))
			{
				int pos = strLine.IndexOf('=');
				if (pos > 0)
				{
					saved[strLine.Substring(0, pos)] = strLine.Substring(pos + 1);
				}
			}
			return saved;
		}

		public void Dispose()
		{
			if (Window != null && !Window.IsDisposed)
			{
				// A failed test may leave a refused entry in the focused box: answer its message
				Modal.Answer(delegate { Window.Dispose(); }, DialogResult.OK);
			}
			System.IO.File.Delete(File);
		}
	}

	/// <summary>
	/// Answers the modal message boxes and dialogs that an action opens.
	/// </summary>
	public static class Modal
	{
		/// <summary>
		/// Runs the action; each modal form it opens is handed to answer (which closes it). Gives
		/// the text of every message box that was answered.
		/// </summary>
		public static List<string> Answer(Action action, Action<Form> answer)
		{
			List<string> texts = new List<string>();
			List<Form> before = new List<Form>();
			foreach (Form f in Application.OpenForms)
			{
				before.Add(f);
			}
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (!before.Contains(f) && f.Modal && f.Visible)
					{
						texts.Add(MessageText(f));
						before.Add(f);
						answer(f);
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			return texts;
		}

		/// <summary>Answers every message box with a button (OK, Yes, No ...).</summary>
		public static List<string> Answer(Action action, DialogResult result)
		{
			return Answer(action, delegate(Form f) { f.DialogResult = result; f.Close(); });
		}

		public static string MessageText(Form f)
		{
			FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return field == null ? f.Text : (string)field.GetValue(f);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace bSCRIBE.Tests
{
	/// <summary>
	/// Runs the program's main form on a thread of its own, as the program's start does, with its
	/// settings files in a fresh folder; the body runs once the form is shown, then the form closes.
	/// </summary>
	internal static class FormHarness
	{
		static readonly BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "bscribe-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>Points the settings files at folder, as -C does for the main one.</summary>
		public static void UseSettingsFolder(string folder)
		{
			SetStatic("MainSettingsPath", Path.Combine(folder, "settings.bag"));
			SetStatic("TemplateSettingsPath", Path.Combine(folder, "template.bag"));
			SetStatic("SettingsFolder", folder);
		}

		/// <summary>
		/// Starts the main form as the program's Main does, on a thread of its own, runs body once the
		/// form's own Shown handler is through, then closes the form as a person would.
		/// </summary>
		public static void Run(string folder, Action<bSCRIBE> body)
		{
			UseSettingsFolder(folder);
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				// An unhandled exception in a handler fails the test instead of opening Mono's dialog.
				Application.ThreadException += (s, e) => { failure = failure ?? e.Exception; };
				try
				{
					bSCRIBE form = new bSCRIBE();
					form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
					{
						try
						{
							// The test runner's own arguments reach the form as files: start from an empty list.
							Control<ListView>(form, "FileListView").Items.Clear();
							body(form);
						}
						catch (Exception ex) { failure = failure ?? ex; }
						finally { form.Close(); }
					}));
					Application.Run(form);
				}
				catch (Exception ex) { failure = failure ?? ex; }
			});
			StartFormThread(thread);
			Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the form did not close");
			if (failure != null) throw new Exception("form test failed", failure);
		}

		/// <summary>Starts a form thread; a form that never closes must not keep the test runner alive.</summary>
		static void StartFormThread(Thread thread)
		{
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>Runs the program's own Main until its window is up, then closes the window.</summary>
		public static void RunMain(string folder)
		{
			UseSettingsFolder(folder);
			MethodInfo main = typeof(bSCRIBE).Assembly.GetType("Program").GetMethod("Main", Any);
			Thread thread = new Thread(() => main.Invoke(null, null));
			StartFormThread(thread);
			Form form = null;
			for (int wait = 0; wait < 300 && form == null; wait++)
			{
				Thread.Sleep(100);
				form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open is bSCRIBE && open.Visible);
			}
			Assert.NotNull(form);
			// The form's Shown handler lets other messages run; a close that arrives then is lost.
			Thread.Sleep(3000);
			form.BeginInvoke((Action)form.Close);
			Assert.True(thread.Join(TimeSpan.FromMinutes(1)), "the form did not close");
		}

		/// <summary>Answers the next modal dialog the form opens with result.</summary>
		public static void Answer(DialogResult result, Action<Form> inspect = null)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open.Modal)
					{
						timer.Stop();
						timer.Dispose();
						try { if (inspect != null) inspect(open); }
						finally { open.DialogResult = result; }
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the next file dialog with path as a person would: typed into Mono's name box and
		/// confirmed with its own button (a file dialog closed any other way reports Cancel).
		/// </summary>
		public static void AnswerFile(FileDialog files, string path)
		{
			Answer(DialogResult.OK, dialog =>
			{
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(files)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(files)).PerformClick();
			});
		}

		public static T Control<T>(object form, string name) { return (T)Field(form, name); }

		public static object Field(object target, string name)
		{
			return target.GetType().GetField(name, Any).GetValue(target);
		}

		public static void SetField(object target, string name, object value)
		{
			target.GetType().GetField(name, Any).SetValue(target, value);
		}

		public static void SetStatic(string name, object value)
		{
			typeof(bSCRIBE).GetField(name, Any).SetValue(null, value);
		}

		public static object Call(object target, string name, params object[] args)
		{
			try
			{
				foreach (MethodInfo method in target.GetType().GetMethods(Any))
				{
					if (method.Name == name && method.GetParameters().Length == args.Length) return method.Invoke(method.IsStatic ? null : target, args);
				}
				throw new MissingMethodException(name);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>Raises a handler the way its control does: with the control as sender.</summary>
		public static void Click(object form, string handler, string sender = null)
		{
			Call(form, handler, sender == null ? form : Field(form, sender), EventArgs.Empty);
		}
	}
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxZalroFenViewer;
using Xunit;

// The scene control's stand-in runs on Windows Forms timers of the test's own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalroFen.Tests
{
    /// <summary>
    /// What the tests share: a message pump, a control in a shown form, the samples, private members.
    /// </summary>
    static class TestUtil
    {
        public static readonly string Samples = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "samples");

        /// <summary>Pumps messages until the condition holds; false when the time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>An AxSceneViewerControl docked in a shown form, as the viewer hosts it.</summary>
        public static AxSceneViewerControl ShowControl(out Form form)
        {
            form = new Form();
            form.Size = new System.Drawing.Size(640, 480);
            AxSceneViewerControl control = new AxSceneViewerControl();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        /// <summary>
        /// The main window made as Program.Main makes it, with the scene file as its initial scene,
        /// shown and done loading.
        /// </summary>
        public static ViewerWindow ShowViewer(string file)
        {
            ViewerWindow window = new ViewerWindow();
            window.InitialSceneFile = file;
            AppSettings.Load();
            AppSettings.InitFolders();
            window.Show();
            Assert.True(PumpUntil(() => Get(window, "_sceneFile") != null && !(bool)Get(window, "_loading")));
            return window;
        }

        /// <summary>A fresh folder holding a copy of the samples.</summary>
        public static string CopySamples()
        {
            string dir = Path.Combine(Path.GetTempPath(), "zalrofen-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Samples))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            return dir;
        }

        public static object Get(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Runs the action while closing, from a timer, every modal message box it opens; returns their texts.</summary>
        public static string CloseMessageBoxesDuring(Action action)
        {
            string texts = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open.Modal && open.GetType().Name.Contains("MessageBox"))
                    {
                        texts += open.Text + ": " + MessageBoxText(open) + "\n";
                        open.DialogResult = DialogResult.OK;
                        open.Close();
                        break;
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

        private static string MessageBoxText(Form box)
        {
            System.Reflection.FieldInfo field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field != null ? (string)field.GetValue(box) : "";
        }
    }
}

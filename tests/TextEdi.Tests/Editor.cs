using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TextEdi.Tests
{
    /// <summary>
    /// Starts the form as Main does and reaches its private controls, fields and handlers.
    /// The settings file goes to a folder of the test run's own (XDG_DATA_HOME).
    /// </summary>
    static class Editor
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "TextEdi.Tests." + Guid.NewGuid().ToString("N"));
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly string DataFolder = Path.Combine(Folder, "share");

        static Editor()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
        }

        public static string SettingsFile => Path.Combine(DataFolder, "TextEdi_DE.ini");

        /// <summary>A first start: no settings file, the window shown; a new user's has no data folder at all.</summary>
        public static TextEdi_DE Start(bool keepSettings = false, bool newUser = false)
        {
            if (!keepSettings)
            {
                Directory.CreateDirectory(DataFolder);
                File.Delete(SettingsFile);
            }
            if (newUser)
            {
                Directory.Delete(DataFolder, true);
            }
            // The shared state as a new process has it.
            TextEdi_DE.Search_replace = false;
            Module1.DoDeactivate = true;
            Module1.TBTextAlign = TextOrientation.TAalignLeftSelected;
            Module1.TBFontStyles = FontStyles.Regular;
            Module1.TBFontSize = FontSizes.FontSize8;
            var form = new TextEdi_DE();
            form.Show();
            return form;
        }

        public static string TempFile(string name, string text = null, System.Text.Encoding encoding = null)
        {
            string path = Path.Combine(Folder, name);
            if (text != null)
            {
                File.WriteAllText(path, text, encoding ?? System.Text.Encoding.UTF8);
            }
            return path;
        }

        public static T Get<T>(this TextEdi_DE form, string field) => (T)typeof(TextEdi_DE).GetField(field, All).GetValue(form);

        public static void Set(this TextEdi_DE form, string field, object value) => typeof(TextEdi_DE).GetField(field, All).SetValue(form, value);

        public static object Call(this TextEdi_DE form, string method, params object[] args)
        {
            try
            {
                return typeof(TextEdi_DE).GetMethod(method, All).Invoke(form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs an event handler the way its control does.</summary>
        public static void Handle(this TextEdi_DE form, string handler, EventArgs e = null) => form.Call(handler, form, e ?? EventArgs.Empty);

        /// <summary>Clicks a menu item or tool bar button by its field name.</summary>
        public static void Press(this TextEdi_DE form, string item) => form.Get<ToolStripItem>(item).PerformClick();

        public static TextBox Box(this TextEdi_DE form) => form.Get<TextBox>("textBox1");

        /// <summary>New document holding the given text, as a user types it.</summary>
        public static TextBox NewDocument(this TextEdi_DE form, string text)
        {
            form.Press("newASCIIToolStripMenuItem");
            form.Box().Text = text;
            form.Box().Select(0, 0);
            return form.Box();
        }

        static Timer answering;

        /// <summary>
        /// Answers the modal boxes that the next action opens, in the given order: each by its caption,
        /// or the first one open where the caption is null. Returns the captions answered so far.
        /// </summary>
        public static List<string> Answer(params (string Caption, DialogResult Result)[] boxes)
        {
            var answeredCaptions = new List<string>();
            var queue = new Queue<(string Caption, DialogResult Result)>(boxes);
            var answered = new HashSet<Form>();
            answering?.Dispose();
            answering = new Timer { Interval = 50 };
            answering.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    string caption = open.Text.Trim();
                    if (queue.Count > 0 && open.Modal && open.Visible && (queue.Peek().Caption ?? caption) == caption && answered.Add(open))
                    {
                        answeredCaptions.Add(caption);
                        open.DialogResult = queue.Dequeue().Result;
                        return;
                    }
                }
            };
            answering.Start();
            return answeredCaptions;
        }
    }
}

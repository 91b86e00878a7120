using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace facet.Tests
{
    /// <summary>
    /// Answers the modal windows a handler opens, one step per window in the order they open. A
    /// Windows Forms timer ticks inside the modal loops; each step looks at the newest open form
    /// and, when it is its window, posts its answer to that window's message loop.
    /// </summary>
    public sealed class Modal : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<Func<Form, Action>> steps;
        readonly HashSet<Form> answered = new HashSet<Form>();
        DateTime lastAnswer = DateTime.Now;

        /// <summary>"caption: text" of each message box answered.</summary>
        public readonly List<string> Messages = new List<string>();

        static Modal()
        {
            // Mono's file dialog opens on the desktop folder when the one asked for is missing, and
            // says so in a message box when the desktop is missing too (as in the tests' home).
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        public Modal(params Func<Form, Action>[] steps)
        {
            this.steps = new Queue<Func<Form, Action>>(steps);
            timer.Tick += Tick;
            timer.Start();
        }

        public bool Done => steps.Count == 0;

        void Tick(object sender, EventArgs e)
        {
            Form[] open = Application.OpenForms.Cast<Form>().Reverse().ToArray();
            Form top = open.FirstOrDefault(f => !answered.Contains(f) && steps.Count > 0 && steps.Peek()(f) != null);
            Action answer = top == null ? null : steps.Peek()(top);
            top = top ?? open.FirstOrDefault(f => f.Modal);
            if (answer == null)
            {
                // A window no step answers would block the test for good: it is cancelled and
                // noted after a while.
                if (top != null && top.Modal && DateTime.Now > lastAnswer.AddSeconds(20))
                {
                    Messages.Add("unanswered " + top.GetType().Name + ": " + top.Text);
                    top.DialogResult = DialogResult.Cancel;
                }
                return;
            }
            lastAnswer = DateTime.Now;
            steps.Dequeue();
            answered.Add(top);
            if (top.GetType().Name == "MessageBoxForm")
            {
                Messages.Add(top.Text + ": " + Field<string>(top, "msgbox_text"));
            }
            top.BeginInvoke(answer);
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>A message box, answered with OK.</summary>
        public static Action Message(Form form)
        {
            return form.GetType().Name == "MessageBoxForm" ? () => form.DialogResult = DialogResult.OK : (Action)null;
        }

        /// <summary>The folder dialog, answered with the folder.</summary>
        public static Func<Form, Action> Folder(string path)
        {
            return form => Owner(form) is FolderBrowserDialog dialog ? () =>
            {
                dialog.SelectedPath = path;
                form.DialogResult = DialogResult.OK;
            } : (Action)null;
        }

        /// <summary>The file dialog, answered with the file as a user types it.</summary>
        public static Func<Form, Action> File(string path)
        {
            return form => Owner(form) is FileDialog dialog ? () => Pick(form, dialog, path) : (Action)null;
        }

        /// <summary>
        /// Mono's file dialog makes thumbnails on a thread that, holding its lock, waits for this
        /// thread: the file is chosen while holding that lock, else tried again from the message loop.
        /// </summary>
        static void Pick(Form form, FileDialog dialog, string path)
        {
            object creator = Field<object>(Field<object>(dialog, "mwfFileView"), "thumbCreator");
            object busy = creator == null ? new object() : Field<object>(creator, "lockobject");
            if (!System.Threading.Monitor.TryEnter(busy))
            {
                form.BeginInvoke((Action)(() => Pick(form, dialog, path)));
                return;
            }
            try
            {
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            }
            finally
            {
                System.Threading.Monitor.Exit(busy);
            }
        }

        /// <summary>A window of type T, answered by the action.</summary>
        public static Func<Form, Action> Of<T>(Action<T> act) where T : Form
        {
            return form => form is T window ? () => act(window) : (Action)null;
        }

        static object Owner(Form form)
        {
            FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            return owner == null ? null : owner.GetValue(form);
        }

        /// <summary>A private field of the object or of one of its base types.</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MyMemo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyMemo.Tests
{
    /// <summary>
    /// Joins the program's classes as Program.Main does, on a copy of the shipped settings file in a
    /// folder of its own, and answers modal dialogs from a timer as a user would.
    /// </summary>
    internal static class App
    {
        public static string Dir;
        public static readonly List<string> Seen = new List<string>();

        public static FrmMyMemo Start(string dataFile = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "mymemo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MyMemo.xml"));
            if (dataFile != null) xml = xml.Replace("<MyFile>", "<MyFile><DataFilePath>" + dataFile + "</DataFilePath>");
            File.WriteAllText(Path.Combine(Dir, "MyMemo.xml"), xml);
            Environment.CurrentDirectory = Dir;
            Seen.Clear();
            answers.Clear();
            Answer();
            var main = new CommonApp();
            main.InitApp();
            var frm = new FrmMyMemo();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        public static string Config => File.ReadAllText(Path.Combine(Dir, "MyMemo.xml"));

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                object result = m.Invoke(target, args);
                Application.DoEvents();
                return result;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string handler) => Call(form, handler, form, EventArgs.Empty);

        /// <summary>
        /// A key pressed in the focused control: its ProcessCmdKey, which hands the key on to the form.
        /// </summary>
        public static void Key(ContainerControl form, Control focus, Keys keys)
        {
            if (form.ActiveControl != focus) form.ActiveControl = focus;
            Call(focus, "ProcessCmdKey", Message.Create(focus.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys);
        }

        public static T Get<T>(object target, string field)
        {
            for (Type t = target.GetType(); ; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(target);
            }
        }

        /// <summary>
        /// Fills the input area and adds it through the Add menu item, answering FrmCommit with 追加.
        /// </summary>
        public static void Add(FrmMyMemo frm, string group, string title, string body, string priority = "")
        {
            Get<ComboBox>(frm, "CmbPriority").Text = priority;
            Get<ComboBox>(frm, "cmbGroup").Text = group;
            Get<TextBox>(frm, "txbTitle").Text = title;
            Get<RichTextBox>(frm, "txbContent").Text = body;
            Answer(Yes);
            Click(frm, "ToolStripMenuItemAdd_Click");
        }

        /// <summary>
        /// Writes a memo file in Shift_JIS into the test's folder and opens it as File > Open does.
        /// </summary>
        public static string Open(FrmMyMemo frm, string name, string csv)
        {
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, csv, System.Text.Encoding.GetEncoding("Shift_JIS"));
            Call(frm, "UpdateDataInFile", path);
            return path;
        }

        public static System.Data.DataTable Table(FrmMyMemo frm) => Get<System.Data.DataTable>(frm, "myDatatable");

        /// <summary>
        /// Answers Mono's file dialog: picks the file type (0-based) and types the file name.
        /// </summary>
        public static Action<Form> FileName(string path, int type = 0) => f =>
        {
            object dlg = Get<object>(f, "owner");
            if (type > 0) Get<ComboBox>(dlg, "fileTypeComboBox").SelectedIndex = type;
            Get<ComboBox>(dlg, "fileNameComboBox").Text = path;
            Get<Button>(dlg, "openSaveButton").PerformClick();
        };

        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> answered = new HashSet<Form>();
        static Timer timer;
        static int waited;

        /// <summary>
        /// Answers the next modal forms in turn; each is noted in Seen by its caption and message. A
        /// modal form that no answer waits for is cancelled after a second and noted as unexpected.
        /// </summary>
        public static void Answer(params Action<Form>[] next)
        {
            foreach (Action<Form> a in next) answers.Enqueue(a);
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || answered.Contains(f)) continue;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string seen = f.Text + ":" + text?.GetValue(f);
                    if (answers.Count == 0 && ++waited < 20) return;
                    waited = 0;
                    answered.Add(f);
                    Seen.Add(answers.Count == 0 ? "unexpected " + seen : seen);
                    try
                    {
                        (answers.Count == 0 ? Cancel : answers.Dequeue())(f);
                    }
                    catch (Exception ex)
                    {
                        Seen.Add("answer failed: " + ex.Message);
                        Cancel(f);
                    }
                    return;
                }
            };
            timer.Start();
        }

        public static void Close(Form frm)
        {
            answers.Clear();
            frm.Close();
            frm.Dispose();
            Application.DoEvents();
        }
    }
}

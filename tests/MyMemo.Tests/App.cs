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

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> OK = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        /// <summary>
        /// Answers the next modal forms in turn; each is noted in Seen by its caption and message.
        /// </summary>
        public static void Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var done = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal || !f.Visible || done.Contains(f)) continue;
                    done.Add(f);
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(f.Text + ":" + text?.GetValue(f));
                    queue.Dequeue()(f);
                    if (queue.Count == 0) timer.Stop();
                    return;
                }
            };
            timer.Start();
        }

        public static void Close(Form frm)
        {
            frm.Close();
            frm.Dispose();
            Application.DoEvents();
        }
    }
}

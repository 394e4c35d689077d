using System;
using System.Windows;
using System.Windows.Forms;

namespace MyMemo
{
    public static class Extensions
    {
        /// <summary>
        /// Shared by every form: the first IsProcessing call sets it and returns false, and later
        /// calls return true until the application next goes idle.
        /// </summary>
        private static bool isProcessing = false;
        public static void ActivateProcessingDetection(this System.Windows.Forms.Form self)
        {
            Application.Idle += Application_Idle;
            self.Disposed += (s, e) => { Application.Idle -= Application_Idle; };
        }
        private static void Application_Idle(Object sender, EventArgs e)
        {
            isProcessing = false;
        }
        /// <summary>
        /// フォーム処理中ならtrue
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool IsProcessing(this System.Windows.Forms.Form self)
        {
            if(isProcessing)
            {
                return true;
            }
            isProcessing = true;
            return false;
        }

        /// <summary>
        /// RichTextBox.Find that selects the match, as .NET Framework's Find does and Mono's does not;
        /// an empty string is no match there, where Mono's Find throws.
        /// </summary>
        public static int FindSelect(this RichTextBox self, string str, int start, int end, RichTextBoxFinds options)
        {
            int pos = str.Length > 0 ? self.Find(str, start, end, options) : -1;
            if (pos >= 0) self.Select(pos, str.Length);
            return pos;
        }
        public static int FindSelect(this RichTextBox self, string str, int start, RichTextBoxFinds options)
        {
            return self.FindSelect(str, start, -1, options);
        }

        /// <summary>
        /// Mono registers no shortcut key of a ContextMenuStrip item that gets its keys after it is
        /// added, as the designer code does; there the focused control's menu item is clicked here,
        /// as .NET Framework does itself.
        /// </summary>
        public static bool ProcessContextMenuKey(this Form self, Keys keyData)
        {
            ContextMenuStrip menu = self.ActiveControl?.ContextMenuStrip;
            if (Type.GetType("Mono.Runtime") == null || menu == null) return false;
            foreach (ToolStripItem item in menu.Items)
            {
                if (item is ToolStripMenuItem menuItem && menuItem.Enabled && menuItem.ShortcutKeys == keyData)
                {
                    menuItem.PerformClick();
                    return true;
                }
            }
            return false;
        }
    }
}

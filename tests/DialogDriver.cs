using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace GalvaDor.Tests
{
    /// <summary>
    /// Opens a component's editor as the SSIS designer does and plays the user: each step runs on
    /// the editor while it is the top window; any other window is closed, its text or address kept
    /// in Shown (a sign-in window is first given Code; a preview's table is kept in Preview). A
    /// step's failure closes the editor and is rethrown.
    /// </summary>
    internal class DialogDriver
    {
        public readonly List<string> Shown = new List<string>();
        public string Code;
        public DataTable Preview;

        public bool Edit(IDtsComponentUI ui, IDTSComponentMetaData100 metaData, params Action<Form>[] steps)
        {
            ui.Initialize(metaData, null);
            return Play(() => ui.Edit(null, new Variables(), new Connections()), steps);
        }

        public bool Play(Func<bool> open, params Action<Form>[] steps)
        {
            int next = 0;
            bool busy = false;
            Exception failure = null;
            HashSet<Form> closed = new HashSet<Form>();
            EventHandler idle = (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                bool editor = top is frmGoogleAnalyticsSource || top is FrmGoogleAnalyticsSource;
                // No step while the editor loads: a message box of its Load runs a loop of its own.
                bool loading = new StackTrace().GetFrames().Any(frame => frame.GetMethod().Name == "OnLoad");
                if (editor && !loading && !busy)
                {
                    busy = true;
                    try
                    {
                        if (next < steps.Length)
                            steps[next++](top);
                        else
                            top.Close();
                    }
                    catch (Exception exception)
                    {
                        failure = exception;
                        next = steps.Length;
                        top.Close();
                    }
                    busy = false;
                }
                else if (top != null && !editor && closed.Add(top))
                    Close(top);
            };
            Application.Idle += idle;
            try
            {
                bool result = open();
                if (failure != null)
                    throw new Exception("A step failed", failure);
                return result;
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        private void Close(Form window)
        {
            FrmBrowser browser = window as FrmBrowser;
            if (browser != null)
            {
                Shown.Add(browser.Url);
                Find<TextBox>(browser, "txtCode").Text = Code;
                Click(browser, "btnOK");
                return;
            }
            if (window is FrmPreview)
                Preview = (DataTable)Find<DataGridView>(window, "dgvData").DataSource;
            // A message box's text (Mono keeps it in a field), an error window's text, or the title.
            FieldInfo text = window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Shown.Add(text != null ? (string)text.GetValue(window) : window is FrmCustomError ? ((FrmCustomError)window).PErrorText : window.Text);
            window.Close();
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>A button on a tab page that is not shown cannot be clicked: its page is shown first.</summary>
        public static void Click(Form form, string name)
        {
            Button button = Find<Button>(form, name);
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
                if (parent is TabPage)
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
            button.PerformClick();
        }

        public static void Show(Form form, string tabPage)
        {
            Find<TabControl>(form, "tcConfig").SelectedTab = Find<TabPage>(form, tabPage);
        }
    }
}

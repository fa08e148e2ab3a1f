using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace GalvaDor.Tests
{
    /// <summary>
    /// Opens a component's editor as the SSIS designer does, runs a step on the dialog once it is
    /// open, and closes every message box or preview that shows up, keeping what it showed.
    /// </summary>
    internal class DialogDriver
    {
        public readonly List<string> Messages = new List<string>();
        public DataGridView Preview;

        public bool Edit(IDtsComponentUI ui, IDTSComponentMetaData100 metaData, Action<Form> step)
        {
            ui.Initialize(metaData, null);
            Form dialog = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Messages.Add(string.Join(" ", form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(form))));
                        form.Close();
                    }
                    else if (form is FrmPreview)
                    {
                        Preview = Field<DataGridView>(form, "dgvData");
                        form.Close();
                    }
                    else if (dialog == null && form.Visible)
                    {
                        dialog = form;
                        form.BeginInvoke(new Action(() => step(form)));
                    }
                }
            };
            timer.Start();
            try
            {
                return ui.Edit(null, new Variables(), new Connections());
            }
            finally
            {
                timer.Stop();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            // A button on a tab page that is not shown cannot be clicked: show its page first.
            Button control = Field<Button>(form, button);
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
                if (parent is TabPage)
                    ((TabControl)parent.Parent).SelectedTab = (TabPage)parent;
            control.PerformClick();
        }
    }
}

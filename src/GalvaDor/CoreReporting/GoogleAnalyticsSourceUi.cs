/*
 * Links the SSIS designer to an editing form for this source component. Initialize stores the
 * component metadata, and Edit later passes that same metadata to FrmGoogleAnalyticsSource, so
 * Initialize must run before Edit. Help, New and Delete do nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace GalvaDor
{
    internal class GoogleAnalyticsSourceUi : IDtsComponentUI
    {
        private IDTSComponentMetaData100 _metaData;
        bool IDtsComponentUI.Edit(IWin32Window parentWindow, Variables variables, Connections connections)
        {
            var frmGoogleAnalyticsSource = new FrmGoogleAnalyticsSource(_metaData);
            // The result is true only when the dialog closes with OK; any other way of closing
            // returns false.
            return (frmGoogleAnalyticsSource.ShowDialog(parentWindow) == DialogResult.OK);
        }
        void IDtsComponentUI.Help(IWin32Window parentWindow)
        {
        }
        void IDtsComponentUI.Initialize(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider)
        {
            _metaData = dtsComponentMetadata;
        }
        void IDtsComponentUI.New(IWin32Window parentWindow)
        {
        }
        void IDtsComponentUI.Delete(IWin32Window parentWindow)
        {
        }
    }
}

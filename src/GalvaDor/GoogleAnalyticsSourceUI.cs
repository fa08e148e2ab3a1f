using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace GalvaDor
{
    /// <summary>
    /// Design-time editor of GoogleAnalyticsSource; the designer calls Initialize before Edit, so the
    /// metadata is set when the dialog opens.
    /// </summary>
    internal class GoogleAnalyticsSourceUI : IDtsComponentUI
    {
        private IDTSComponentMetaData100 _metaData;
        private IServiceProvider _serviceProvider;
        bool IDtsComponentUI.Edit(IWin32Window parentWindow, Variables variables, Connections connections)
        {
            var frmGoogleAnalyticsSource = new frmGoogleAnalyticsSource(_metaData, _serviceProvider, variables, connections);
            // Only an OK result tells the designer the component changed.
            return (frmGoogleAnalyticsSource.ShowDialog(parentWindow) == DialogResult.OK);
        }
        void IDtsComponentUI.Help(IWin32Window parentWindow)
        {
        }
        void IDtsComponentUI.Initialize(IDTSComponentMetaData100 dtsComponentMetadata, IServiceProvider serviceProvider)
        {
            _metaData = dtsComponentMetadata;
            _serviceProvider = serviceProvider;
        }
        void IDtsComponentUI.New(IWin32Window parentWindow)
        {
        }
        void IDtsComponentUI.Delete(IWin32Window parentWindow)
        {
        }
    }
}

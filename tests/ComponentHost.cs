using System.Linq;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

// The editors are WinForms dialogs of one process and share one data file setting: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GalvaDor.Tests
{
    /// <summary>Does what the SSIS designer and runtime do with a component, as the example does.</summary>
    internal static class ComponentHost
    {
        public static ComponentMetaData100 Create(PipelineComponent component, params string[] settings)
        {
            ComponentMetaData100 metaData = new ComponentMetaData100();
            component.ComponentMetaData = metaData;
            component.ProvideComponentProperties();
            foreach (string setting in settings)
                metaData.CustomPropertyCollection[setting.Substring(0, setting.IndexOf('='))].Value = setting.Substring(setting.IndexOf('=') + 1);
            return metaData;
        }

        public static PipelineBuffer Execute(PipelineComponent component, bool reversed = false)
        {
            IDTSOutput100 output = component.ComponentMetaData.OutputCollection[0];
            PipelineBuffer buffer = new PipelineBuffer(output, reversed);
            component.BufferManager = new BufferManager100(buffer);
            component.PreExecute();
            component.PrimeOutput(1, new[] { output.ID }, new[] { buffer });
            component.PostExecute();
            return buffer;
        }

        public static string[] Events(ComponentMetaData100 metaData, string kind)
        {
            return metaData.Events.Where(e => e.Kind == kind).Select(e => e.Description).ToArray();
        }
    }
}

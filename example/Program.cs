/*
 * Hosts one pipeline component from the command line. Host builds the component by type name and
 * fills its custom properties, then hands it to Edit or Run. Main turns any exception into an
 * error line. Properties come from the package file first and from Property=Value arguments
 * second, so an argument overrides a saved value of the same name. Edit writes the properties back
 * to the package file only when the editor returns OK, and a later run reads that file. The exit
 * code is 0 on success, 1 on an error, a cancelled edit or a failed validation, and 2 on bad
 * usage.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.SqlServer.Dts.Pipeline;
using Microsoft.SqlServer.Dts.Pipeline.Design;
using Microsoft.SqlServer.Dts.Pipeline.Host;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;
using Microsoft.SqlServer.Dts.Runtime;

namespace GalvaDor.Example
{
    /// <summary>
    /// Does the host's part for one component of the program:
    ///   run  &lt;component type&gt; [package.xml] [Property=Value ...]  validates, executes, prints events and rows
    ///   edit &lt;component type&gt; [package.xml] [Property=Value ...]  opens the component's editor, prints the properties
    /// The package file keeps the custom properties between an edit and a run.
    /// </summary>
    internal static class Program
    {
        /// <summary>An exception thrown from a call into the component is reported as its error, and the run ends.</summary>
        private static int Main(string[] args)
        {
            try
            {
                return Host(args);
            }
            catch (Exception exception)
            {
                // X8 pads the HResult to eight hex digits, and a negative value prints in its
                // two's-complement form, so -1 shows as 0xFFFFFFFF.
                Console.WriteLine("Error: " + exception.GetType().FullName + " 0x" + exception.HResult.ToString("X8") + " " + exception.Message);
                return 1;
            }
        }

        private static int Host(string[] args)
        {
            if (args.Length < 2 || (args[0] != "run" && args[0] != "edit"))
            {
                Console.WriteLine("usage: run|edit <component type> [package.xml] [Property=Value ...]");
                return 2;
            }
            // The type is looked up only in the assembly that holds ComponentValidation. With
            // throwOnError set to true, an unknown name throws, and Main reports that with exit
            // code 1.
            Type type = typeof(ComponentValidation).Assembly.GetType(args[1], true);
            PipelineComponent component = (PipelineComponent)Activator.CreateInstance(type);
            ComponentMetaData100 metaData = new ComponentMetaData100();
            metaData.EventFired = e => Console.WriteLine(e);
            component.ComponentMetaData = metaData;
            // This must run before the properties are assigned below, because it creates the
            // custom properties that the package file and the arguments look up by name.
            component.ProvideComponentProperties();

            // The package is the first argument after the type that has no '='; a path containing
            // '=' is read as a setting instead. A missing file is not an error, and Edit can still
            // create it when the editor returns OK.
            string package = args.Skip(2).FirstOrDefault(a => !a.Contains("="));
            if (package != null && File.Exists(package))
                foreach (XElement property in XElement.Load(package).Elements("property"))
                    metaData.CustomPropertyCollection[(string)property.Attribute("name")].Value = property.Value;
            // The setting is split at the first '=', so A=b=c sets property A to b=c.
            foreach (string setting in args.Skip(2).Where(a => a.Contains("=")))
                metaData.CustomPropertyCollection[setting.Substring(0, setting.IndexOf('='))].Value = setting.Substring(setting.IndexOf('=') + 1);

            if (args[0] == "edit")
                return Edit(type, metaData, package);
            return Run(component, metaData);
        }

        private static int Edit(Type type, ComponentMetaData100 metaData, string package)
        {
            DtsPipelineComponentAttribute attribute = (DtsPipelineComponentAttribute)Attribute.GetCustomAttribute(type, typeof(DtsPipelineComponentAttribute));
            // UITypeName may be assembly-qualified, so only the part before the first comma is
            // kept, and that type is looked up in the component's own assembly.
            string uiTypeName = attribute.UITypeName.Split(',')[0].Trim();
            IDtsComponentUI ui = (IDtsComponentUI)Activator.CreateInstance(type.Assembly.GetType(uiTypeName, true));
            // Initialize must come before Edit so that the editor works on this metadata.
            ui.Initialize(metaData, null);
            bool ok = ui.Edit(null, new Variables(), new Connections());
            Console.WriteLine(ok ? "OK" : "Cancel");
            XElement saved = new XElement("package");
            foreach (IDTSCustomProperty100 property in metaData.CustomPropertyCollection)
            {
                Console.WriteLine(property.Name + "=" + property.Value);
                // Null values are printed but not saved, so on the next load such a property keeps
                // the value that ProvideComponentProperties gave it.
                if (property.Value != null)
                    saved.Add(new XElement("property", new XAttribute("name", property.Name), property.Value.ToString()));
            }
            if (ok && package != null)
                saved.Save(package);
            return ok ? 0 : 1;
        }

        private static int Run(PipelineComponent component, ComponentMetaData100 metaData)
        {
            DTSValidationStatus status = component.Validate();
            // The metadata is rebuilt at most once. If the second Validate also returns
            // VS_NEEDSNEWMETADATA, that status is printed and the run ends with 1.
            if (status == DTSValidationStatus.VS_NEEDSNEWMETADATA)
            {
                component.ReinitializeMetaData();
                status = component.Validate();
            }
            Console.WriteLine("Validate: " + status);
            if (status != DTSValidationStatus.VS_ISVALID)
                return 1;

            // Only the first output is fed, and one buffer collects its rows. PrimeOutput gets
            // that single output between PreExecute and PostExecute.
            IDTSOutput100 output = metaData.OutputCollection[0];
            PipelineBuffer buffer = new PipelineBuffer(output);
            component.BufferManager = new BufferManager100(buffer);
            component.PreExecute();
            component.PrimeOutput(1, new[] { output.ID }, new[] { buffer });
            component.PostExecute();

            int number = 0;
            foreach (object[] row in buffer.Rows)
            {
                string[] cells = new string[row.Length];
                for (int i = 0; i < row.Length; i++)
                {
                    byte[] blob = row[i] as byte[];
                    // Byte arrays print as hex with the dashes removed, so {0x0A, 0xFF} prints as
                    // 0AFF. Other values go through Convert.ToString, so null prints as an empty
                    // string.
                    cells[i] = output.OutputColumnCollection[i].Name + "=" + (blob != null ? BitConverter.ToString(blob).Replace("-", "") : Convert.ToString(row[i]));
                }
                Console.WriteLine("Row " + ++number + ": " + string.Join(", ", cells));
            }
            // Rows are printed even when an Error event fired, but any such event still makes the
            // exit code 1.
            return metaData.Events.Any(e => e.Kind == "Error") ? 1 : 0;
        }
    }
}

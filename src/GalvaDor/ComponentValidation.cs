using System;
using Microsoft.SqlServer.Dts.Pipeline.Wrapper;

namespace GalvaDor
{
    /// <summary>
    /// Compares an output's columns with the external metadata columns they are mapped to through
    /// ExternalMetadataColumnID.
    /// </summary>
    public static class ComponentValidation
    {
        /// <summary>
        /// True when every external column is mapped by exactly one output column with the same
        /// name, data type, length, precision and scale.
        /// </summary>
        public static bool DoesExternalMetaDataMatchOutputMetaData(IDTSOutput100 output)
        {
            if (output.ExternalMetadataColumnCollection.Count != output.OutputColumnCollection.Count)
                return false;
            return DoesOutputColumnMetaDataMatchExternalColumnMetaData(output);
        }

        /// <summary>
        /// True when every output column is mapped to an external column with the same name, data
        /// type, length, precision and scale.
        /// </summary>
        public static bool DoesOutputColumnMetaDataMatchExternalColumnMetaData(IDTSOutput100 output)
        {
            foreach (IDTSOutputColumn100 column in output.OutputColumnCollection)
            {
                IDTSExternalMetadataColumn100 external = null;
                foreach (IDTSExternalMetadataColumn100 candidate in output.ExternalMetadataColumnCollection)
                {
                    if (candidate.ID == column.ExternalMetadataColumnID)
                        external = candidate;
                }
                if (external == null || external.Name != column.Name || external.DataType != column.DataType
                    || external.Length != column.Length || external.Precision != column.Precision || external.Scale != column.Scale)
                    return false;
            }
            return true;
        }
    }
}

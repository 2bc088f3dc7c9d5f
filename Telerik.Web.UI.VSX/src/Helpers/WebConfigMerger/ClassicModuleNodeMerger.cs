/*
 * Specializes web.config module merging. Existing nodes are matched by their "name" attribute when
 * removing and by "type" when adding, with type strings compared by class name and assembly. Two
 * Telerik module types are added to the base list of add values to delete.
 */
using System.Collections.Generic;
using Telerik.VSX.Web.WebConfigMerger;

namespace Telerik.Web.UI.VSX.Helpers.WebConfigMerger
{
    /// <summary>
    /// Presents a _specialized_ merger for classic modules
    /// </summary>
    internal class ClassicModuleNodeMerger : HandlerModuleNodeMerger
    {
        protected override string RemoveNodeCheckerAttribute
        {
            get { return "name"; }
        }

        protected override string AddNodeCheckerAttribute
        {
            get { return "type"; }
        }

        /// <summary>
        /// Type names are compared case-insensitively. When one side names the assembly
        /// "Telerik.Web.UI" and the other names no assembly, only the type names are compared.
        /// Otherwise the assembly names must match exactly and case-sensitively, so a null assembly
        /// equals only another null assembly.
        /// </summary>
        public static bool CheckAddNodeValuesEqual(string sourceValue, string targetValue)
        {
            SerializedType sourceSerialized = new SerializedType(sourceValue);
            SerializedType targetSerialized = new SerializedType(targetValue);

            if (sourceSerialized.AssemblyName == "Telerik.Web.UI" && targetSerialized.AssemblyName == null)
            {
                return string.Equals(sourceSerialized.Name, targetSerialized.Name, System.StringComparison.InvariantCultureIgnoreCase);
            }

            if (targetSerialized.AssemblyName == "Telerik.Web.UI" && sourceSerialized.AssemblyName == null)
            {
                return string.Equals(sourceSerialized.Name, targetSerialized.Name, System.StringComparison.InvariantCultureIgnoreCase);
            }

            if (sourceSerialized.AssemblyName != targetSerialized.AssemblyName)
            {
                return false;
            }

            return string.Equals(sourceSerialized.Name, targetSerialized.Name, System.StringComparison.InvariantCultureIgnoreCase);
        }

        protected override IList<string> GetDeletedAddNodeCheckerAttributeValues()
        {
            // The list returned by the base is extended in place and returned.
            IList<string> deletedValues = base.GetDeletedAddNodeCheckerAttributeValues();
            deletedValues.Add("Telerik.Web.UI.RadCompression");
            deletedValues.Add("Telerik.Web.UI.RadUploadHttpModule");

            return deletedValues;
        }

        protected override bool AddNodeValuesEqual(string sourceValue, string targetValue)
        {
            return CheckAddNodeValuesEqual(sourceValue, targetValue);
        }
    }
}

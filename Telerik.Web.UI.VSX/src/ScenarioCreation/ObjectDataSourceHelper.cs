using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Telerik.VSX.WinControls.UI;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// The methods an object data source can call on a business object, and its markup.
    /// </summary>
    internal class ObjectDataSourceHelper
    {
        /// <summary>
        /// The type's public methods, static or not, but those of System.Object and the property
        /// and event accessors.
        /// </summary>
        public static MethodInfo[] GetMethods(Type type)
        {
            List<MethodInfo> methods = new List<MethodInfo>();
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
            {
                if (!method.IsSpecialName && method.DeclaringType != typeof(object))
                {
                    methods.Add(method);
                }
            }

            return methods.ToArray();
        }

        /// <summary>
        /// For example "GetProducts(Int32 categoryId), returns List&lt;Product&gt;"; a method that
        /// returns nothing has no "returns" part.
        /// </summary>
        public static string GetMethodSignature(MethodInfo methodInfo)
        {
            StringBuilder signature = new StringBuilder();
            signature.AppendFormat("{0}(", methodInfo.Name);
            ParameterInfo[] parameters = methodInfo.GetParameters();
            for (int i = 0; i < parameters.Length; i++)
            {
                signature.AppendFormat("{0}{1} {2}", i > 0 ? ", " : string.Empty, GetTypeName(parameters[i].ParameterType), parameters[i].Name);
            }
            signature.Append(")");
            if (methodInfo.ReturnType != typeof(void))
            {
                signature.AppendFormat(", returns {0}", GetTypeName(methodInfo.ReturnType));
            }

            return signature.ToString();
        }

        /// <summary>
        /// The select parameters are those of the grid's rows, or, with no grid, the select method's
        /// as plain parameters. An update, insert or delete method that takes one business object
        /// names its type as the data object type; the parameters of the others are listed.
        /// </summary>
        public static ObjectDataSourceDescriptor GetDescriptor(ObjectDataSourceCommonStorage storage, RadGridView parametersGrid)
        {
            ObjectDataSourceDescriptor descriptor = new ObjectDataSourceDescriptor();
            if (storage.DataSourceId != null)
            {
                descriptor.ID = storage.DataSourceId;
            }
            descriptor.TypeName = storage.TypeItem.TypeName;
            descriptor.SelectMethod = storage.SelectMethodItem.MethodInfo.Name;
            if (parametersGrid != null)
            {
                foreach (var row in parametersGrid.Rows)
                {
                    descriptor.SelectParameters.Add((ParameterDescriptor)row.Cells["ParameterDescriptor"].Value);
                }
            }
            else
            {
                AddParameters(storage.SelectMethodItem, descriptor.SelectParameters, descriptor);
            }

            if (storage.UpdateMethodItem != null)
            {
                descriptor.UpdateMethod = storage.UpdateMethodItem.MethodInfo.Name;
                AddParameters(storage.UpdateMethodItem, descriptor.UpdateParameters, descriptor);
            }
            if (storage.InsertMethodItem != null)
            {
                descriptor.InsertMethod = storage.InsertMethodItem.MethodInfo.Name;
                AddParameters(storage.InsertMethodItem, descriptor.InsertParameters, descriptor);
            }
            if (storage.DeleteMethodItem != null)
            {
                descriptor.DeleteMethod = storage.DeleteMethodItem.MethodInfo.Name;
                AddParameters(storage.DeleteMethodItem, descriptor.DeleteParameters, descriptor);
            }

            return descriptor;
        }

        private static void AddParameters(MethodItem methodItem, List<ParameterDescriptor> parameters, ObjectDataSourceDescriptor descriptor)
        {
            ParameterInfo[] parameterInfos = methodItem.MethodInfo.GetParameters();
            if (parameterInfos.Length == 1 && Type.GetTypeCode(parameterInfos[0].ParameterType) == TypeCode.Object)
            {
                descriptor.DataObjectTypeName = parameterInfos[0].ParameterType.FullName;
                return;
            }

            foreach (ParameterInfo parameterInfo in parameterInfos)
            {
                parameters.Add(new ParameterDescriptor(parameterInfo.Name, parameterInfo.ParameterType));
            }
        }

        /// <summary>
        /// The type's name, with its type arguments for a generic one.
        /// </summary>
        private static string GetTypeName(Type type)
        {
            if (!type.IsGenericType)
            {
                return type.Name;
            }

            List<string> arguments = new List<string>();
            foreach (Type argument in type.GetGenericArguments())
            {
                arguments.Add(GetTypeName(argument));
            }

            return string.Format("{0}<{1}>", type.Name.Substring(0, type.Name.IndexOf('`')), string.Join(", ", arguments.ToArray()));
        }
    }
}

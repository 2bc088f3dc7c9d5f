/*
 * Gives the value type of a member: PropertyType for properties, FieldType for fields, and null
 * for any other member kind or for a null member.
 */
using System;
using System.Reflection;
using EnvDTE;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    internal class LinqDataSourceHelper
    {
        public static Type GetMemberType(MemberInfo memberInfo)
        {
            if (memberInfo is PropertyInfo)
            {
                return ((PropertyInfo)memberInfo).PropertyType;
            }

            if (memberInfo is FieldInfo)
            {
                return ((FieldInfo)memberInfo).FieldType;
            }

            return null;
        }
    }
}

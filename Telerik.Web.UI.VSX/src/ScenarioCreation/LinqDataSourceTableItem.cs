using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// A table of a LINQ context object: a public property or field that holds a sequence, such as
    /// a DataContext's Table&lt;Product&gt; Products. Its columns are the public properties and
    /// fields of the sequence's items.
    /// </summary>
    internal class LinqDataSourceTableItem : TableItem
    {
        private Type itemType;
        private IList<ColumnItem> nonEnumerableColumns;

        public LinqDataSourceTableItem(string name, Type itemType)
            : base(name)
        {
            this.itemType = itemType;
        }

        /// <summary>
        /// The columns that hold one value, not a sequence; only these can be filtered and sorted
        /// on.
        /// </summary>
        public IList<ColumnItem> NonEnumerableColumns
        {
            get
            {
                if (nonEnumerableColumns == null)
                {
                    nonEnumerableColumns = new List<ColumnItem>();
                    foreach (ColumnItem column in Columns)
                    {
                        if (GetItemType(column.ColumnType) == null)
                        {
                            nonEnumerableColumns.Add(column);
                        }
                    }
                }

                return nonEnumerableColumns;
            }
        }

        /// <summary>
        /// The context type's tables, in declaration order; a DataContext's own members, such as
        /// its ChangeConflicts, are none.
        /// </summary>
        public static IList<LinqDataSourceTableItem> GetAll(Type contextType)
        {
            List<LinqDataSourceTableItem> tables = new List<LinqDataSourceTableItem>();
            foreach (MemberInfo member in GetDataMembers(contextType))
            {
                Type itemType = GetItemType(LinqDataSourceHelper.GetMemberType(member));
                if (itemType != null && member.DeclaringType.FullName != "System.Data.Linq.DataContext")
                {
                    tables.Add(new LinqDataSourceTableItem(member.Name, itemType));
                }
            }

            return tables;
        }

        protected override void FillColumns(IList<ColumnItem> columns)
        {
            foreach (MemberInfo member in GetDataMembers(itemType))
            {
                columns.Add(new LinqDataSourceColumnItem(member));
            }
        }

        protected override string GetTitle()
        {
            return Name;
        }

        /// <summary>
        /// Public instance properties that can be read, without indexers, then public instance
        /// fields.
        /// </summary>
        private static IEnumerable<MemberInfo> GetDataMembers(Type type)
        {
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                {
                    yield return property;
                }
            }

            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                yield return field;
            }
        }

        /// <summary>
        /// The item type of a sequence type, e.g. Product for Table&lt;Product&gt; or Product[];
        /// null for a type that is no sequence, a string among them.
        /// </summary>
        private static Type GetItemType(Type type)
        {
            if (type == null || type == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(type))
            {
                return null;
            }

            if (type.IsArray)
            {
                return type.GetElementType();
            }

            foreach (Type implemented in type.GetInterfaces())
            {
                if (implemented.IsGenericType && implemented.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    return implemented.GetGenericArguments()[0];
                }
            }

            return typeof(object);
        }
    }
}

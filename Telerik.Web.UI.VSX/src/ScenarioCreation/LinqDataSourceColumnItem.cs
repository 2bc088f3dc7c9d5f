using System;
using System.Reflection;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Internal class used together with the LinqDataSourceExpandableColumnPage and it's controls, 
    /// to make information about available columns.
    /// </summary>
	class LinqDataSourceColumnItem : ColumnItem
    {
        public LinqDataSourceColumnItem(MemberInfo memberInfo)
            : base(memberInfo.Name)
        {
            // The member's type is resolved once here; DetermineType then returns this stored
            // value instead of resolving again.
            this.type = LinqDataSourceHelper.GetMemberType(memberInfo);
        }

        /// <summary>
        /// Returns the type of this column
        /// </summary>
        /// <returns></returns>
        protected override Type DetermineType()
        {
            return this.type;
        }

        private Type type;
    }
}

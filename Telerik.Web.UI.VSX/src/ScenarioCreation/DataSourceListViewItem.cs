/*
 * Shows a data source type in a list view. Its text is the type's DisplayNameAttribute value, or
 * the type's short name when that attribute is absent or empty. Its image key is the type's full
 * name, so the list view's image list is keyed per type. The display name is computed once and
 * cached, while GetDescriptionText reads DescriptionAttribute on each call and returns an empty
 * string when it is absent.
 */
namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    internal class DataSourceListViewItem : ListViewItem
    {
        private Type dataSourceType;
        private string displayName;

        public DataSourceListViewItem(Type dataSourceType)
        {
            this.dataSourceType = dataSourceType;
            // The field must be assigned before this call, because GetDisplayName reads it.
            this.Text = this.GetDisplayName();
            this.ImageKey = this.dataSourceType.FullName;
        }

        public Type DataSourceType
        {
            get
            {
                return this.dataSourceType;
            }
        }

        public string GetDescriptionText()
        {
            AttributeCollection attributes = TypeDescriptor.GetAttributes(this.dataSourceType);
            if (attributes != null)
            {
                DescriptionAttribute descriptionAttribute = attributes[typeof(DescriptionAttribute)] as DescriptionAttribute;

                if (descriptionAttribute != null)
                {
                    return descriptionAttribute.Description;
                }
            }

            return string.Empty;
        }

        public string GetDisplayName()
        {
            // null marks the name as not yet computed; after the first call the field holds the
            // attribute value or the type name and is not recomputed.
            if (this.displayName == null)
            {
                AttributeCollection attributes = TypeDescriptor.GetAttributes(this.dataSourceType);
                this.displayName = string.Empty;
                if (attributes != null)
                {
                    DisplayNameAttribute displayNameAttribute = attributes[typeof(DisplayNameAttribute)] as DisplayNameAttribute;

                    if (displayNameAttribute != null)
                    {
                        this.displayName = displayNameAttribute.DisplayName;
                    }

                }

                if (string.IsNullOrEmpty(this.displayName))
                {
                    this.displayName = dataSourceType.Name;
                }
            }

            return this.displayName;
        }
    }
}

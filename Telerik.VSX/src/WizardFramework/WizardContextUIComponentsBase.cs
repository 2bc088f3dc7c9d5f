/*
 * Extends the wizard context with a product's configuration and product information, both supplied
 * by subclasses, and adds a condition that checks whether the user picked any project. The
 * configuration is created on first access and kept for the context's life, while ProductInfo asks
 * the subclass on every read. The condition goes through the subclass's argument keys and succeeds
 * on the first whose value is a non-empty collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.VSX.Helpers;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;
using Telerik.WizardFramework;
using Telerik.WizardFramework.Navigation;

namespace Telerik.VSX.WizardFramework
{
    /// <summary>
    /// A product's wizard context: the wizard context with the product's configuration and
    /// product information.
    /// </summary>
    public abstract class WizardContextUIComponentsBase : WizardContext
    {
        private ConfigurationBase configuration;

        protected WizardContextUIComponentsBase(IProjectWrap project, IServiceProvider serviceProvider)
            : base(project, serviceProvider)
        {
        }

        protected WizardContextUIComponentsBase(IProjectWrap project, IServiceProvider serviceProvider, TargetFramework targetFramework)
            : base(project, serviceProvider, targetFramework)
        {
        }

        public ConfigurationBase Configuration
        {
            // A null result is not kept, so CreateConfiguration runs again on the next read.
            get { return this.configuration ?? (this.configuration = this.CreateConfiguration()); }
        }

        public ProductInfo ProductInfo
        {
            // Not cached: each read calls GetProductInfo.
            get { return this.GetProductInfo(); }
        }

        protected abstract ConfigurationBase CreateConfiguration();

        protected abstract ProductInfo GetProductInfo();
    }

    /// <summary>
    /// True when at least one of the product's project lists holds a project the user picked.
    /// </summary>
    public abstract class ProjectSelectedCondition : IDescribableCondition
    {
        protected abstract List<string> ProjectListArgumentKeys { get; }

        /// <summary>
        /// The condition takes no settings; every name is ignored.
        /// </summary>
        public void SetProperty(string name, object value)
        {
        }

        public bool Check(IPropertyDataDictionary allPropertyData)
        {
            foreach (string key in this.ProjectListArgumentKeys)
            {
                PropertyData data;
                // An absent key, a null entry, a value that is not an ICollection, or an empty
                // list is skipped. With keys A and B, where A holds an empty list and B holds one
                // project, the check returns true at B.
                if (allPropertyData.TryGetValue(key, out data) && data != null && data.Value is ICollection && ((ICollection)data.Value).Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

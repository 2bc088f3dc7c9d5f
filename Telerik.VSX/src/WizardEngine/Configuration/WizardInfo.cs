/*
 * Root of the XML wizard definition: it holds the ordered pages and page sets, and it provides the
 * IWizardDef view the wizard framework reads.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Configuration
{
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "http://telerik.com/Schemas/VSX/ScenarioDefinition")]
    public class WizardInfo:IWizardDef
    {
        private List<WizardItemInfo> pages;

		public WizardInfo()
		{
            pages = new List<WizardItemInfo>();
		}

        #region IWizardDef Members

        [XmlIgnore()]
        IList<IWizardItemDef> IWizardDef.Pages
        {
            // Builds a new list on each call, so changes to the returned list do not affect pages.
            // Each page set is replaced by the result of GetTypedPageSetInstance. Every other item
            // is cast directly, so it must implement IWizardItemDef or the cast throws.
            get 
            {
                List<IWizardItemDef> defs = new List<IWizardItemDef>();
                foreach (WizardItemInfo item in pages)
                {
                    if (item is PageSetInfo)
                    {
                        IContainablePageSet set = ((PageSetInfo)item).GetTypedPageSetInstance();
                        defs.Add(set);
                    }
                    else
                    {
                        defs.Add((IWizardItemDef)item);
                    }
                }
                return defs;
            }
        }

        /// <summary>
        /// Serialized as a Pages element whose children are Page elements for PageInfo and PageSet
        /// elements for PageSetInfo.
        /// </summary>
        [XmlArray(ElementName="Pages")]
        [XmlArrayItem("Page", typeof(PageInfo))]
        [XmlArrayItem("PageSet", typeof(PageSetInfo))]
        public virtual List<WizardItemInfo> Pages
        {
            get { return this.pages; }
        }

        #endregion
    }
}

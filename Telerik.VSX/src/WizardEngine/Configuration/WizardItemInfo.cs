/*
 * Empty serializable base that the page and page-set definitions derive from.
 */
using System;
using System.Xml.Serialization;

namespace Telerik.VSX.WizardEngine.Configuration
{
    [Serializable()]
	[XmlType(AnonymousType=true)]
    public class WizardItemInfo
    {
    }
}

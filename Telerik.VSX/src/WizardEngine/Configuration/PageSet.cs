/*
 * Describes a page set as a wizard item container that carries two argument lists, one for input
 * arguments and one for output arguments.
 */
using System.Collections.Generic;
using Telerik.WizardFramework;

namespace Telerik.VSX.WizardEngine.Configuration
{
    /// <summary>
    /// This type describes a page set with its input and output arguments.
    /// </summary>
    public class PageSet : WizardItemContainer
    {
        #region Fields
        private List<ArgumentInfo> input;
        private List<ArgumentInfo> output;
        #endregion

        #region Constructor
        public PageSet()
        {
            // Both lists start empty, so callers can add to Input and Output without null checks;
            // only derived types can replace them through the protected setters.
            this.input = new List<ArgumentInfo>();
            this.output = new List<ArgumentInfo>();
        }
        #endregion

        #region Public properties

        public List<ArgumentInfo> Input
        {
            get
            {
                return input;
            }
            
            protected set
            {
                input = value;
            }
        }

        public List<ArgumentInfo> Output
        {
            get
            {
                return output;
            }
            
            protected set
            {
                output = value;
            }
        }

        #endregion
    }
}

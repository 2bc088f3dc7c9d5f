/*
 * Extends the shared assembly information block so that it counts as valid from construction.
 * Right after base initialization, it raises SyncNeeded so that dependent wizard controls can
 * resynchronize. Handlers are stored in the component's Events list under a private key object and
 * raised through EventHelper.
 */
using System;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Web.Helpers;
using Telerik.WizardFramework;
using Telerik.WizardFramework.ScenarioDriven;
using Telerik.VSX;
using Telerik.VSX.Controls;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.Controls
{
    internal class AssemblyInformationBlock : Telerik.VSX.Controls.AssemblyInformationBlock, ISyncInitiator
    {
        #region Public properties

        #region ISyncInitiator implementation

        public event EventHandler SyncNeeded
        {
            add
            {
                Events.AddHandler(syncNeededEvent, value);
            }
            remove
            {
                Events.RemoveHandler(syncNeededEvent, value);
            }
        }

        #endregion
        #endregion

        public AssemblyInformationBlock(FieldInfo fieldInfo)
            : base(fieldInfo)
        {
            SetValidState(true);
        }

        public override void Init(IPropertyDataDictionary allPropertyValues, WizardContext context)
        {
            base.Init(allPropertyValues, context);

            // Raised after base.Init, so handlers see an already initialized block.
            RaiseSyncNeeded();
        }

        #region Private/Internal methods

        private void RaiseSyncNeeded()
        {
            EventHelper.RaiseEvent(this, syncNeededEvent);
        }
        #endregion

        /// <summary>
        /// Key for SyncNeeded in the Events list; each instance has its own key object, so its
        /// handlers are kept apart from every other instance.
        /// </summary>
        object syncNeededEvent = new object();
    }
}

/*
 * Event data carrying an assembly information string and the kind of reference change, both set
 * once in the constructor.
 */
using System;

namespace Telerik.VSX.CommandStateResolving
{
	public class ReferenceChangedEventArgs : EventArgs
	{
		public ReferenceChangedEventArgs(string assemblyInformation, ReferenceChange change)
		{
			this.AssemblyInformation = assemblyInformation;
			this.Change = change;
		}

		public string AssemblyInformation { get; private set; }
        public ReferenceChange Change { get; private set; }
	}
}

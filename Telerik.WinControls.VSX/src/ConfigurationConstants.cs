namespace Telerik.WinControls.VSX
{
    /// <summary>
    /// <see cref="T:Telerik.VSX.ConfigurationConstants"/> object for RadControls for WinForms.
    /// </summary>
    /// <api id="WinFormsConfigurationConstants1" />
    internal class ConfigurationConstants : Telerik.VSX.ConfigurationConstants
    {
        /// <summary>
        /// The WinControls assembly name.
        /// </summary>
        /// <api id="WinFormsWinControlsAssemblyName1" />
        public const string WinControlsAssemblyName = "Telerik.WinControls";

        /// <summary>
        /// The name of the assembly with RadControls source code.
        /// </summary>
        /// <api id="WinFormsWinControlsAssemblyFileName1" />
        public const string WinControlsAssemblyFileName = "Telerik.WinControls.dll";

        /// <summary>
        /// System.Windows.Forms
        /// </summary>
        /// <api id="WinFormsWinFormsAssemblyName1" />
        public const string WinFormsAssemblyName = "System.Windows.Forms";

        /// <summary>
        /// VisualStyleBuilder executable file
        /// </summary>
        /// <api id="WinFormsStyleBuilderExecutableFileName1" />
        public const string StyleBuilderExecutableFileName = "VisualStyleBuilder.exe";

        /// <summary>
        /// Telerik
        /// </summary>
        /// <api id="WinFormsWinFormsReferenceMask1" />
        public const string WinFormsReferenceMask = "Telerik";

        /// <summary>
        /// 5bb2a467cbec794e
        /// </summary>
        /// <api id="WinFormsWinFormsPublicKeyToken1" />
        public const string WinFormsPublicKeyToken = "5bb2a467cbec794e";
    }
}

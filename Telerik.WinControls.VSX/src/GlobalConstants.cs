namespace Telerik.WinControls.VSX
{
    /// <summary>
    /// RadControlsForWinFormsProductCode keys the per-product online update settings.
    /// RadControlsForWinformsAppDataDir is a relative path, not an absolute one.
    /// </summary>
    internal class GlobalConstants : Telerik.VSX.GlobalConstants
    {
        /// <summary>
        /// The name of the WinControls VSExtensions product.
        /// </summary>
        /// <api id="WinFormsWinControlsVsExtensionsProductName1" />
        public const string WinControlsVsExtensionsProductName = "Telerik WinForms VSExtensions";

        /// <summary>
        /// The current version of the WinControls VSExtensions product.
        /// </summary>
        /// <api id="WinFormsWinControlsVsExtensionsProductVersion1" />
        public const string WinControlsVsExtensionsProductVersion = "2012.02.615.0";

        /// <summary>
        /// The key used under ApplicationData for RadControls for WinForms.
        /// </summary>
        /// <api id="WinFormsRadControlsForWinformsAppDataDir1" />
        public const string RadControlsForWinformsAppDataDir = @"Telerik\RadControls for WinForms";

        /// <summary>
        /// The WF prudct code.
        /// </summary>
        /// <api id="WinFormsRadControlsForWinFormsProductCode1" />
        public const string RadControlsForWinFormsProductCode = "RCWF";

        /// <summary>
        /// The WinForms product name.
        /// </summary>
        /// <api id="WinFormsRadControlsForWinFormsProductName1" />
        public const string RadControlsForWinFormsProductName = "RadControls for WinForms";
    }
}

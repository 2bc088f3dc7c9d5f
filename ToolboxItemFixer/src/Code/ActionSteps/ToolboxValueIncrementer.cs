/*
 * Advances the "Default Items" DWORD under a package's Toolbox key in HKEY_LOCAL_MACHINE for one
 * Visual Studio version. Version "8.0" uses one package GUID and every other version uses the
 * other.
 */
using Microsoft.Win32;

namespace ToolboxItemFixer.Code.ActionSteps
{
    class ToolboxValueIncrementer
    {
        private const string TelerikCommonPackageGuid = "{d4f5086c-54b9-4b07-bd22-af72d5b9228f}";
        private const string TCIPackageGuid = "{2c298b35-07da-45f1-96a3-be55d91c8d7a}";
        private const string VisualStudioHKLMRoot = @"HKEY_LOCAL_MACHINE\Software\Microsoft\VisualStudio\";

        public static void IncrementToolboxDefaultItems(string VSVersion, int step)
        {
            int incrementAmount = 1;
            const int TurningValue = 1000;

            string packageGuid;
            if (VSVersion == "8.0")
            {
                packageGuid = TelerikCommonPackageGuid;
            }
            else
            {
                packageGuid = TCIPackageGuid;
            }

            var toolboxKeyRelativeName = VisualStudioHKLMRoot + VSVersion + @"\Packages\" + packageGuid;
            var itemValue = Registry.GetValue(toolboxKeyRelativeName + "\\Toolbox", "Default Items", null);
            if (itemValue != null)
            {
                incrementAmount = (int)itemValue;
            }

            // The value wraps at 1000: a stored 999 with step 1 gives 0. A missing value counts as
            // 1, so step 1 writes 2. A stored value that is not an int makes the cast throw.
            Registry.SetValue(toolboxKeyRelativeName + "\\Toolbox", "Default Items", ((incrementAmount + step) % TurningValue), RegistryValueKind.DWord);
        }
    }
}

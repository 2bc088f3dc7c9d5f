namespace Telerik.Web.UI.VSX.Helpers
{
    using System.Collections.Generic;

    /// <summary>
    /// Class that holds information about the pack name, the load information from the demos.xml and the list of skins in the pack.
    /// </summary>
    public class SkinPack
    {
        /// <summary>
        /// Every pack starts checked. AllowsUncheck only records whether the user may clear that
        /// check.
        /// </summary>
        public SkinPack(string packName, List<string> skins, string loadInfo, bool allowsUncheck)
        {
            this.PackName = packName;
            this.Skins = skins;
            this.LoadInformation = loadInfo;
            this.Checked = true;
            this.AllowsUncheck = allowsUncheck;
        }

        public string PackName
        {
            get;
            set;
        }

        public string LoadInformation
        {
            get;
            set;
        }

        /// <summary>
        /// This holds the caller's list itself, not a copy, so later changes to that list show up
        /// here.
        /// </summary>
        public List<string> Skins
        {
            get;
            set;
        }

        public bool Checked
        {
            get;
            set;
        }

        public bool AllowsUncheck
        {
            get;
            set;
        }
    }
}

/*
 * Collects the distinct skin names from every skin pack that is checked or cannot be unchecked,
 * and returns them sorted.
 */
using System;
using System.Collections.Generic;

namespace Telerik.Web.UI.VSX.Helpers
{
    internal static class SkinAggregator
    {
        public static List<string> GetAvailableSkins(IList<SkinPack> skinPacks)
        {
            List<string> skins = new List<string>();
            foreach (SkinPack skinPack in skinPacks)
            {
                // A pack that forbids unchecking counts as included even when its Checked flag is
                // false.
                if (skinPack.Checked || !skinPack.AllowsUncheck)
                {
                    foreach (string skin in skinPack.Skins)
                    {
                        if (!skins.Contains(skin))
                        {
                            skins.Add(skin);
                        }
                    }
                }
            }
            skins.Sort();

            return skins;
        }
    }
}

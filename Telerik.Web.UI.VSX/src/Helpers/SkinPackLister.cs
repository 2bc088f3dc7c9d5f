/*
 * Finds the embedded skin packs of a control distribution by reading each distribution assembly
 * with Mono.Cecil, without loading it, and collecting the skin names declared on its RadButton
 * type. The base lister builds the list on the first read of SkinPacks and caches it. The
 * project-bound subclass overrides the same virtual GetSkinPacks, takes the base result and then
 * unchecks packs whose assembly the project does not reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Shell;
using Mono.Cecil;
using Telerik.VSX;
using Telerik.VSX.DistributionListing;
using Telerik.VSX.DistributionListing.Serialization;
using Telerik.VSX.Internal;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.WizardFramework;

namespace Telerik.Web.UI.VSX.Helpers
{
    class SkinPackLister
    {
        private const string SkinsAttributeType = "Telerik.Web.EmbeddedSkinAttribute";
        private const string RadButtonTypeWithoutNamespace = "RadButton";

        /// <summary>
        /// Null until SkinPacks is first read; from then on the cached list is returned, so later
        /// changes to the distribution are not seen.
        /// </summary>
        private IList<SkinPack> skinPacks;

        private string mainAssemblyInformation;
        private DistributionInfo distributionInfo;

        public SkinPackLister(string mainAssemblyInformation, DistributionInfo distributionInfo)
        {
            this.mainAssemblyInformation = mainAssemblyInformation;
            this.distributionInfo = distributionInfo;
        }

        public IList<SkinPack> SkinPacks
        {
            get
            {
                if (skinPacks == null)
                {
                    skinPacks = GetSkinPacks();
                }

                return skinPacks;
            }

            private set
            {
                skinPacks = value;
            }
        }

        protected virtual IList<SkinPack> GetSkinPacks()
        {
            Distribution distribution = Distribution.CreateDistribution(mainAssemblyInformation, distributionInfo);

            List<SkinPack> packs = new List<SkinPack>();
            foreach (IDistributionItem item in distribution.Items)
            {
                DistributionItem distributionItem = ((DistributionItem)item);
                // ReadAssembly runs outside the try of GetSkinNamesFromType, so an unreadable file
                // raises out of this method instead of being skipped.
                AssemblyDefinition assemblyDefinition = AssemblyDefinition.ReadAssembly(distributionItem.AssemblyWrap.PhysicalPath);

                string skinAssemblyName = distributionItem.AssemblyWrap.AssemblyName.Name;
                // The control type is looked up by the assembly's simple name plus the fixed type
                // name, e.g. an assembly named Foo.Skins is searched for Foo.Skins.RadButton.
                String fullyQulifiedRadButtonTypeName = string.Format("{0}.{1}", skinAssemblyName, RadButtonTypeWithoutNamespace);

                //Finding the skins
                List<string> skinNames = GetSkinNamesFromType(assemblyDefinition, fullyQulifiedRadButtonTypeName);
                // An assembly with no skins on that type yields no pack.
                if (skinNames.Count > 0)
                {
                    // The flag passed last to SkinPack is true when this assembly is not the
                    // distribution's root assembly.
                    bool iwsoskinPack = distribution.RootAssembly.AssemblyName.Name != skinAssemblyName;

                    SkinPack pack = new SkinPack(skinAssemblyName, skinNames, distributionItem.AssemblyWrap.LoadInformation, iwsoskinPack);
                    packs.Add(pack);
                }
            }

            return packs;
        }

        /// <summary>
        /// Retrieves all the embedded skins from a specific assembly using the Cecil library
        /// </summary>
        /// <param name="assemblyDefinition">The assembly to search in.</param>
        /// <param name="typeName">The type name of the control to search with.</param>
        /// <returns>A sorted list of the skins</returns>
        private List<string> GetSkinNamesFromType(AssemblyDefinition assemblyDefinition, string typeName)
        {
            try
            {
                TypeDefinition type = assemblyDefinition.MainModule.GetType(typeName);
                if (type == null)
                {
                    return new List<string>();
                }

                List<string> names = new List<string>();
                // Only the second constructor argument is taken as the skin name, and only when it
                // is typed as string; attributes with fewer arguments are passed over.
                foreach (CustomAttribute attribute in type.CustomAttributes.Where(ca => ca.AttributeType.FullName == SkinsAttributeType))
                {
                    if (attribute.ConstructorArguments.Count > 1)
                    {
                        CustomAttributeArgument argument = attribute.ConstructorArguments[1];
                        if (argument.Type.ToString() == "System.String")
                        {
                            names.Add(attribute.ConstructorArguments[1].Value.ToString());
                        }
                    }
                }

                // Sorted with the default string comparer, so the order follows the current
                // culture.
                names.Sort();
                return names;
            }
            catch
            {
                // Some assemblies cannot be read using the GetType method.
                return new List<string>();
            }
        }
    }

    /// <summary>
    /// Project-bound lister whose packs start from the base result and are then unchecked when the
    /// project lacks a reference to their assembly.
    /// </summary>
    class ProjectSkinPackLister : SkinPackLister
    {
        private IProjectWrap project;

        public ProjectSkinPackLister(string mainAssemblyInformation, IProjectWrap project, DistributionInfo distributionInfo)
            : base(mainAssemblyInformation, distributionInfo)
        {
            this.project = project;
        }

        protected override IList<SkinPack> GetSkinPacks()
        {
            IList<SkinPack> packs = base.GetSkinPacks();

            PrecheckSkinAssemblies(packs, this.project);

            return packs;
        }

        /// <summary>
        /// Checks the a skin pack if corresponding assembly is referenced in the project.
        /// </summary>
        /// <param name="skinPacks">The skin packs to check.</param>
        /// <param name="project">The project wrap to search in.</param>
        protected void PrecheckSkinAssemblies(IEnumerable<SkinPack> skinPacks, IProjectWrap project)
        {
            // Assemblies are matched by simple name only, so a reference to another version of the
            // same assembly still keeps the pack checked; this step only ever unchecks packs.
            List<string> referencedAssemblies = GetReferencedAssemblies(project);

            foreach (SkinPack pack in skinPacks)
            {
                AssemblyWrap assembly = AssemblyWrapFactory.Instance.GetAssembly(pack.LoadInformation);
                if (!referencedAssemblies.Contains(assembly.AssemblyName.Name))
                {
                    pack.Checked = false;
                }
            }
        }

        /// <summary>
        /// Gets the referenced project assemblies.
        /// </summary>
        /// <param name="project">The project to search in.</param>
        private static List<string> GetReferencedAssemblies(IProjectWrap project)
        {
            // Collects the simple name of each of the project's assembly references; duplicates
            // are kept, which does not affect the Contains check above.
            List<string> referencedAssemblies = new List<string>();

            List<ProjectAssemblyReferenceBase> assemblyReferences = (List<ProjectAssemblyReferenceBase>)project.GetAssemblyReferences();
            foreach (ProjectAssemblyReferenceBase assemblyReference in assemblyReferences)
            {
                AssemblyWrap assembly = new AssemblyWrap(assemblyReference.LoadInformation);
                referencedAssemblies.Add(assembly.AssemblyName.Name);
            }

            return referencedAssemblies;
        }
    }
}

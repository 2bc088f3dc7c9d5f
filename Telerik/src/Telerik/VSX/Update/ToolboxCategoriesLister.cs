/*
 * Reads an assembly's metadata with Mono.Cecil and maps each top-level type's full name to the
 * category title from a custom attribute on that type. ListItemCategories opens the assembly and
 * walks the main module's types. GetToolboxItemCategoryTitle inspects one type's attributes. Types
 * without a usable title are left out of the map.
 */
using System.Collections.Generic;

using Mono.Cecil;
using Mono.Collections.Generic;

namespace Telerik.VSX.Update
{
    public class ToolboxCategoriesLister
    {
        private const string ToolboxCategoryAttributeName = "TelerikToolboxCategoryAttribute";

        /// <summary>
        /// Example: a type Ns.Foo whose attribute has the single argument "Data" yields the entry
        /// Ns.Foo → "Data". The result is empty when no type has a title.
        /// </summary>
        public virtual Dictionary<string, string> ListItemCategories(string assemblyLoadInfo, bool loadInfoIsPath)
        {
            Dictionary<string, string> dlltoolboxCategories = new Dictionary<string, string>();
            AssemblyDefinition assemblyDefinition = null;
            // When loadInfoIsPath is true the argument is a file path; otherwise it is an assembly
            // name that the default resolver looks up.
            if (loadInfoIsPath)
            {
                assemblyDefinition = AssemblyDefinition.ReadAssembly(assemblyLoadInfo);
            }
            else
            {
                var assemblyResolver = new DefaultAssemblyResolver();
                assemblyDefinition = assemblyResolver.Resolve(assemblyLoadInfo);
            }

            // MainModule.Types holds only top-level types, so nested types are never examined.
            Collection<TypeDefinition> types = assemblyDefinition.MainModule.Types;

            foreach (TypeDefinition type in types)
            {
                // Reciving the catagory name as string
                string categoryTitle = GetToolboxItemCategoryTitle(type);

                if (string.IsNullOrEmpty(categoryTitle) == false)
                {
                    dlltoolboxCategories[type.FullName] = categoryTitle;
                }
            }
            return dlltoolboxCategories;
        }

        // Reciving the catagory name as string
        string GetToolboxItemCategoryTitle(TypeDefinition type)
        {
            Collection<CustomAttribute> attributes = type.CustomAttributes;
            string categoryTitle = null;
            foreach (CustomAttribute attribute in attributes)
            {
                // The match uses only the attribute type's simple name, so an attribute of that
                // name from any namespace counts.
                if (attribute.AttributeType.Name == ToolboxCategoryAttributeName)
                {
                    // A matching attribute with zero or several constructor arguments is skipped,
                    // and the search goes on with the next attribute.
                    if (attribute.ConstructorArguments.Count != 1)
                    {
                        continue;
                    }
                    
                    // The first matching one-argument attribute ends the search. If its argument
                    // is not a string, the title stays null and the type is omitted.
                    var constructorArg = attribute.ConstructorArguments.GetEnumerator();
                    constructorArg.MoveNext();
                    categoryTitle = constructorArg.Current.Value as string;
                    break;
                }
            }
            return categoryTitle;
        }
    }
}

/*
 * Memoizes TypeDescriptor.GetProperties per type in a static dictionary created on first use.
 * After the first lookup for a type, the same PropertyDescriptorCollection instance is returned
 * each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.VSX.WizardEngine.Controls
{
    internal static class PropertyDescriptorCache
    {
        private static IDictionary<Type, PropertyDescriptorCollection> cache;

        private static IDictionary<Type, PropertyDescriptorCollection> Cache
        {
            get
            {
                if (cache == null)
                {
                    cache = new Dictionary<Type, PropertyDescriptorCollection>();
                }

                return cache;
            }
        }

        public static PropertyDescriptorCollection GetProperties(Type type)
        {
            // A null type makes the dictionary throw ArgumentNullException.
            if (!Cache.ContainsKey(type))
            {
                Cache.Add(type, TypeDescriptor.GetProperties(type));
            }

            return Cache[type];
        }
    }
}

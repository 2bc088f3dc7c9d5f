/*
 * A lazily created singleton that maps full type names to every type assignable to IWizardControl
 * in the assemblies listed by TypeResolver. Each read of WizardControls walks that assembly list
 * and passes any assembly whose full name is not a key in the assemblies map to AddAssembly.
 * AddAssembly registers matching types by full name, and the first type found under a name is
 * kept.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Telerik.VSX.Internal;
using Telerik.WizardFramework.ScenarioDriven;

namespace Telerik.VSX.WizardEngine.Controls
{
    internal class WizardControlResolver
    {
        private static WizardControlResolver instance;

        private IDictionary<string, Type> wizardControls;
        private Dictionary<string, Assembly> assemblies;

        private WizardControlResolver()
        {
            this.wizardControls = new Dictionary<string, Type>();
            this.assemblies = new Dictionary<string, Assembly>();
        }

        public static WizardControlResolver Instance
        {
            get
            {
                // Created on first access.
                if (instance == null)
                {
                    instance = new WizardControlResolver();
                }

                return instance;
            }
        }

        public IDictionary<string, Type> WizardControls
        {
            get
            {
                EnsureControlsPopulated();
                return wizardControls;
            }
        }

        private void EnsureControlsPopulated()
        {
            foreach (Assembly assembly in TypeResolver.Instance.SearchedAssebmlies)
            {
                if (!assemblies.ContainsKey(assembly.FullName))
                {
                    AddAssembly(assembly);
                }
            }
        }

        private void AddAssembly(Assembly assembly)
        {
            // GetTypes throws ReflectionTypeLoadException if any type in the assembly cannot be
            // loaded.
            Type[] types = assembly.GetTypes();

            foreach (Type type in types)
            {
                // IsAssignableFrom also matches abstract implementers, such as WizardControlBase
                // and WizardControl, when their assembly is searched, so those types are
                // registered too.
                if (typeof(IWizardControl).IsAssignableFrom(type))
                {
                    SafeAddControl(type);
                }
            }
        }

        private void SafeAddControl(Type type)
        {
            // Keys are full names, so a later type with the same full name from another assembly
            // is ignored and the first one found stays.
            if (this.wizardControls.ContainsKey(type.FullName))
            {
                return;
            }

            this.wizardControls.Add(type.FullName, type);
        }
    }
}

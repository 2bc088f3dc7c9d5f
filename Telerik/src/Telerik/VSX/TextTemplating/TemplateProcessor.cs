using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mono.TextTemplating;
using Telerik.WizardFramework;

namespace Telerik.VSX.TextTemplating
{
    /// <summary>
    /// Renders a T4 template with the wizard's data: each entry is a template parameter of the same
    /// name (declared in the template with a parameter directive of the value's type).
    /// </summary>
    public static class TemplateProcessor
    {
        private const string TransformationNamespace = "Telerik.VSX.TextTemplating.Generated";
        private const string TransformationClassName = "Transformation";

        /// <param name="templateLocation">The template file.</param>
        /// <param name="data">The values the template's parameters are given.</param>
        /// <param name="includeFolders">The folders include directives are looked up in.</param>
        /// <returns>The rendered text.</returns>
        public static string ProcessTemplate(string templateLocation, IPropertyDataDictionary data, string[] includeFolders)
        {
            TemplateGenerator generator = new TemplateGenerator();
            generator.IncludePaths.AddRange(includeFolders);

            // The template is made a class of its own and compiled through CodeDom, which needs no
            // more than the C# compiler the runtime has.
            string language;
            string[] references;
            string code;
            generator.PreprocessTemplate(templateLocation, TransformationClassName, TransformationNamespace, File.ReadAllText(templateLocation), out language, out references, out code);
            ThrowOnErrors(generator.Errors);

            CompilerParameters parameters = new CompilerParameters(references) { GenerateInMemory = true };
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Core.dll");
            CompilerResults results = CodeDomProvider.CreateProvider(language).CompileAssemblyFromSource(parameters, code);
            ThrowOnErrors(results.Errors);

            Type transformationType = results.CompiledAssembly.GetType(TransformationNamespace + "." + TransformationClassName);
            object transformation = Activator.CreateInstance(transformationType);

            Dictionary<string, object> session = new Dictionary<string, object>();
            foreach (KeyValuePair<string, PropertyData> pair in data)
            {
                session[pair.Key] = pair.Value.Value;
            }

            transformationType.GetProperty("Session").SetValue(transformation, session, null);
            transformationType.GetMethod("Initialize").Invoke(transformation, null);
            string output = (string)transformationType.GetMethod("TransformText").Invoke(transformation, null);
            // The errors the template itself reports (its Error calls) are kept in a protected Errors.
            PropertyInfo errors = transformationType.GetProperty("Errors", BindingFlags.Instance | BindingFlags.NonPublic);
            ThrowOnErrors((CompilerErrorCollection)errors.GetValue(transformation, null));

            return output;
        }

        /// <summary>
        /// A template that doesn't compile or run gives its first error, not a half-written file.
        /// </summary>
        private static void ThrowOnErrors(CompilerErrorCollection errors)
        {
            foreach (CompilerError error in errors)
            {
                if (!error.IsWarning)
                {
                    throw new InvalidOperationException(string.Format("{0}({1}): {2}", error.FileName, error.Line, error.ErrorText));
                }
            }
        }
    }
}

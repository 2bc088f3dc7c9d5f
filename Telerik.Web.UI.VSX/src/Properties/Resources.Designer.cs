namespace Telerik.Web.UI.VSX.Properties
{
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Telerik.Web.UI.VSX.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		
		internal static System.Drawing.Icon AddScenario {
			get {
				object obj = ResourceManager.GetObject("AddScenario", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon ConfigureProject {
			get {
				object obj = ResourceManager.GetObject("ConfigureProject", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon ConfigureToolbox {
			get {
				object obj = ResourceManager.GetObject("ConfigureToolbox", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon ConvertToAppplication {
			get {
				object obj = ResourceManager.GetObject("ConvertToAppplication", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon ConvertToSite {
			get {
				object obj = ResourceManager.GetObject("ConvertToSite", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon NewProject {
			get {
				object obj = ResourceManager.GetObject("NewProject", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon ProductIcon {
			get {
				object obj = ResourceManager.GetObject("ProductIcon", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Icon UpgradeProject {
			get {
				object obj = ResourceManager.GetObject("UpgradeProject", resourceCulture);
				return ((System.Drawing.Icon)(obj));
			}
		}
		
		internal static System.Drawing.Bitmap WizardFormBackground {
			get {
				object obj = ResourceManager.GetObject("WizardFormBackground", resourceCulture);
				return ((System.Drawing.Bitmap)(obj));
			}
		}
	}
}

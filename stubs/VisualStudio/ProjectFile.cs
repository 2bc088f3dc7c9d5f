// Stand-in for Visual Studio, which can't be had here. This file holds the MSBuild project file
// (.csproj/.vbproj) that the stand-in's projects read and write; every change is saved at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VisualStudio.StandIn
{
    sealed class ProjectFile
    {
        public const string CSharpProjectGuid = "{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}";
        public const string VisualBasicProjectGuid = "{F184B08F-C81C-45F6-A57F-5ABD9991F28F}";

        readonly string path;
        readonly XDocument document;
        readonly XNamespace ns;

        public ProjectFile(string path)
        {
            this.path = path;
            this.document = XDocument.Load(path);
            this.ns = this.document.Root.Name.Namespace;
        }

        public string FilePath
        {
            get { return this.path; }
        }

        public string Folder
        {
            get { return Path.GetDirectoryName(this.path); }
        }

        public bool IsVisualBasic
        {
            get { return string.Equals(Path.GetExtension(this.path), ".vbproj", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// SDK-style projects list no items: their files are the ones on disk.
        /// </summary>
        public bool IsSdkStyle
        {
            get { return this.document.Root.Attribute("Sdk") != null; }
        }

        /// <summary>
        /// The project's flavour GUIDs when it has any, else its language GUID.
        /// </summary>
        public string ProjectTypeGuids
        {
            get { return this.GetProperty("ProjectTypeGuids") ?? (this.IsVisualBasic ? VisualBasicProjectGuid : CSharpProjectGuid); }
        }

        /// <summary>
        /// Target framework version as major and minor, from TargetFrameworkVersion ("v4.0") or an
        /// SDK-style TargetFramework ("net48"); v2.0 when the file names none, as old projects did.
        /// </summary>
        public Version TargetFrameworkVersion
        {
            get
            {
                var version = this.GetProperty("TargetFrameworkVersion");
                if (version != null)
                {
                    return new Version(version.TrimStart('v', 'V'));
                }

                var moniker = this.GetProperty("TargetFramework");
                if (moniker != null && moniker.StartsWith("net") && moniker.Length >= 5 && char.IsDigit(moniker[3]) && char.IsDigit(moniker[4]))
                {
                    return new Version(moniker[3] - '0', moniker[4] - '0');
                }

                return new Version(2, 0);
            }
            set
            {
                if (this.GetProperty("TargetFramework") != null && this.GetProperty("TargetFrameworkVersion") == null)
                {
                    this.SetProperty("TargetFramework", "net" + value.Major + value.Minor);
                }
                else
                {
                    this.SetProperty("TargetFrameworkVersion", "v" + value.Major + "." + value.Minor);
                }
            }
        }

        public string TargetFrameworkMoniker
        {
            get
            {
                var version = this.TargetFrameworkVersion;
                var moniker = (this.GetProperty("TargetFrameworkIdentifier") ?? ".NETFramework") + ",Version=v" + version.Major + "." + version.Minor;
                var profile = this.GetProperty("TargetFrameworkProfile");
                return string.IsNullOrEmpty(profile) ? moniker : moniker + ",Profile=" + profile;
            }
            set
            {
                foreach (var part in value.Split(','))
                {
                    var pair = part.Split('=');
                    if (pair.Length == 1 && pair[0] != ".NETFramework")
                    {
                        this.SetProperty("TargetFrameworkIdentifier", pair[0]);
                    }
                    else if (pair.Length == 2 && pair[0] == "Version")
                    {
                        this.TargetFrameworkVersion = new Version(pair[1].TrimStart('v'));
                    }
                    else if (pair.Length == 2 && pair[0] == "Profile")
                    {
                        this.SetProperty("TargetFrameworkProfile", pair[1]);
                    }
                }
            }
        }

        /// <summary>
        /// The property elements of the PropertyGroups that have no condition.
        /// </summary>
        public IEnumerable<XElement> PlainProperties
        {
            get
            {
                return this.document.Root.Elements(this.ns + "PropertyGroup")
                    .Where(g => g.Attribute("Condition") == null)
                    .SelectMany(g => g.Elements());
            }
        }

        public string GetProperty(string name)
        {
            var element = this.PlainProperties.FirstOrDefault(e => e.Name.LocalName == name);
            return element == null ? null : element.Value;
        }

        public void SetProperty(string name, string value)
        {
            var element = this.PlainProperties.FirstOrDefault(e => e.Name.LocalName == name);
            if (element == null)
            {
                var group = this.document.Root.Elements(this.ns + "PropertyGroup").FirstOrDefault(g => g.Attribute("Condition") == null);
                if (group == null)
                {
                    group = new XElement(this.ns + "PropertyGroup");
                    this.document.Root.AddFirst(group);
                }

                element = new XElement(this.ns + name);
                group.Add(element);
            }

            element.Value = value;
            this.Save();
        }

        /// <summary>
        /// A property of the given configuration, e.g. OutputPath of "Debug", from the PropertyGroup
        /// whose condition names it; the plain value, or null, when none does.
        /// </summary>
        public string GetConfigurationProperty(string configuration, string name)
        {
            var element = this.document.Root.Elements(this.ns + "PropertyGroup")
                .Where(g => g.Attribute("Condition") != null && g.Attribute("Condition").Value.Contains("'" + configuration + "|"))
                .SelectMany(g => g.Elements(this.ns + name))
                .FirstOrDefault();
            return element == null ? this.GetProperty(name) : element.Value;
        }

        public IEnumerable<XElement> Items(string itemType)
        {
            return this.document.Root.Elements(this.ns + "ItemGroup").SelectMany(g => g.Elements(this.ns + itemType));
        }

        /// <summary>
        /// Adds the item to the first ItemGroup that holds items of its type, or to a new one; the
        /// caller saves.
        /// </summary>
        public XElement AddItem(string itemType, string include)
        {
            var item = new XElement(this.ns + itemType, new XAttribute("Include", include));
            var group = this.document.Root.Elements(this.ns + "ItemGroup").FirstOrDefault(g => g.Elements(this.ns + itemType).Any());
            if (group == null)
            {
                group = new XElement(this.ns + "ItemGroup");
                var last = this.document.Root.Elements(this.ns + "ItemGroup").LastOrDefault() ?? this.document.Root.Elements(this.ns + "PropertyGroup").LastOrDefault();
                if (last == null)
                {
                    this.document.Root.Add(group);
                }
                else
                {
                    last.AddAfterSelf(group);
                }
            }

            group.Add(item);
            return item;
        }

        /// <summary>
        /// Removes the item, and its ItemGroup when that is left empty; the caller saves.
        /// </summary>
        public void RemoveItem(XElement item)
        {
            var group = item.Parent;
            item.Remove();
            if (group != null && !group.HasElements)
            {
                group.Remove();
            }
        }

        public XName ElementName(string localName)
        {
            return this.ns + localName;
        }

        /// <summary>
        /// ProjectExtensions/VisualStudio/UserProperties, where Visual Studio keeps the project's
        /// persisted Globals as attributes.
        /// </summary>
        public XElement GetUserProperties(bool create)
        {
            var extensions = this.GetOrCreate(this.document.Root, "ProjectExtensions", create);
            var visualStudio = extensions == null ? null : this.GetOrCreate(extensions, "VisualStudio", create);
            return visualStudio == null ? null : this.GetOrCreate(visualStudio, "UserProperties", create);
        }

        public void Save()
        {
            this.document.Save(this.path);
        }

        XElement GetOrCreate(XElement parent, string name, bool create)
        {
            var element = parent.Element(this.ns + name);
            if (element == null && create)
            {
                element = new XElement(this.ns + name);
                parent.Add(element);
            }

            return element;
        }
    }
}

/*
 * Wraps an assembly given by a load string, either a rooted file path or an assembly display name,
 * and answers questions about it. The constructor classifies the string once through IsPath.
 * AssemblyName, Trial, TargetRuntime and PhysicalPath each compute on first read and cache the
 * result in a field. File existence and assembly loading go through the FileOperator and
 * AssemblyLoader members, which the public constructor fills and internal code can replace. Equals
 * combines these cached values, so comparing two wraps can trigger file reads and reflection-only
 * loads.
 */
using System;
using System.Reflection;

using System.IO;
using VSLangProj;
using Telerik.VSX.Internal.ProjectManagement;
using Telerik.VSX.Internal.Helpers;

namespace Telerik.VSX.Internal
{
    public class AssemblyWrap
    {
        private AssemblyWrapType type;
        private AssemblyName assemblyName;
        private bool isTrial;
        private bool isTrialInitialized;
        private string loadInformation;
        private TargetFramework targetRuntime;
        private bool targetRuntimeLoaded;
        private string physicalPath;

        public AssemblyWrap(string loadInformation)
        {
            this.loadInformation = loadInformation;
            this.type = GetAssemblyWrapType();
            this.FileOperator = new FileOperator();
            this.AssemblyLoader = AssemblyLoader.Instance;
        }

        /// <summary>
        /// The chained constructor runs first. Presetting the name keeps AssemblyName from reading
        /// the file, and makes Valid use a load instead of an existence check.
        /// </summary>
        internal AssemblyWrap(string loadInformation, AssemblyName assemblyName) : this(loadInformation)
        {
            this.assemblyName = assemblyName;
        }

        /// <summary>
        /// Sets nothing, so Type stays Path (value 0) and FileOperator and AssemblyLoader stay null
        /// until they are assigned.
        /// </summary>
        internal AssemblyWrap()
        {
        }

        public virtual AssemblyWrapType Type
        {
            get { return this.type; }
        }

        public virtual string LoadInformation
        {
            get { return this.loadInformation; }
        }

        public virtual AssemblyName AssemblyName
        {
            get
            {
                if (this.assemblyName == null)
                {
                    this.assemblyName = this.GetAssemblyName();
                }

                return this.assemblyName;
            }
        }

        public virtual bool Trial
        {
            get
            {
                if (!isTrialInitialized)
                {
                    isTrial = TrialChecker.CheckIsFileTrial(this.PhysicalPath);
                    isTrialInitialized = true;
                }

                return isTrial;
            }
        }

        public virtual bool Valid
        {
            get
            {
                // While no name has been read or given, a Path wrap counts as valid when its file
                // exists. Once AssemblyName has been read, it is validated by loading, like a GAC
                // wrap.
                if (this.assemblyName == null && this.type == AssemblyWrapType.Path)
                {
                    return this.FileOperator.CheckExists(this.LoadInformation);
                }

                return this.AssemblyLoader.ReflectionOnlyLoad(this.LoadInformation) != null;
            }
        }

        public virtual TargetFramework TargetRuntime
        {
            get
            {
                if (!this.targetRuntimeLoaded)
                {

                    // The result is cached even when it is Unsupported, so a failed lookup is not
                    // retried.
                    var targetRuntimeGetter = AssemblyTargetRuntimeGetter.GetInstance(AssemblyLoader);

                    this.targetRuntime = targetRuntimeGetter.GetTargetRuntime(this.LoadInformation);
                    this.targetRuntimeLoaded = true;
                }
                return targetRuntime;
            }
        }

        public virtual IFileOperator FileOperator
        {
            get;
            internal set;
        }

        internal virtual AssemblyLoader AssemblyLoader
        {
            get;
            set;
        }

        /// <summary>
        /// Only rooted strings count as paths, so "bin\A.dll" is treated as an assembly name.
        /// </summary>
        public static bool IsPath(string assemblyInformation)
        {
            return Path.IsPathRooted(assemblyInformation);
        }
        public virtual bool Equals(AssemblyWrap assemblyWrap)
        {
            // Identical load strings, ignoring case, are equal without touching any file, even
            // when neither is valid.
            if (string.Equals(this.LoadInformation, assemblyWrap.LoadInformation, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (!this.Valid || !assemblyWrap.Valid)
            {
                return false;
            }

            // A path wrap and a name wrap of the same assembly differ here, because Type comes
            // from the form of the load string.
            if (this.Type != assemblyWrap.Type)
            {
                return false;
            }

            if (!string.Equals(this.AssemblyName.FullName, assemblyWrap.AssemblyName.FullName, StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (this.Trial != assemblyWrap.Trial)
            {
                return false;
            }

            return true;
        }

        public string PhysicalPath
        {
            get
            {
                if (string.IsNullOrEmpty(this.physicalPath))
                {
                    if (IsPath(this.LoadInformation))
                    {
                        this.physicalPath = this.LoadInformation;
                    }
                    else
                    {
                        // A display name is resolved to a file through a reflection-only load and
                        // its Location. The value is cached only when it is non-empty.
                        this.physicalPath = this.AssemblyLoader.ReflectionOnlyLoad(this.LoadInformation).Location;
                    }
                }

                return this.physicalPath;
            }
        }

        private AssemblyWrapType GetAssemblyWrapType()
        {
            if (IsPath(this.LoadInformation))
            {
                return AssemblyWrapType.Path;
            }
            return AssemblyWrapType.GAC;
        }

        private AssemblyName GetAssemblyName()
        {
            if (this.type == AssemblyWrapType.Path)
            {
                // Path wraps read the name from the file's metadata; name wraps only parse the
                // display string and don't touch disk.
                return AssemblyName.GetAssemblyName(this.loadInformation);
            }
            return new AssemblyName(this.loadInformation);
        }
    }
}

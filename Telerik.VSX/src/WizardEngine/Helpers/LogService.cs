/*
 * Records wizard log entries, mirrors each one to the Visual Studio status bar and to an output
 * pane found by GUID, and summarises the stored entries by type. The four level methods all go
 * through CreateLogItem and then Log, so entries are created, displayed and stored in one place.
 * The entry list, the file operator and the output pane are created or looked up on first use, and
 * the pane lookup is repeated on later accesses while it fails. Reset clears only the stored
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EnvDTE;
using Telerik.VSX.Internal;
namespace Telerik.VSX.WizardEngine.Helpers
{
    public class LogService:ILogService
    {
        private IList<LogItem> logItems;
        private IFileOperator fileOperator;
        private OutputWindowPane outputWindow;
        /// <summary>
        /// The pane GUID that GetOutputPane compares against each pane in the Output window.
        /// </summary>
        private Guid generalOutputWindowPaneGuid = new Guid("{3C24D581-5591-4884-A571-9FE89915CD64}");

        #region ILogger Members

        /// <summary>
        /// Used to write to the status bar and to reach the Output window, so it must be set before
        /// anything is logged.
        /// </summary>
        public virtual DTE DTE { get; set; }

        public LogService(DTE dte)
        {
            this.DTE = dte;
        }

        /// <summary>
        /// Created on first access, so the list is never null when read.
        /// </summary>
        public IList<LogItem> LogItems
        {
            get
            {
                if (this.logItems == null)
                {
                    this.logItems = new List<LogItem>();
                }

                return this.logItems;
            }
        }

        public virtual IFileOperator FileOperator
        {
            get
            {
                if (this.fileOperator == null)
                {
                    this.fileOperator = new FileOperator();
                }
                return this.fileOperator;
            }
            // Lets code in the same assembly replace the default FileOperator.
            internal set
            {
                this.fileOperator = value;
            }
        }

        public virtual OutputWindowPane OutputWindow
        {
            get
            {
                // A null result from the lookup is not cached, so every access repeats
                // GetOutputPane until a pane is found.
                if (this.outputWindow == null)
                {
                    this.outputWindow = this.GetOutputPane();
                }

                return this.outputWindow;
            }
            // Lets code in the same assembly supply a pane and bypass the lookup.
            internal set
            {
                this.outputWindow = value;
            }
        }


        /// <summary>
        /// Clears only the stored entries; the status bar and the output pane keep their text.
        /// </summary>
        public void Reset()
        {
            this.LogItems.Clear();
        }

        public virtual void Error(string title, string subTitle, string details)
        {
            this.Log(LogItemType.Error, title, subTitle, details);
        }

        public virtual void Warning(string title, string subTitle, string details)
        {
            this.Log(LogItemType.Warning, title, subTitle, details);
        }

        public virtual void Success(string title, string subTitle, string details)
        {
            this.Log(LogItemType.Success, title, subTitle, details);
        }

        public virtual void Info(string title, string subTitle, string details)
        {
            this.Log(LogItemType.Info, title, subTitle, details);
        }

        /// <summary>
        /// Processed counts every entry, and each other total counts one type. For example, two
        /// errors, one warning and three successes give Processed 6, Failed 2, Warnings 1,
        /// Succeeded 3 and Info 0. Entries of any other type count only toward Processed, so the
        /// type totals can add up to less than Processed.
        /// </summary>
        public MainLogData GetMainLogData()
        {
            MainLogData mainData = new MainLogData();
            mainData.Processed = this.LogItems.Count;
            mainData.Failed = 0;
            mainData.Succeeded = 0;
            mainData.Warnings = 0;
            mainData.Info = 0;

            foreach (LogItem logItem in this.LogItems)
            {
                switch (logItem.LogItemType)
                {
                    case LogItemType.Error:
                        mainData.Failed++;
                        break;
                    case LogItemType.Warning:
                        mainData.Warnings++;
                        break;
                    case LogItemType.Success:                        
                        mainData.Succeeded++;
                        break;
                    case LogItemType.Info:                        
                        mainData.Info++;
                        break;
                    default:
                        break;
                }
            }

            return mainData;
        }        

        #region HelperClasses

        /// <summary>
        /// The totals returned by GetMainLogData.
        /// </summary>
        public class MainLogData
        {
            public int Processed { get; set; }
            public int Succeeded { get; set; }
            public int Warnings { get; set; }
            public int Failed { get; set; }
            public int Info { get; set; }
        }
        #endregion
        /// <summary>
        /// Overridable, so a subclass can create a different LogItem for every level method.
        /// </summary>
        protected virtual LogItem CreateLogItem(LogItemType logItemType, string title, string subTitle, string details)
        {
            return new LogItem(logItemType, title, subTitle, details);
        }
        #endregion

        #region other members        

        private void Log(LogItemType logItemType, string title, string subTitle, string details)
        {        
            var item = this.CreateLogItem(logItemType, title, subTitle, details);            

            this.Log(item);
        }

        /// <summary>
        /// The status bar is overwritten on each call, so it shows only the latest message, while
        /// the pane is brought forward and appended to. The entry is stored last, so an exception
        /// from the status bar or the pane leaves it unrecorded.
        /// </summary>
        private void Log(LogItem item )
        {            
            var message = item.ToString();

            this.DTE.StatusBar.Text = message;

            if (this.OutputWindow != null)
            {
                this.OutputWindow.Activate();
                this.OutputWindow.OutputString(message + Environment.NewLine);
            }            

            this.LogItems.Add(item);
        }

        /// <summary>
        /// Searches the Output window for the pane whose GUID equals generalOutputWindowPaneGuid.
        /// Returns null when no pane matches or when any step throws. A pane GUID string that the
        /// Guid constructor cannot parse also throws and ends the whole search.
        /// </summary>
        private OutputWindowPane GetOutputPane()
        {
            try
            {
                Window sysOutput = this.DTE.Windows.Item(EnvDTE.Constants.vsWindowKindOutput);
                OutputWindowPanes panes = ((OutputWindow)sysOutput.Object).OutputWindowPanes;
                foreach (OutputWindowPane pane in panes)
                {
                    Guid checked_guid = new Guid(pane.Guid);
                    if (checked_guid == this.generalOutputWindowPaneGuid)
                    {
                        return pane;
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;            
        }

        #endregion
    }
}

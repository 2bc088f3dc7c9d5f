using System;

namespace Telerik.VSX.WizardEngine.Helpers
{
    /// <summary>
    /// Represents a single entry for the Control Creation Log Source.
    /// </summary>
    public class LogItem : ILogItem
    {
        #region Fields
        // The title of the log item - (e.g. the name of the control type).
        private string title;
        // Additional information about the log item - (e.g. the name of the control added).
        private string subTitle;
        // Any error details if any - e.g. CodeDom elements when code creation failed.
        private string details;
        // The operation type the item represents.
        private LogItemType logItemType;

        #endregion

        #region Constructor
        /// <summary>
        /// Creates a new LogItem with the specified log item type.field values.
        /// </summary>
        /// <param name="logItemType">The operation type the new log item represents.</param>
        /// <param name="title">The log item title.</param>
        /// <param name="subTitle">Additional log item information.</param>
        /// <param name="details">Any error descritpion if any.</param>
        public LogItem(LogItemType logItemType, string title, string subTitle, string details)
        {
            this.logItemType = logItemType;
            this.details = details;
            this.title = title;
            this.subTitle = subTitle;
        }
        #endregion

        #region ILogItem Members

        /// <summary>
        /// Title, SubTitle and Details return the constructor values unchanged, so any of them may
        /// be null when the caller passed null.
        /// </summary>
        public string Title
        {
            get
            {
                return title;
            }
        }

        public string SubTitle
        {
            get
            {
                return subTitle;
            }
        }

        public string Details
        {
            get 
            {
                return details;
            }
        }

        /// <summary>
        /// Result is the name of the LogItemType value, so renaming an enum member changes the text
        /// shown for existing entries.
        /// </summary>
        public string Result
        {
            get {
                return logItemType.ToString();

            }
        }

        /// <summary>
        /// Gets the LogItem type.
        /// </summary>

        public LogItemType LogItemType
        {
            get { return logItemType; }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Reteives a string reprenstation of the current object.
        /// </summary>
        /// <returns>A string representation of the current object.</returns>
        public override string ToString()
        {
            // A null SubTitle or Details is formatted as empty text, so this never throws on
            // missing values.
            return String.Format("Telerik VSExtensions: {0}, {1} ({2})", Title, SubTitle, Details);
        }
        #endregion
    }
}

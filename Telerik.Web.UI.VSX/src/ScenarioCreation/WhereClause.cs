using System;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
    /// <summary>
    /// Filter expression paired with a descriptor for its single parameter.
    /// </summary>
    internal class WhereClause
    {
        public WhereClause(String expression, String parameterName, Type parameterType)
        {
            this.expression = expression;
            this.parameterDescriptor = new ParameterDescriptor(parameterName, parameterType);
            // A fresh GUID per instance, so two clauses with the same expression still have
            // distinct ids.
            this.id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Gets the id used for identification purposes.
        /// </summary>
        /// <value>The id.</value>
        public string Id
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the where clause expression.
        /// </summary>
        /// <value>The expression.</value>
        public string Expression
        {
            get { return expression; }
        }

        /// <summary>
        /// Gets or sets the parameter descriptor used in the where expression.
        /// </summary>
        /// <value>The parameter descriptor.</value>
        public ParameterDescriptor ParameterDescriptor
        {
            get { return parameterDescriptor; }
            set { parameterDescriptor = value; }
        }

        /// <summary>
        /// Gets or sets the name of the where clause parameter.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            // Name reads and writes through the current descriptor, so replacing
            // ParameterDescriptor also changes Name.
            get { return this.ParameterDescriptor.Name; }
            set { this.ParameterDescriptor.Name = value; }
        }

        /// <summary>
        /// Gets the value which will be used to initialize the default value for the parameter.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            // Computed on every read from the descriptor's display value.
            get { return this.ParameterDescriptor.GetDisplayValue(); }
        }

        private String id;
        private String expression;
        private ParameterDescriptor parameterDescriptor;
    }
}

/*
 * Holds the settings a LINQ data source wizard page set collects, such as context type, table,
 * query clauses and enabled edits. It also holds the input and output argument lists, which
 * SetArguments replaces together.
 */
using System.Collections.Generic;
using Telerik.VSX.WizardEngine;
using Telerik.VSX.WizardEngine.Configuration;

namespace Telerik.Web.UI.VSX.ScenarioCreation
{
	class LinqDataSourceCommonStorage : IPageSetDataStorage
	{
		private IList<ArgumentInfo> outputs;
		private IList<ArgumentInfo> inputs;
		private List<WhereClause> whereClauses;

		public LinqDataSourceCommonStorage(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
		{
			this.SetArguments(inputs, outputs);
		}

		public IList<ArgumentInfo> Outputs
		{
			get { return outputs; }
		}

		public IList<ArgumentInfo> Inputs
		{
			get { return inputs; }
		}

		public string DataSourceId { get; set; }
		public TypeItem ContextTypeName { get; set; }
		public string OrderBy { get; set; }
		public string Select { get; set; }
		public string GroupBy { get; set; }
		public string OrderGroupsBy { get; set; }
		public string TableName { get; set; }
		public bool EnableDeletes { get; set; }
		public bool EnableInserts { get; set; }
		public bool EnableUpdates { get; set; }
		public List<WhereClause> WhereClauses 
		{ 
			get
			{
				// Created on first read, so the getter does not return null. Assigning null is
				// allowed, and the next read gives a fresh empty list, dropping any earlier
				// clauses.
				if (this.whereClauses == null)
				{
					this.whereClauses = new List<WhereClause>();
				}

				return this.whereClauses;
			}

			set
			{
				this.whereClauses = value;
			}
		
		}

		public void SetArguments(IList<ArgumentInfo> inputs, IList<ArgumentInfo> outputs)
		{
			this.inputs = inputs;
			this.outputs = outputs;
		}
	}
}

// Stand-in for the themed control library Telerik.VSX.WinControls, which can't be had here: plain
// WinForms subclasses with only the members this code calls. This file holds the grid view, its
// template and the column and row collections it hands out.
using System;
using System.Collections;
using System.Collections.Generic;
using NotifyCollectionChangedAction = System.Collections.Specialized.NotifyCollectionChangedAction;
using NotifyCollectionChangedEventArgs = System.Collections.Specialized.NotifyCollectionChangedEventArgs;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.VSX.WinControls.Data;

namespace Telerik.VSX.WinControls.UI
{
    /// <summary>
    /// A DataGridView that selects whole rows. Columns, Rows and SelectedRows are views of the
    /// grid's own collections.
    /// </summary>
    public class RadGridView : DataGridView
    {
        private readonly GridViewTemplate masterGridViewTemplate;
        private readonly GridViewSelectedRowCollection selectedRows;

        public RadGridView()
        {
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.masterGridViewTemplate = new GridViewTemplate(this);
            this.selectedRows = new GridViewSelectedRowCollection(this);
        }

        public GridViewTemplate MasterGridViewTemplate
        {
            get { return this.masterGridViewTemplate; }
        }

        /// <summary>
        /// Held only: a DataGridView has no panel for grouping by a column.
        /// </summary>
        public bool ShowGroupPanel { get; set; }

        public new GridViewColumnCollection Columns
        {
            get { return new GridViewColumnCollection(base.Columns); }
        }

        public new GridViewRowCollection Rows
        {
            get { return new GridViewRowCollection(base.Rows); }
        }

        public new GridViewSelectedRowCollection SelectedRows
        {
            get { return this.selectedRows; }
        }

        /// <summary>
        /// A grid can't show through to its parent, so a see-through colour leaves the usual
        /// background in place instead of throwing.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? Color.Empty : value; }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            this.selectedRows.OnCollectionChanged();
        }

        internal DataGridViewSelectedRowCollection BaseSelectedRows
        {
            get { return base.SelectedRows; }
        }
    }

    /// <summary>
    /// The settings of the grid's rows as a whole.
    /// </summary>
    public class GridViewTemplate : ISupportInitialize
    {
        private readonly DataGridView grid;

        internal GridViewTemplate(DataGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Whether the grid offers a new row to type in: the grid's AllowUserToAddRows.
        /// </summary>
        public bool AllowAddNewRow
        {
            get { return this.grid.AllowUserToAddRows; }
            set { this.grid.AllowUserToAddRows = value; }
        }

        /// <summary>
        /// Held only: a DataGridView does not group rows.
        /// </summary>
        public bool EnableGrouping { get; set; }

        /// <summary>
        /// Nothing to defer: the designer's settings take effect as they are made.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A column of the grid: IsVisible, Width and ReadOnly are the DataGridViewColumn's.
    /// </summary>
    public class GridViewColumn
    {
        private readonly DataGridViewColumn column;

        internal GridViewColumn(DataGridViewColumn column)
        {
            this.column = column;
        }

        public bool IsVisible
        {
            get { return this.column.Visible; }
            set { this.column.Visible = value; }
        }

        public int Width
        {
            get { return this.column.Width; }
            set { this.column.Width = value; }
        }

        public bool ReadOnly
        {
            get { return this.column.ReadOnly; }
            set { this.column.ReadOnly = value; }
        }
    }

    /// <summary>
    /// The grid's columns by name.
    /// </summary>
    public class GridViewColumnCollection
    {
        private readonly DataGridViewColumnCollection columns;

        internal GridViewColumnCollection(DataGridViewColumnCollection columns)
        {
            this.columns = columns;
        }

        /// <summary>
        /// The column of that name, or null if there is none.
        /// </summary>
        public GridViewColumn this[string name]
        {
            get
            {
                DataGridViewColumn column = this.columns[name];
                return column != null ? new GridViewColumn(column) : null;
            }
        }
    }

    /// <summary>
    /// The grid's rows, each a DataGridViewRow.
    /// </summary>
    public class GridViewRowCollection : IEnumerable<DataGridViewRow>
    {
        private readonly DataGridViewRowCollection rows;

        internal GridViewRowCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public IEnumerator<DataGridViewRow> GetEnumerator()
        {
            foreach (DataGridViewRow row in this.rows)
            {
                yield return row;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// The grid's selected rows. CollectionChanged is raised, as a Reset, whenever the grid's
    /// selection changes.
    /// </summary>
    public class GridViewSelectedRowCollection
    {
        private readonly RadGridView grid;

        internal GridViewSelectedRowCollection(RadGridView grid)
        {
            this.grid = grid;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public int Count
        {
            get { return this.grid.BaseSelectedRows.Count; }
        }

        public DataGridViewRow this[int index]
        {
            get { return this.grid.BaseSelectedRows[index]; }
        }

        internal void OnCollectionChanged()
        {
            NotifyCollectionChangedEventHandler handler = this.CollectionChanged;
            if (handler != null)
            {
                handler(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }
    }
}

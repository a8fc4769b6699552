using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Class holding the set of cells within a layer of the grid.
    /// </summary>
    public class GridLayerExport
    {
        List<CellModelExport> _cells;

        /// <summary>
        /// Gets or sets the name of the layer.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets the list of cell models in the layer.
        /// </summary>
        public List<CellModelExport> Cells { get { return this._cells; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="GridLayerExport"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public GridLayerExport(String name)
        {
            Name = name;
            this._cells = new List<CellModelExport>();
        }

        /// <summary>
        /// Adds the specified export.
        /// </summary>
        /// 
        /// <param name="export">The export.</param>
        public void Add(CellModelExport export)
        {
            this._cells.Add(export);
        }

        /// <summary>
        /// Clears all cells from the layer.
        /// </summary>
        public void Clear()
        {
            this._cells.Clear();
        }

        /// <summary>
        /// Serializes this instance to JavaScript.
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            sb.AppendLine("name: \"" + this.Name + "\", cells: [");
            for (int i = 0; i < this._cells.Count; i++)
            {
                sb.Append(this._cells[i].Serialize());
                if (i < this._cells.Count - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            sb.Append("}");
            return sb.ToString();
        }
    }
}

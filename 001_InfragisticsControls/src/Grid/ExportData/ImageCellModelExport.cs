using System;
using System.Linq;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    /// <summary>
    /// Represents the class that represents an ImageCellModel.
    /// </summary>
    public class ImageCellModelExport : CellModelExport
    {
        /// <summary>
        /// Gets or sets the path of the image.
        /// </summary>
        /// <value>
        /// The image path.
        /// </value>
        public string ImagePath { get; set; }

        /// <summary>
        /// Gets the type of the export.
        /// </summary>
        /// 
        /// <value>
        /// The type.
        /// </value>
        protected override string Type
        {
            get
            {
                return "ImageCell";
            }
        }

        /// <summary>
        /// Serializes the override.
        /// </summary>
        /// <param name="sb">The StringBuilder.</param>
        /// <returns></returns>
        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("imagePath : \"" + EscapeString(this.ImagePath) + "\", ");
        }
    }
}

using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace solmeren
{
    /// <summary>
    /// Serializable style of a column's cells: the cell twin of DataGridViewHeaderCellSerializable,
    /// which also keeps the colours, the format and the null value.
    /// </summary>
    [Serializable()]
    class DataGridViewCellSerializable : DataGridViewCellStyle, ISerializable
    {
        public DataGridViewCellSerializable()
        {
        }

        /// <summary>
        /// Create other instance from serialized instance
        /// </summary>
        public DataGridViewCellSerializable(SerializationInfo info, StreamingContext context)
        {
            this.Alignment = (DataGridViewContentAlignment)info.GetValue("Alignment", typeof(DataGridViewContentAlignment));
            this.BackColor = (Color)info.GetValue("BackColor", typeof(Color));
            this.ForeColor = (Color)info.GetValue("ForeColor", typeof(Color));
            this.SelectionBackColor = (Color)info.GetValue("SelectionBackColor", typeof(Color));
            this.SelectionForeColor = (Color)info.GetValue("SelectionForeColor", typeof(Color));
            string sf = info.GetString("Font");
            // An unset font stays unset, so the grid's font is used.
            if (!string.IsNullOrEmpty(sf))
                this.Font = (Font)new FontConverter().ConvertFromInvariantString(sf);
            this.Format = info.GetString("Format");
            this.NullValue = info.GetValue("NullValue", typeof(object));
            this.Padding = (Padding)info.GetValue("Padding", typeof(Padding));
            this.WrapMode = (DataGridViewTriState)info.GetValue("WrapMode", typeof(DataGridViewTriState));
        }

        /// <summary>
        /// Serialize this instance
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Alignment", this.Alignment);
            info.AddValue("BackColor", this.BackColor);
            info.AddValue("ForeColor", this.ForeColor);
            info.AddValue("SelectionBackColor", this.SelectionBackColor);
            info.AddValue("SelectionForeColor", this.SelectionForeColor);
            info.AddValue("Font", this.Font == null ? null : new FontConverter().ConvertToInvariantString(this.Font));
            info.AddValue("Format", this.Format);
            info.AddValue("NullValue", this.NullValue);
            info.AddValue("Padding", this.Padding);
            info.AddValue("WrapMode", this.WrapMode);
        }
    }
}

/*
 * Holds one grid column's settings so they can be edited in a PropertyGrid, serialized, and
 * applied again to a grid column. While a live DataGridViewColumn is attached through the ref
 * constructor, most properties read and write that column directly. When no column is attached,
 * they read and write private backing fields instead. This is the case after the parameterless
 * constructor, or after deserialization, because the column reference is not serialized.
 * SetDataGridViewColumnProperties copies the stored values onto a grid column and falls back to
 * the grid's own defaults for style parts left unset. DynamicPropertyFilterAttribute marks the
 * image-only properties with the condition under which they should be shown.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace solmeren
{
    [Serializable()]
    class PropertyColumn : FilterablePropertyBase
    {
        /// <summary>
        /// These backing fields are used only while no live column is attached; otherwise the
        /// properties go straight to the column.
        /// </summary>
        private bool columnVisible;
        private bool columnFrozen;
        private int displayIndex;
        private int widthColumn;
        private string headerText;
        private string columnName;
        private DataGridViewCellSerializable customDGVCell;
        private DataGridViewHeaderCellSerializable custDGVHeaderCell;
        private DataGridViewImageCellLayout imageLayout;
        /// <summary>
        /// Because this reference is not serialized, it is null after deserialization, so every
        /// property then falls back to its backing field.
        /// </summary>
        [NonSerialized]
        private DataGridViewColumn dataGridViewColumn;
        private bool imageColumn;//для определения типа колонки. Colum or ImageColumn

        /// <summary>
        /// Only the column reference is kept, so later property edits change that column
        /// immediately; ImageColumn stays false for any column that is not a
        /// DataGridViewImageColumn.
        /// </summary>
        public PropertyColumn(ref DataGridViewColumn dgvc)
        {
            dataGridViewColumn = dgvc;
            if (dgvc is DataGridViewImageColumn)
                ImageColumn = true;
        }

        /// <summary>
        /// This leaves the instance detached, so all values live in the backing fields.
        /// </summary>
        public PropertyColumn()
        {
        }
        #region Properties
        [Browsable(false)]
        public DataGridViewCellSerializable CustomDataGridViewCell
        {
            get
            {
                return customDGVCell;
            }
            set
            {
                customDGVCell = value;
            }
        }
        [Browsable(false)]
        public DataGridViewHeaderCellSerializable CustomDataGridViewHeaderCell
        {
            get
            {
                // With a live column, each read builds a new header cell from the column's current
                // header style and replaces the stored one, so the serialized value tracks the
                // column at read time.
                if (dataGridViewColumn == null)
                    return custDGVHeaderCell;
                else
                {
                    custDGVHeaderCell = new DataGridViewHeaderCellSerializable();
                    custDGVHeaderCell.ApplyStyle(dataGridViewColumn.HeaderCell.Style);
                    return custDGVHeaderCell;
                }

            }
            set
            {
                custDGVHeaderCell = value;
            }
        }        
        /// <summary>
        /// RefreshProperties.All makes the PropertyGrid re-query every property when this changes,
        /// so the properties filtered on ImageColumn can appear or disappear.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        public bool ImageColumn
        {
            get
            {
                return imageColumn;
            }
            set
            {
                imageColumn = value;
            }
        }
        /// <summary>
        /// The string "True" matches the text form of a true bool, so this property is tied to
        /// ImageColumn being true.
        /// </summary>
        [DynamicPropertyFilter("ImageColumn", "True")]
        public DataGridViewImageCellLayout ImageLayout
        {
            get
            {
                // The field is returned both when detached and when the attached column is not an
                // image column.
                if (dataGridViewColumn == null)
                    return imageLayout;
                else if (dataGridViewColumn is DataGridViewImageColumn)
                    return ((DataGridViewImageColumn)dataGridViewColumn).ImageLayout;
                return imageLayout;
            }
            set
            {
                // A live non-image column has no layout, so the value is kept in the field in that
                // case as well.
                if (dataGridViewColumn is DataGridViewImageColumn)
                    ((DataGridViewImageColumn)dataGridViewColumn).ImageLayout = value;
                else
                    imageLayout = value;
            }
        }
        [DynamicPropertyFilter("ImageColumn", "True")]
        [Category("Column")]
        [Description("Indicates if Image is null")]
        public Image DefaultImage
        {
            get
            {
                // The live column's null value wins only when it actually holds an Image;
                // otherwise the stored cell style's NullValue is used, and it reads as null if
                // that value is not an Image.
                if (dataGridViewColumn != null && dataGridViewColumn.DefaultCellStyle.NullValue is Image)
                {
                    return (Image)dataGridViewColumn.DefaultCellStyle.NullValue;
                }
                else
                    return customDGVCell.NullValue as Image;
            }
            set
            {
                // When no column is attached, the assignment has no effect.
                if (dataGridViewColumn != null)
                {
                    dataGridViewColumn.DefaultCellStyle.NullValue = value;
                }
            }
        }
        /// <summary>
        /// This is read-only in the grid, and Equals uses it as the identity of the entry.
        /// </summary>
        [ReadOnly(true)]
        public string ColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }
        [Category("Column")]
        [DisplayName("Visible Column")]
        [Description("Indicates whether column visible")]
        public bool ColumnVisible
        {
            get
            {
                if (dataGridViewColumn == null)
                    return this.columnVisible;
                else
                    return dataGridViewColumn.Visible;
            }
            set
            {
                if (dataGridViewColumn == null)
                    this.columnVisible = value;
                else
                    dataGridViewColumn.Visible = value;
            }
        }
        
        [DisplayName("Frozen Column")]
        [Description("Indicates whether column frozen")]
        [Category("Column")]
        public bool ColumnFrozen
        {
            get
            {
                if (dataGridViewColumn == null)
                    return this.columnFrozen;
                else
                    return dataGridViewColumn.Frozen;
            }
            set
            {
                if (dataGridViewColumn == null)
                    this.columnFrozen = value;
                else
                    dataGridViewColumn.Frozen = value;
            }
        }
        [Category("Column")]
        [Description("Indicates display index column")]
        [DisplayName("Display Index")]
        public int DisplayIndex
        {
            get
            {
                if (dataGridViewColumn == null)
                    return this.displayIndex;
                else
                    return dataGridViewColumn.DisplayIndex;
            }
            set
            {
                if (dataGridViewColumn == null)
                    this.displayIndex = value;
                else
                    dataGridViewColumn.DisplayIndex = value;
            }
        }
        [Description("Width column")]
        [Category("Column")]
        [DisplayName("Width column")]
        public int WidthColumn
        {
            get
            {
                if (dataGridViewColumn == null)
                    return this.widthColumn;
                else
                    return dataGridViewColumn.Width;
            }
            set
            {
                if (dataGridViewColumn == null)
                    this.widthColumn = value;
                else
                    dataGridViewColumn.Width = value;
            }
        }
        [DisplayName("Header text column")]
        [Category("Column")]
        [Description("Header text column")]
        public string HeaderText
        {
            get
            {
                if (dataGridViewColumn == null)
                    return this.headerText;
                else
                    return dataGridViewColumn.HeaderText;
            }
            set
            {
                if (dataGridViewColumn == null)
                    this.headerText = value;
                else
                    dataGridViewColumn.HeaderText = value;
            }
        }
        #endregion
        /// <summary>
        /// Needs dgvc to already belong to a DataGridView and the stored cell style to be set,
        /// since both are dereferenced. Values are read through the properties, so if this instance
        /// is itself attached, they come from its live column rather than the fields.
        /// </summary>
        public void SetDataGridViewColumnProperties(DataGridViewColumn dgvc)
        {
            
            // First the stored style is merged in; then each part it left unset (Color.Empty,
            // NotSet or an empty format) is reset to the grid's default cell style. For example,
            // an Empty BackColor becomes the grid's default BackColor instead of keeping whatever
            // the column had before.
            dgvc.DefaultCellStyle.ApplyStyle(customDGVCell);
            if (customDGVCell.BackColor == Color.Empty)
            {
                dgvc.DefaultCellStyle.BackColor = dgvc.DataGridView.DefaultCellStyle.BackColor;
            }
            if (customDGVCell.ForeColor == Color.Empty)
            {
                dgvc.DefaultCellStyle.ForeColor = dgvc.DataGridView.DefaultCellStyle.ForeColor;
            }
            if (customDGVCell.SelectionBackColor == Color.Empty)
            {
                dgvc.DefaultCellStyle.SelectionBackColor = dgvc.DataGridView.DefaultCellStyle.SelectionBackColor;
            }
            if (customDGVCell.SelectionForeColor == Color.Empty)
            {
                dgvc.DefaultCellStyle.SelectionForeColor = dgvc.DataGridView.DefaultCellStyle.SelectionForeColor;
            }
            if (customDGVCell.Alignment == DataGridViewContentAlignment.NotSet)
            {
                dgvc.DefaultCellStyle.Alignment = dgvc.DataGridView.DefaultCellStyle.Alignment;
            }
            if (customDGVCell.WrapMode == DataGridViewTriState.NotSet)
            {
                dgvc.DefaultCellStyle.WrapMode = dgvc.DataGridView.DefaultCellStyle.WrapMode;
            }
            if (customDGVCell.Format == string.Empty)
            {
                dgvc.DefaultCellStyle.Format = dgvc.DataGridView.DefaultCellStyle.Format;
            }
            // The plain settings are copied unconditionally, including a width of 0 from a freshly
            // constructed detached instance.
            dgvc.Visible = this.ColumnVisible;
            dgvc.Frozen = this.ColumnFrozen;
            dgvc.Width = this.WidthColumn;
            dgvc.HeaderText = this.HeaderText;
            // The header follows the same pattern, but its fallback is the grid's column-header
            // default style rather than the cell default.
            dgvc.HeaderCell.Style.ApplyStyle(custDGVHeaderCell);
            if (dgvc.HeaderCell.Style.Alignment == DataGridViewContentAlignment.NotSet)
            {
                dgvc.HeaderCell.Style.Alignment = dgvc.DataGridView.ColumnHeadersDefaultCellStyle.Alignment;
            }
            if (dgvc.HeaderCell.Style.WrapMode == DataGridViewTriState.NotSet)
            {
                dgvc.HeaderCell.Style.WrapMode = dgvc.DataGridView.ColumnHeadersDefaultCellStyle.WrapMode;
            }
            // Only image columns take the layout and the null image, which matches the ImageColumn
            // filter on those two properties.
            if (dgvc is DataGridViewImageColumn)
            {
                ((DataGridViewImageColumn)dgvc).ImageLayout = this.ImageLayout;
                dgvc.DefaultCellStyle.NullValue = this.DefaultImage;
            }
            // -1 means the current position is kept; for example, a stored 3 moves the column to
            // display position 3.
            if (this.DisplayIndex  != -1)
            {
                dgvc.DisplayIndex = this.DisplayIndex ;
            }
        }
        

        /// <summary>
        /// Equality depends on ColumnName alone, so two entries with the same name compare equal
        /// even if every other setting differs.
        /// </summary>
        public override bool  Equals(object obj)
        {
            PropertyColumn pc = (PropertyColumn)obj;
            if (pc.ColumnName == this.ColumnName)
                return true;
            else return false;
        }


    }
    //создаем аттрибут для фильтрации свойств в PropertyGrid
    [AttributeUsage(AttributeTargets.Property,Inherited=true)]
    class DynamicPropertyFilterAttribute : Attribute
    {
        /// <summary>
        /// This names the property whose current value decides whether the marked property is
        /// shown.
        /// </summary>
        private string _propertyName;
        /// <summary>
        /// This is the text form that value must have for the marked property to be shown.
        /// </summary>
        private string _showOn;


        public string PropertyName
        {
            get { return _propertyName; }
        }
        public string ShowOn
        {
            get { return _showOn; }
        }

        /// <summary>
        /// The attribute only stores the two strings; the comparison itself happens wherever the
        /// attribute is read.
        /// </summary>
        public DynamicPropertyFilterAttribute(string propertyName, string value)
        {
            _propertyName = propertyName;
            _showOn = value;
        }


    }

}

/*
 * Defines a DataGridView image column whose cells are ErrorRowStateCell instances and hides its
 * image, image size and default style from the Properties window and designer serialization.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Lorlalia.Util
{
    public class ErrorRowStateColumn : DataGridViewImageColumn
    {
        public ErrorRowStateColumn()
        {
            // DataGridView clones this template for new rows, so cells added to this column are
            // ErrorRowStateCell instances.
            CellTemplate = new ErrorRowStateCell();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image
        {
            get
            {
                // Always null and read-only through this type, hiding the base column image.
                return null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSize
        {
            get
            {
                // Image is always null here, so this always yields Size.Empty.
                if (Image == null)
                    return Size.Empty;
                else
                    return Image.Size;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DataGridViewCellStyle DefaultCellStyle
        {
            get
            {
                // Returns the base style unchanged.
                return base.DefaultCellStyle;
            }
        }
    }
}

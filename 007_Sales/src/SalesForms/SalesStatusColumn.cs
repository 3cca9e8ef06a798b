/*
 * Shows a sales status as a coloured square image in a DataGridView column. The column installs
 * its own cell as the template, and each cell turns an int or bool value into one of the status
 * resources at formatting time. Other values fall back to the column's Image, which returns null,
 * so they draw no image.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;

namespace Sales.SalesForms
{
	/// <summary>
	/// Vevő státus oszlop.
	/// </summary>
	public class SalesStatusColumnColumn: DataGridViewImageColumn
	{
		public SalesStatusColumnColumn()
		{
			CellTemplate = new SalesStatusColumnCell();
		}
		
		/// <summary>
		/// Hides the base Image from the designer and property grid; because it returns null,
		/// ImageSize is always Size.Empty.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Image Image
		{
			get
			{
				return null;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Size ImageSize
		{
			get
			{
				if (Image == null)
				{
					return Size.Empty;
				}
				else
				{
					return Image.Size;
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DataGridViewCellStyle DefaultCellStyle
		{
			get
			{
				return base.DefaultCellStyle;
			}
		}
	}

	/// <summary>
	/// Vevő státus oszlop cella.
	/// </summary>
	public class SalesStatusColumnCell : DataGridViewImageCell
	{
		protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			Image statusImage = null;
			// A bool becomes 1 for true and 0 for false and is then matched against the
			// SalesStatuses values like an int; a value with no matching case leaves statusImage
			// null.
			if (value is int || value is bool)
			{
				int intValue;
				if (value is bool)
				{
					intValue = (bool)value ? 1 : 0;
				}
				else
				{
					intValue = (int)value;
				}
				switch (intValue)
				{
					case (int)SalesStatuses.Success:
						statusImage = Sales.Properties.Resources.green_square;
						break;
					case (int)SalesStatuses.Started:
						statusImage = Sales.Properties.Resources.yellow_square;
						break;
					case (int)SalesStatuses.Partner:
						statusImage = Sales.Properties.Resources.orange_square;
						break;
					case (int)SalesStatuses.Budget:
						statusImage = Sales.Properties.Resources.braun_square;
						break;
					case (int)SalesStatuses.Order:
						statusImage = Sales.Properties.Resources.black_square;
						break;
					case (int)SalesStatuses.Canceled:
						statusImage = Sales.Properties.Resources.red_square;
						break;
				}

			}

			if (statusImage != null)
			{
				return statusImage;
			}

			// The as cast yields null when the cell sits in another column type, and then null is
			// returned.
			if (OwningRowStateColumn != null)
			{
				return OwningRowStateColumn.Image; 
			}
			return null;
		}
		private SalesStatusColumnColumn OwningRowStateColumn
		{
			get { return this.OwningColumn as SalesStatusColumnColumn; }
		}
	}
}

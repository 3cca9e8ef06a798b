namespace Cobra.Custom
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// A Cobra szerkesztőmezők közös őse: szövegdoboz, amely egy típusos értéket (Value) szerkeszt.
    /// Az üres mező értéke null; adatkötésnél a DBNull null-ként jön be, és a null DBNull-ként
    /// megy vissza az adatforrásba.
    /// </summary>
    public class EditBase : TextBox
    {
        private readonly DataField mDataField;
        private object mValue;
        private object mCommittedValue;
        private bool mSettingText;

        /// <summary>
        /// Az érték megváltozott (a "Value" tulajdonság változásjelzője az adatkötésnek).
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// A felhasználó által módosított érték véglegesítve (a mező elhagyásakor).
        /// </summary>
        public event EventHandler DataChangeCommitted;

        public EditBase()
        {
            mDataField = new DataField(this);
            DataBindings.CollectionChanged += new CollectionChangeEventHandler(DataBindings_CollectionChanged);
        }

        /// <summary>
        /// A mező adata (IsNull, Value).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataField DataField
        {
            get { return mDataField; }
        }

        /// <summary>
        /// A mező értéke; üres mezőnél null.
        /// </summary>
        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return mValue; }
            set
            {
                object lValue = (value == null || value == DBNull.Value) ? null : ConvertValue(value);
                mValue = lValue;
                mCommittedValue = lValue;
                SetText(FormatValue(lValue));
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// A beállított értéket a mező típusára alakítja.
        /// </summary>
        protected virtual object ConvertValue(object value)
        {
            return value;
        }

        /// <summary>
        /// Az érték megjelenített szövege (null esetén üres).
        /// </summary>
        protected virtual string FormatValue(object value)
        {
            return (value == null) ? string.Empty : value.ToString();
        }

        /// <summary>
        /// A beírt szöveg értéke; üres vagy értelmezhetetlen szövegnél null.
        /// </summary>
        protected virtual object ParseText(string text)
        {
            return (text.Length == 0) ? null : text;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        protected virtual void OnDataChangeCommitted(EventArgs e)
        {
            if (DataChangeCommitted != null)
            {
                DataChangeCommitted(this, e);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!mSettingText)
            {
                mValue = ParseText(Text);
                OnValueChanged(EventArgs.Empty);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            // A beírt szöveg az érték szabályos alakjára áll vissza.
            SetText(FormatValue(mValue));
            if (!Equals(mValue, mCommittedValue))
            {
                mCommittedValue = mValue;
                OnDataChangeCommitted(EventArgs.Empty);
            }
            base.OnValidated(e);
        }

        private void SetText(string text)
        {
            if (Text == text)
            {
                return;
            }
            mSettingText = true;
            try
            {
                Text = text;
            }
            finally
            {
                mSettingText = false;
            }
        }

        private void DataBindings_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            Binding lBinding = e.Element as Binding;
            if (e.Action == CollectionChangeAction.Add && lBinding != null && lBinding.PropertyName == "Value")
            {
                lBinding.Parse += new ConvertEventHandler(Binding_Parse);
            }
        }

        private void Binding_Parse(object sender, ConvertEventArgs e)
        {
            // Üres mező: DBNull az adatforrásba.
            if (e.Value == null)
            {
                e.Value = DBNull.Value;
            }
        }
    }
}

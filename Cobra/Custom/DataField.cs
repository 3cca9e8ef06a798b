namespace Cobra.Custom
{
    /// <summary>
    /// Egy szerkesztőmező adata: az érték, és hogy üres-e (null).
    /// </summary>
    public class DataField
    {
        private readonly EditBase mEdit;

        internal DataField(EditBase edit)
        {
            mEdit = edit;
        }

        /// <summary>
        /// A mező értéke; üres mezőnél null.
        /// </summary>
        public object Value
        {
            get { return mEdit.Value; }
        }

        /// <summary>
        /// Igaz, ha a mező üres.
        /// </summary>
        public bool IsNull
        {
            get { return mEdit.Value == null; }
        }
    }
}

namespace Cobra.Conto.Partner
{
    using Cobra.Custom;

    /// <summary>
    /// Choosing a contact person of a partner: a combo box; SalesDialog's designer places it hidden
    /// and sets nothing on it of its own.
    /// </summary>
    public class ContactEdit : CComboBox
    {
    }
}

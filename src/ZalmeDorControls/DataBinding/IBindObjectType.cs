namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// A binding source that can tell whether its current row is a new, not yet saved record.
    /// </summary>
    public interface IBindObjectType
    {
        bool IsNew { get; }
    }

    /// <summary>
    /// Lets the navigator close the new-row state of a binding source on save or cancel.
    /// </summary>
    internal interface INewRowSource
    {
        void EndNew();
        void CancelNew();
    }
}

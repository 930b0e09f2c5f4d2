using System.Windows.Forms;

namespace ZalmeDor.DataBinding
{
    /// <summary>
    /// Factory for a custom grid column, identified by CollumnType.
    /// </summary>
    public interface IDGColumnBuilder
    {
        DataGridViewColumn CreateCollumn();

        DataGridViewColumn CreateCollumn(object[] constructorValues);

        string CollumnType { get; }
    }
}

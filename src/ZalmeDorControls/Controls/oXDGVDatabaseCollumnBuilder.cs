/*
 * Builds DGVDatabaseCollumn instances for the data-binding layer, either with no arguments or from
 * three values, and reports its column type name as a fixed string.
 */
using System.Windows.Forms;
using ZalmeDor.DataBinding;

namespace ZalmeDor.Controls
{
    public class oXDGVDatabaseCollumnBuilder: IDGColumnBuilder
    {
        public oXDGVDatabaseCollumnBuilder()
        {
 
        }

        #region IDGColumnBuilder Members

        public DataGridViewColumn CreateCollumn()
        {
            return new DGVDatabaseCollumn();
        }

        public DataGridViewColumn CreateCollumn(object[] constructorValues)
        {
            // A null array or fewer than three values gives a default column. Otherwise the first
            // three values are cast to string in order and any extra values are ignored; a
            // non-string value makes the cast throw.
            if (constructorValues == null || constructorValues.Length < 3) {
                return CreateCollumn();
            } 
            return new DGVDatabaseCollumn((string)constructorValues[0],
                (string)constructorValues[1], (string)constructorValues[2]);
        }

        public string CollumnType
        {
            get { return "DGVDatabaseCollumn"; }
        }

        #endregion
    }
}

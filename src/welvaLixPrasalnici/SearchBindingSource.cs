/*
 * Binds CSearch items; each created item starts as a new, default-constructed CSearch.
 */
using System.Windows.Forms;

using welvaLix.Data;
using ZalmeDor.DataBinding;

namespace welvaLix.Prasalnici
{
    public class SearchBindingSource : oXBindingSource<CSearch>
    {
        public override CSearch CreateBindObject()
        {
            return new CSearch();
        }
    }
}

using System.Windows.Forms;

using welvaLix.Data;
using ZalmeDor.DataBinding;

namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Binding source for the cadastral class box and popup of the queries screen; each new item
    /// starts as an empty CKlasiKatastar.
    /// </summary>
    public class KatastarBindingSource : oXBindingSource<CKlasiKatastar>
    {
        public override CKlasiKatastar CreateBindObject()
        {
            return new CKlasiKatastar();
        }
    }
}

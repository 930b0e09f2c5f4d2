/*
 * Binds CNivoUrbPlanirawe items; each item the binding source creates starts as a new,
 * default-constructed CNivoUrbPlanirawe.
 */
using System.Windows.Forms;

using welvaLix.Data;
using ZalmeDor.DataBinding;

namespace welvaLix.Prasalnici
{
    public class NivoUrbPlaniraweBindingSource : oXBindingSource<CNivoUrbPlanirawe>
    {
        public override CNivoUrbPlanirawe CreateBindObject()
        {
            return new CNivoUrbPlanirawe();
        }
    }
}

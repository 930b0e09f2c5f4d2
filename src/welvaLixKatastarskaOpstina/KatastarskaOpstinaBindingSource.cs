/*
 * Binding source for CKatastarskaOpstina records; CreateBindObject returns a new
 * CKatastarskaOpstina instance for the generic base.
 */
using ZalmeDor.DataBinding;
using welvaLix.Data;
namespace welvaLix.KatastarskaOpstina
{
    public class KatastarskaOpstinaBindingSource : oXBindingSource<CKatastarskaOpstina>
    {
        public override CKatastarskaOpstina CreateBindObject()
        {
            return new CKatastarskaOpstina();
        }
    }
}

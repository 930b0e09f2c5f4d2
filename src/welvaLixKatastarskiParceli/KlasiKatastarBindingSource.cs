/*
 * The assembly attribute marks this assembly with the Addin class, whose BildItems registers the
 * cadastral parcels workspace after the base items. The file also declares binding sources for
 * planning levels, cadastral opstini, parcel lists and cadastral classes, each of which creates a
 * new empty item of its type.
 */
[assembly: welvaLix.KatastarskiParceli.Addin]

namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor;
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using welvaLix.KatastarskiParceli;
    using System.Windows.Forms;

    public class NivoUrbPlaniraweBindingSource : oXBindingSource<CNivoUrbPlanirawe>
    {
        public override CNivoUrbPlanirawe CreateBindObject()
        {
            return new CNivoUrbPlanirawe();
        }
    }

    public class KatastarskaOpstinaBindingSource : oXBindingSource<CKatastarskaOpstina>
    {
        public override CKatastarskaOpstina CreateBindObject()
        {
            return new CKatastarskaOpstina();
        }
    }

    public class KatastarskiParceliListaBindingSource : oXBindingSource<CParcela>
    {
        public override CParcela CreateBindObject()
        {
            return new CParcela();
        }
    }

    public class KatastarBindingSource : oXBindingSource<CKlasiKatastar>
    {
        public override CKlasiKatastar CreateBindObject()
        {
            return new CKlasiKatastar();
        }
    }

    public class Addin : AddinAttribute
    {

        /// <summary>
        /// The base items are built first, and then the workspace addin is added.
        /// </summary>
        public override void BildItems()
        {
            base.BildItems();

            calreNiaAddins.AddAddin(new WorkspaceAddin());
        }
    }
}

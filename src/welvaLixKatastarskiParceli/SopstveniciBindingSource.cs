/*
 * Typed binding sources for road classes, parcels, zones, area classes and parcel owners. Each
 * differs only in its item type and in CreateBindObject, which returns a new, empty instance of
 * that type.
 */
namespace welvaLix.KatastarskiParceli
{
    using ZalmeDor.Controls.Popup;
    using ZalmeDor.DataBinding;
    using welvaLix.Data;
    using welvaLix.DatabaseProviders;
    using welvaLix.KatastarskiParceli;
    using System.Windows.Forms;

    public class PatistaBindingSource : oXBindingSource<CKlasiPatista>
    {
        public override CKlasiPatista CreateBindObject()
        {
            return new CKlasiPatista();
        }
    }

    /// <summary>
    /// ParceliPopup and ImotenListPopup use this source both for their private result list and for
    /// their visible list.
    /// </summary>
    public class ParceliBindingSource : oXBindingSource<CParcela>
    {
        public override CParcela CreateBindObject()
        {
            return new CParcela();
        }
    }

    public class ZoniBindingSource : oXBindingSource<CZona>
    {
        public override CZona CreateBindObject()
        {
            return new CZona();
        }
    }

    public class OpfatBindingSource : oXBindingSource<CKlasiOpfat>
    {
        public override CKlasiOpfat CreateBindObject()
        {
            return new CKlasiOpfat();
        }
    }

    public class SopstveniciBindingSource : oXBindingSource<CSopstvenikParcela>
    {
        public override CSopstvenikParcela CreateBindObject()
        {
            return new CSopstvenikParcela();
        }
    }
}

/*
 * Declares an add-in through an assembly attribute and, when it builds its items, registers the
 * password-change dialog builder with the shared dialog factory.
 */
using ZalmeDor;

[assembly: welvaLix.Dialogs.Addin]

namespace welvaLix.Dialogs
{
    public class Addin:AddinAttribute
    {
        public Addin()
        {
            

        }

        public override void BildItems()
        {
            base.BildItems();
            // Runs after the base items are built and adds the builder to the factory's static
            // instance.
            ZalmeDor.GUI.CIDEDialogFcatory.Factory.AddBuilder(new ChangeLicePassword.ucChangeLicePasswordBuilder());
        }
    }
}

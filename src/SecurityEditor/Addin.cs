/*
 * Applied to its own assembly as an attribute, it registers the security editor workspace add-in
 * and passes this assembly to the menu service when items are built.
 */
using ZalmeDor.Services;
using ZalmeDor;

[assembly: SecurityEditor.Addin]

namespace SecurityEditor
{
    public class Addin : ZalmeDor.AddinAttribute
    {
        public Addin()
        {
        }

        public  override void BildItems()
        {
            base.BildItems();
            calreNiaAddins.AddAddin(new WorkspaceAddin());
            // OptionsMenuSecurutyEditor
            IMenuService menuSvc = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
            menuSvc.AddMenuCommand((this.GetType().Assembly));
        }

    }
}

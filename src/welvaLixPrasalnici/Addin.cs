using ZalmeDor;

[assembly: welvaLix.Prasalnici.Addin]

namespace welvaLix.Prasalnici
{
    /// <summary>
    /// Add-in entry point; adds the queries screen's workspace add-in when items are built.
    /// </summary>
    public class Addin : AddinAttribute
    {
        public override void BildItems()
        {
            base.BildItems();
            calreNiaAddins.AddAddin(new WorkspaceAddin());
        }
    }
}

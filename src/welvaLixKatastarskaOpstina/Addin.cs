/*
 * Registers itself as an assembly-level add-in attribute, and its BildItems override adds a
 * WorkspaceAddin after the base items.
 */
using ZalmeDor;

[assembly: welvaLix.KatastarskaOpstina.Addin]

namespace welvaLix.KatastarskaOpstina
{
    public class Addin : AddinAttribute
    {
        public Addin()
        {
        }

        public override void BildItems()
        {
            base.BildItems();
            calreNiaAddins.AddAddin(new WorkspaceAddin());

        }
    }
}

using ZalmeDor.DataBinding;
using ZalmeDor.Security;
using welvaLix.Data;

namespace SecurityEditor
{
    /// <summary>
    /// Binding source for the permissions of a group; CPermission has no parameterless
    /// constructor, so a new row is an empty permission.
    /// </summary>
    public class PermissionBindingSource : oXBindingSource<CPermission>
    {
        public override CPermission CreateBindObject()
        {
            return new CPermission("", "", 0);
        }
    }

    /// <summary>
    /// Binding source for the persons of a group.
    /// </summary>
    public class LicaBindingSource : oXBindingSource<CLice>
    {
        public override CLice CreateBindObject()
        {
            return new CLice();
        }
    }
}

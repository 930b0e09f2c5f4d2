/*
 * Gives typed static access to the CLice stored under the key "Lice" in BaseGlobal.Global; the
 * cast throws if another type is stored there.
 */
using ZalmeDor.Global;
using welvaLix.Data;

namespace welvaLix
{
    public class oXGlobal:BaseGlobal
    {
        protected oXGlobal()
        {
        }
        public static CLice Lice { get { return (CLice)BaseGlobal.Global["Lice"]; } }
    }
}

using welvaLix.Data;

namespace welvaLix.Dialogs.ChangeLicePassword
{
    /// <summary>
    /// The change-password dialog; its name is the dialog factory's key for it.
    /// </summary>
    public interface IChangeLicePassword
    {
        /// <summary>
        /// The person whose password is changed.
        /// </summary>
        CLice Lice { get; }
    }
}

/*
 * Declares the value kinds a configuration entry can have and the contract for such an entry. The
 * entry keeps its value and its default as strings, with a type tag, a length and a limit.
 * Read-only members expose the value and the default as object, and a MultilangIme.
 */
using System;

namespace welvaLix.Data
{
    /// <summary>
    /// The values are numbered 0 to 3 explicitly, so String is also the default value of the enum.
    /// </summary>
    public enum ConfigObjectEnumeration
    {
        String = 0,
        Int = 1,
        Float =2,
        Double=3
    };
    /// <summary>
    /// Interface for configuration objects
    /// </summary>
    public interface IConfigObject
    {
        string ImeID
        {
            get;
            set;
        }
        string Vrednost
        {
            get;
            set;
        }
        ConfigObjectEnumeration Type
        {
            get;
            set;
        }
        int Dolzina
        {
            get;
            set;
        }
        string Opis
        {
            get;
            set;
        }
        object ObjectVrednost
        {
            get;
        }
        int Ogranicuvanje
        {
            get;
            set;
        }
        string DefaultVrednost
        {
            get;
            set;
        }
        object ObjectDefaultVrednost
        {
            get;
        }
        string MultilangIme
        {
            get;
        }
    }
}

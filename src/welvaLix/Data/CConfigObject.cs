/*
 * Describes one configuration entry whose current and default values are kept as raw strings. Type
 * decides how ObjectVrednost and ObjectDefaultVrednost turn that text into an object: Int, Float
 * and Double are parsed, and String or any other member returns the text unchanged. The
 * KonfigCollumn attributes set a resource key for the header, a width and an order for each grid
 * column: MultilangIme at 0, ObjectDefaultVrednost at 2, ObjectVrednost at 3 and MultilangOpis at
 * 4. ImeID and Opis hold keys, which the Multilang properties resolve through Language.GetString
 * on every read.
 */
using System;
using System.Text;
using ZalmeDor.DataBinding;
using System.Xml.Serialization;
using ZalmeDor.Security;
using ZalmeDor.oXMultiLang;

namespace welvaLix.Data
{
    /// <summary>
    /// Can only be applied to properties; HeaderText, Width and Index come from
    /// oXDataGridCollumnAttribute, and this subclass only gives the config grid its own attribute
    /// type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KonfigCollumnAttribute : oXDataGridCollumnAttribute
    {
        public KonfigCollumnAttribute() : base() { }      
    }

    public class CConfigObject : IConfigObject
    {
        /// <summary>
        /// No initializer, so Type starts at the enum's zero value until it is assigned.
        /// </summary>
        private ConfigObjectEnumeration m_Type;
        private int m_Dolzina = 0;
        private int m_Ogranicuvanje = 0;
        private string m_ImeID = "";
        private string m_Vrednost = "";
        private string m_Opis = "";

        /// <summary>
        /// Starts as String.Empty, the same as m_Vrednost, so ObjectDefaultVrednost parses an empty
        /// string unless a default is set.
        /// </summary>
        private string m_DefaultVrednost = String.Empty;

        public CConfigObject()
        {
        }

        public string ImeID
        {
            get { return m_ImeID; }
            set { m_ImeID = value; }
        }
        public int Dolzina
        {
            get { return m_Dolzina; }
            set { m_Dolzina = value; }
        }
        public string Opis
        {
            get { return m_Opis; }
            set { m_Opis = value; }
        }
        
        public string Vrednost
        {
            get { return m_Vrednost; }
            set { m_Vrednost = value; }
        }

        public ConfigObjectEnumeration Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public int Ogranicuvanje
        {
            get { return m_Ogranicuvanje; }
            set { m_Ogranicuvanje = value; }
        }

        [KonfigCollumn(HeaderText = "STR_Config_Vreadnost", Width = 200, Index = 3)]
        public object ObjectVrednost
        {
            get
            {
                // Starting from the raw string means any Type value not handled by the switch
                // returns the stored text.
                object retVal = m_Vrednost;
                switch (m_Type)
                {
                    case ConfigObjectEnumeration.String:
                        retVal = (object)m_Vrednost;
                        break;
                    case ConfigObjectEnumeration.Int:
                        // int.Parse throws FormatException on "" or on text that is not a number,
                        // so an Int entry whose Vrednost is still the initial "" throws on read.
                        retVal = (object)(int.Parse(m_Vrednost));
                        break;
                    case ConfigObjectEnumeration.Float:
                        // float.Parse and double.Parse follow the current culture, so "1.5" parses
                        // as 1.5 where '.' is the decimal separator and fails or reads differently
                        // where ',' is.
                        retVal = (object)(float.Parse(m_Vrednost));
                        break;
                    case ConfigObjectEnumeration.Double:
                        retVal = (object)(double.Parse(m_Vrednost));
                        break;
                }
                return retVal;
            }
        }

        public string DefaultVrednost
        {
            get { return m_DefaultVrednost; }
            set { m_DefaultVrednost = value; }
        }

        [KonfigCollumn(HeaderText = "STR_Config_Default_Vrednost", Width = 200, Index = 2)]
        public object ObjectDefaultVrednost
        {
            get
            {
                // Same parsing as ObjectVrednost, applied to DefaultVrednost, so a default that
                // does not match Type throws in the same way.
                object retVal = m_DefaultVrednost;
                switch (m_Type)
                {
                    case ConfigObjectEnumeration.String:
                        retVal = (object)m_DefaultVrednost;
                        break;
                    case ConfigObjectEnumeration.Int:
                        retVal = (object)(int.Parse(m_DefaultVrednost));
                        break;
                    case ConfigObjectEnumeration.Float:
                        retVal = (object)(float.Parse(m_DefaultVrednost));
                        break;
                    case ConfigObjectEnumeration.Double:
                        retVal = (object)(double.Parse(m_DefaultVrednost));
                        break;
                }
                return retVal;
            }
        }

        [KonfigCollumn(HeaderText = "STR_Config_ImeID", Width = 200, Index = 0)]
        public string MultilangIme
        {
            // ImeID is treated as a language key rather than display text, and the lookup runs
            // again on every get.
            get { return Language.GetString(m_ImeID); }
        }

        [KonfigCollumn(HeaderText = "STR_Config_Opis", Width = 200, Index = 4)]
        public string MultilangOpis
        {
            // Opis is also passed through as a key, so the text stored in Opis must be a resource
            // key for the grid to show a translation.
            get { return Language.GetString(m_Opis); }
        }
    }
}

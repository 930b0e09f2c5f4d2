/*
 * Record for a person entry with a login name, full name, language, active marker, password,
 * operator numbers and a selection flag. Three column attribute types sit on the same properties,
 * so one object can feed three grids that each have their own widths and order.
 * LiceCollumnAtrribute lists Lice, LiceIme, Jazik and Aktivno; the SecurityEditor pair list Lice
 * and LiceIme, and the edit variant also lists Selected.
 */
using System;
using ZalmeDor.DataBinding;
using ZalmeDor.Security;

namespace welvaLix.Data
{
    /// <summary>
    /// Subclass of the grid column attribute; its positional constructor sets m_HeaderText
    /// directly.
    /// </summary>
    public class LiceCollumnAtrribute : ZalmeDor.DataBinding.oXDataGridCollumnAttribute
    {
        public LiceCollumnAtrribute() : base() { }
        public LiceCollumnAtrribute(string headerText)
        {
            m_HeaderText = headerText;
        }
    }

    public class CLice
    {
        private int m_SifraFiskalen = 0;
        private bool m_Selected = false;
        /// <summary>
        /// LiceID starts at -1 rather than 0, while Operator and OperatorskoMesto start at 1.
        /// </summary>
        private int m_LiceID = -1;
        private string m_Lice = "";
        private string m_LiceIme = "";
        private int m_Operator = 1;
        private int m_OperatorskoMesto = 1;
        /// <summary>
        /// Aktivno is a string rather than a bool, and it is shown under the header "active".
        /// </summary>
        private string m_Aktivno = "";
        private string m_Jazik = "";
        /// <summary>
        /// Password carries none of the three column attributes, so none of the attribute-driven
        /// column sets name it.
        /// </summary>
        private string m_Password = "";

        public CLice()
        {

        }


        /// <summary>
        /// The same Index 10 appears in all three grids, but the width is 50 in the Lice grid and
        /// 75 in both security grids.
        /// </summary>
        [LiceCollumnAtrribute(HeaderText = "Lice", Width = 50, Index = 10)]
        [SecurityEditorCollumn(HeaderText = "Lice", Width = 75, Index = 10)]
        [SecurityEditorEditCollumn(HeaderText = "Lice", Width = 75, Index = 10)]
        public string Lice
        {
            get { return m_Lice; }
            set { m_Lice = value; }
        }

        [SecurityEditorEditCollumn(HeaderText="ImePrezime", Width=250, Index=20)]
        [LiceCollumnAtrribute(HeaderText = "ImePrezime", Width = 200, Index = 20)]
        [SecurityEditorCollumn(HeaderText = "ImePrezime", Width = 250, Index =20)]
        public string LiceIme
        {
            get { return m_LiceIme; }
            set { m_LiceIme = value; }
        }
        public int Operator
        {
            get { return m_Operator; }
            set { m_Operator = value; }
        }
        public int SifraFiskalen
        {
            get { return m_SifraFiskalen; }
            set { m_SifraFiskalen = value; }
        }
        public int OperatorskoMesto
        {
            get { return m_OperatorskoMesto; }
            set { m_OperatorskoMesto = value; }
        }

        [LiceCollumnAtrribute(HeaderText = "Jazik", Width = 50, Index = 30)]
        public string Jazik
        {
            get { return m_Jazik; }
            set { m_Jazik = value; }
        }

        [LiceCollumnAtrribute(HeaderText="active", Width=50, Index=40)]
        public string Aktivno
        {
            get { return m_Aktivno; }
            set { m_Aktivno = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }

        /// <summary>
        /// Listed only in the edit grid, with an empty header and width 25, after Lice (10) and
        /// LiceIme (20).
        /// </summary>
        [SecurityEditorEditCollumn(HeaderText="",Width=25,Index=30)]
        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public int LiceID
        {
            get { return m_LiceID; }
            set { m_LiceID = value; }
        }
     
    }
}

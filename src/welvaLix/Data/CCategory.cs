/*
 * Serializable record pairing a name and description with a Guid ID that the constructor fills
 * with a new Guid, so every new instance gets a distinct ID unless it is overwritten.
 */
using System;

namespace welvaLix.Data
{
    [Serializable]
    public class CCategory
    {
        private Guid m_ID;
        private String m_Name;
        private String m_Description;

        public CCategory()
        {
            m_ID = Guid.NewGuid();
        }
        public Guid ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        public String Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public String Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
    }
}

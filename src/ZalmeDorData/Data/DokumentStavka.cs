/*
 * Plain field-backed implementation of IDokumetStavka. Every property is virtual so subclasses can
 * add behaviour, and Dispose does nothing.
 */
using ZalmeDor.DataBinding ;
using System.Windows.Forms;

namespace ZalmeDor.Data
{
	/// <summary>
	/// Summary description for DokumentStavka.
	/// </summary>
	public class DokumentStavka :  IDokumetStavka
	{
		/// <summary>
		/// A new item starts with DokumentID -1 and empty strings, not null, until a setter assigns
		/// otherwise.
		/// </summary>
		protected int			m_DokumentID = -1 ;
		protected string		m_DokumentNumeracia = "" ;
		protected string		m_StavkaID	= "" ;
		protected string		m_Opis     	= "" ;

		public DokumentStavka()
		{
		}

		virtual public int DokumentID
		{
			set
			{
				m_DokumentID = value ;				
			}
			get
			{
				return m_DokumentID ;
			}
		}

		virtual public string DokumentNumeracia
		{
			set
			{
				m_DokumentNumeracia = value ;
			}
			get
			{
				return m_DokumentNumeracia ;
			}
		}

		virtual public string StavkaID
		{
			set
			{
				m_StavkaID = value ;
			}
			get
			{
				return m_StavkaID ;
			}
		}

		virtual public string Opis
		{
			set
			{
				m_Opis = value ;
			}
			get
			{
				return m_Opis ;
			}
		}

		#region IDokumetStavka Members

		virtual public void Dispose()
		{
		}

		#endregion
	}
}

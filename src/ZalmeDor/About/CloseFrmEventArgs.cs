using System;
using System.Windows.Forms;



using ZalmeDor.SendMail;


namespace ZalmeDor.About
{
	/// <summary>
	/// Summary description for CloseFrmEventArgs.
	/// </summary>
	public class CloseFrmEventArgs : System.EventArgs
	{
		/// <summary>
		/// Holds no fields, so an instance carries nothing beyond System.EventArgs.
		/// </summary>
		public CloseFrmEventArgs()
		{
		}

	}

}

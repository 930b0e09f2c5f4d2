using ZalmeDor;

[assembly: LicaZaRabota.Addin]

namespace LicaZaRabota
{
	/// <summary>
	/// Summary description for Addin.
	/// </summary>
	public class Addin:AddinAttribute
	{
		#region Constructors...

		/// <summary>
		/// Initializes a new instance of the <see cref="Addin"/> class.
		/// </summary>
		public Addin()
		{
		
		}

		#endregion

		#region Methods...

		/// <summary>
		/// Builds the items.
		/// </summary>
		public override void BildItems()
		{
			// Base items are built before the workspace entry is registered.
			base.BildItems();

			// A new WorkspaceAddin is created each time this runs, and its constructor also adds a
			// permission.
			ZalmeDor.calreNiaAddins.AddAddin(new WorkspaceAddin());
  		
		}

		#endregion
	}

}

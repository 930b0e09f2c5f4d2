/*
 * Grid column attribute whose string constructor stores header text in inherited m_HeaderText.
 */
using ZalmeDor.DataBinding;

public class SopstveniciColumnAttribute : oXDataGridCollumnAttribute
{
	public SopstveniciColumnAttribute()
	{
	}

    public SopstveniciColumnAttribute(string headerText)
        : base()
    {
        this.m_HeaderText = headerText;
    }
}

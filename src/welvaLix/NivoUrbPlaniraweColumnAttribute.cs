/*
 * Grid column attribute whose string constructor stores the header text in inherited m_HeaderText.
 */
using ZalmeDor.DataBinding;

public class NivoUrbPlaniraweColumnAttribute : oXDataGridCollumnAttribute
{
	public NivoUrbPlaniraweColumnAttribute()
	{
	}

    public NivoUrbPlaniraweColumnAttribute(string headerText)
        : base()
    {
        m_HeaderText = headerText;
    }
}

/*
 * Grid column attribute whose string constructor stores the header text in inherited m_HeaderText.
 */
using ZalmeDor.DataBinding;

public class KatastarskaOpstinaColumnAttribute : oXDataGridCollumnAttribute
{
	public KatastarskaOpstinaColumnAttribute()
	{
	}

    public KatastarskaOpstinaColumnAttribute(string headerText)
        :base()
    {
        m_HeaderText = headerText;
    }
}

using System;
using ZalmeDor.GUI;
using welvaLix.Data;

namespace welvaLix.Dialogs.ChangeLicePassword
{
    public class ucChangeLicePasswordBuilder : ZalmeDor.GUI.AbstractIDEDialogBuilder
    {

        #region IDEBuilder Members

        public override IDialogContent Build()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override ZalmeDor.GUI.IDialogContent Build(object[] constructorValues)
        {
            // The first value must be the person (CLice); any other type passes null, and an empty
            // array throws.
            return new ucChangeLicePassword(constructorValues[0] as CLice);
        }

        public override string Type
        {
            get
            {
                // Simple interface name without namespace, not the control's own type name.
                return typeof(IChangeLicePassword).Name;
            }
        }

        #endregion
    }

}

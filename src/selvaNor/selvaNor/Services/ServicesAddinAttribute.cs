using System;
using ZalmeDor;
using ZalmeDor.Services;
using welvaLix.Services;

[assembly: selvaNor.Services.ServicesAddinAttribute]

namespace selvaNor.Services
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ServicesAddinAttribute : AddinAttribute
    {
        public ServicesAddinAttribute()
            : base()
        {
        }
       
        public override void BildItems()
        {
            // Adds the security, print and document-number services before the base class builds
            // its own items.
            oXServices.AddNewService(new SecurityService());
            oXServices.AddNewService(new PrintService());
            oXServices.AddNewService(new DokumentNumberService());
            base.BildItems();
        }

    }
}

using System;
using ZalmeDor;
using ZalmeDor.Services;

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
            // Adds the security service before the base class builds its own items.
            oXServices.AddNewService(new SecurityService());
            base.BildItems();
        }

    }
}

using System.Collections.Generic;
using welvaLix.IServices;
using welvaLix.Data;
using ZalmeDor.Services;

namespace welvaLix.Services
{
    public class PrintService : AbstractService,IPrintService
    {
        public PrintService():base() 
        {
        }

        /// <summary>
        /// Empty stub: printing a parcel or a parcel list does nothing and raises no error.
        /// </summary>
        public void PrintPodatociParcela(CParcela Parcela)
        {
           
        }

        public void PrintSpisokParceli(List<CParcela> Parcela)
        {
            
        }
    }
}

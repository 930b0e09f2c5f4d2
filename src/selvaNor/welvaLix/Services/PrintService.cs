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
        /// Both calls are handed on to CPrint, which shows the report preview.
        /// </summary>
        public void PrintPodatociParcela(CParcela Parcela)
        {
            new welvaLix.Printing.CPrint().PrintPodatociParcela(Parcela);
        }

        public void PrintSpisokParceli(List<CParcela> Parceli)
        {
            new welvaLix.Printing.CPrint().PrintSpisokParceli(Parceli);
        }
    }
}

/*
 * Declares two service contracts: one takes a single CParcela or a list of them, the other returns
 * an int id and three strings.
 */
using System.Collections.Generic;
using welvaLix.Data;

namespace welvaLix.IServices
{
    public interface IPrintService
    {
        void PrintPodatociParcela(CParcela Parcela);
        void PrintSpisokParceli(List<CParcela> Parceli);
    }

    public interface IDokumentNumberService
    {
        int GetDokumentID();
        string GetDokumentBroj(string dokumentNumeracia);
        string GetTuzbaArhivkiBroj();
        string GetIzvrsitelSifra();
    }
}

using System;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DMSForms.Tests
{
    /// <summary>
    /// Kieruje klucze programu do osobnej gałęzi rejestru (rejestr Mono), aby testy nie ruszały
    /// ustawień użytkownika.
    /// </summary>
    static class Rejestr
    {
        public static void Ustaw()
        {
            ParProg.KluczProgramu = @"Software\DMSForms.Tests\" + Guid.NewGuid().ToString("N");
            ParProg.KluczBazy = ParProg.KluczProgramu + @"\Bazy danych";
            ParProg.KluczStanowiska = ParProg.KluczProgramu + @"\Stanowisko";
            FunReg.ProgKeyCreate();
        }
    }
}

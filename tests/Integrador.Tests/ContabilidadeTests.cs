/*
 * Tests /contabilidade, which copies procCTe and procEvento files for a date range into a
 * destination folder, controlled by a flag and an optional CNPJ. Two CT-e are sent with today's
 * emission time, the second to another DEST, and each gets an event. The sorted list of exported
 * files is then compared under three argument sets.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>/contabilidade: the day's authorized CT-e and events copied for the accountant.</summary>
    [Collection("Sefaz")]
    public class ContabilidadeTests
    {
        readonly Sefaz sefaz;
        public ContabilidadeTests(Sefaz sefaz) { this.sefaz = sefaz; }

        [Fact]
        public void ExportaCTeEEventosDoDiaPorPastaECNPJ()
        {
            using (var programa = new Programa(sefaz))
            {
                // Issued today, so the CT-e (dated by dhEmi) and the events (dated by dhRegEvento)
                // are in the same day folder whatever day the test runs.
                string hoje = DateTime.UtcNow.AddHours(-3).ToString("yyyy-MM-dd");
                Func<string, int, string, string[]> enviar = (tag, campo, valor) =>
                {
                    string lote = Path.Combine(programa.TxtRemessa, programa.Lote("lote-rodo.txt", RecepcaoTests.NovoNumero(), tag, campo, valor));
                    // Replaces the template's fixed emission time with midnight of hoje before
                    // sending.
                    File.WriteAllText(lote, File.ReadAllText(lote).Replace("2026-12-13T10:00:00", hoje + "T00:00:00"));
                    return programa.Enviar("lote-rodo.txt");
                };
                string[] a = enviar(null, 0, null);
                // The second CT-e goes to another recipient and gets a correction letter.
                string[] b = enviar("DEST", 1, "22333444000181");
                string[] ea = ConsultaTests.Evento(programa, "110111", a[4], "/cancelamento", a[4], a[6], "CANCELAMENTO DE TESTE DO INTEGRADOR");
                string[] eb = ConsultaTests.Evento(programa, "110110", b[4], "/cartacorrecao", ConsultaTests.LoteCCe(programa, b[4]));
                string destino = Path.Combine(programa.Pasta, "contabil");
                Func<string[], string[]> exportar = args =>
                {
                    Assert.True(programa.Rodar(60, new[] { "/contabilidade", hoje, hoje, destino }.Concat(args).ToArray()), "/contabilidade did not end");
                    // Lists every file under destino as a sorted relative path; Length + 1 also
                    // drops the separator.
                    return Directory.GetFiles(destino, "*", SearchOption.AllDirectories).Select(f => f.Substring(destino.Length + 1)).OrderBy(f => f).ToArray();
                };
                string[] deA = { a[6] + "_v4.00-procCTe.xml", ea[12] + "_v4.00-procEvento.xml" };
                string[] deB = { b[6] + "_v4.00-procCTe.xml", eb[12] + "_v4.00-procEvento.xml" };

                // With "s" all four files land directly in destino, without day folders.
                Assert.Equal(deA.Concat(deB).OrderBy(f => f), exportar(new[] { "s" }));
                // Splitting the date on '-' turns it into the nested year, month and day folders.
                string dia = Path.Combine(hoje.Split('-'));
                // With "n" and this CNPJ, only the first CT-e and its cancellation are expected,
                // inside the day folders. The listing must contain only this run's files.
                Assert.Equal(deA.Select(f => Path.Combine(dia, f)).OrderBy(f => f), exportar(new[] { "n", "33444555000181" }));
                // Filtering by the emitter's CNPJ must export nothing.
                Assert.Empty(exportar(new[] { "s", Ambiente.CNPJ }));
            }
        }
    }
}

using System.IO;
using Xunit;
using static WindowsFormsApp1.Tests.PastaDoJogo;

namespace WindowsFormsApp1.Tests
{
    public class PwInterfacesTests
    {
        [Fact]
        public void botaoDeVersaoVoltaOHistoricoPara80()
        {
            using (var pasta = new PastaDoJogo())
            using (var form = abrirJanela())
            {
                clicar(form, "buttonVersionHistory");
                Assert.Equal("80 0", File.ReadAllText(Path.Combine(pasta.Raiz, "config", "element", "version.sw")));
            }
        }

        [Fact]
        public void janelaVerificaOPacoteDaInterfaceAoAbrir()
        {
            using (var pasta = new PastaDoJogo())
            {
                using (var form = abrirJanela())
                    Assert.Equal("ArquivosCyroLin.cyrolin não encontrado!", log(form));
                File.WriteAllText(Path.Combine(pasta.Element, "ArquivosCyroLin.cyrolin"), "");
                using (var form = abrirJanela())
                    Assert.Equal("Verificando arquivos...", log(form));
            }
        }
    }
}

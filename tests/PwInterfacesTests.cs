/*
 * Tests of the window's own behaviour: the history button, the package check on load and the
 * download of the extraction tool. Each test builds a fresh game folder. The download test serves
 * the tool's bytes from a local HTTP listener and counts the requests.
 */
using System.IO;
using System.Net;
using System.Threading.Tasks;
using WindowsFormsApp1.Resources;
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
                // The package is left empty, so the expected message depends on the file's
                // presence alone.
                File.WriteAllText(Path.Combine(pasta.Element, "ArquivosCyroLin.cyrolin"), "");
                using (var form = abrirJanela())
                    Assert.Equal("Verificando arquivos...", log(form));
            }
        }

        [Fact]
        public void verificacaoBaixaOCyrolinSoQuandoFalta()
        {
            using (var pasta = new PastaDoJogo())
            using (var servidor = new HttpListener())
            using (var form = new PwInterfaces())
            {
                byte[] ferramenta = File.ReadAllBytes("cyrolin.exe");
                File.Delete("cyrolin.exe");
                int pedidos = 0;
                servidor.Prefixes.Add("http://127.0.0.1:8731/");
                servidor.Start();
                // This background loop answers every request with the saved tool. GetContext
                // blocks, and the loop ends when disposing the listener makes GetContext throw.
                Task.Run(() =>
                {
                    while (true)
                    {
                        var contexto = servidor.GetContext();
                        pedidos++;
                        contexto.Response.OutputStream.Write(ferramenta, 0, ferramenta.Length);
                        contexto.Response.Close();
                    }
                });

                var pck = new PckComandos();
                pck.verificarDescompactador(form);
                Assert.Equal(ferramenta, File.ReadAllBytes("cyrolin.exe"));
                Assert.Equal("Download de Arquivos Necessários Concluídos!", log(form));
                Assert.Equal(100, barra(form));

                // With the tool now present, a second check must not request it again, so the
                // count stays at one.
                pck.verificarDescompactador(form);
                Assert.Equal(1, pedidos);
            }
        }
    }
}

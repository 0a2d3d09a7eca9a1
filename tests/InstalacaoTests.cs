/*
 * Integration tests that build real packages in a temporary game folder, click one install button
 * and then check the files on disk. The new-version path is expected to replace loose folders and
 * swap packages. The old-version path is expected to merge the installer's files into the existing
 * packages.
 */
using System.IO;
using WindowsFormsApp1.Resources;
using Xunit;
using static WindowsFormsApp1.Tests.PastaDoJogo;

namespace WindowsFormsApp1.Tests
{
    public class InstalacaoTests
    {
        [Fact]
        public void versaoNovaMoveAsPastasDoPacoteEAbreOLauncher()
        {
            using (var pasta = new PastaDoJogo())
            {
                // The installer package holds one folder per target package, named after the
                // package plus ".files", so its contents map onto interfaces.pck and surfaces.pck.
                empacotar("ArquivosCyroLin.cyrolin", "interfaces.pck.files/interfaces/janela.xml", "novo",
                    "surfaces.pck.files/surfaces/fundo.dds", "novo");
                empacotar("interfaces.pck", "interfaces/janela.xml", "velho");
                // This is not an archive. The final check expects interfaces.pck to hold exactly
                // this text afterwards.
                File.WriteAllText("fonts.pck", "fontes");
                Directory.CreateDirectory("interfaces");
                Directory.CreateDirectory("surfaces");
                // This file is absent from the installer, so the assertion that it is gone shows
                // the interfaces folder is replaced, not merged.
                File.WriteAllText("interfaces/antigo.xml", "velho");
                byte[] interfacesAntigo = File.ReadAllBytes("interfaces.pck");

                using (var form = abrirJanela())
                {
                    clicar(form, "buttonNewVersion");
                    Assert.Equal("Abrindo Patch para atualizar!", log(form));
                    Assert.Equal(100, barra(form));
                }

                Assert.Equal("novo", File.ReadAllText("interfaces/janela.xml"));
                Assert.Equal("novo", File.ReadAllText("surfaces/fundo.dds"));
                Assert.False(File.Exists("interfaces/antigo.xml"));
                // The original interfaces.pck must survive byte for byte as backup.pck.
                Assert.Equal(interfacesAntigo, File.ReadAllBytes("backup.pck"));
                Assert.Equal("fontes", File.ReadAllText("interfaces.pck"));
                Assert.False(Directory.Exists("ArquivosCyroLin.cyrolin.files"));
            }
        }

        [Fact]
        public void versaoAntigaSubstituiOsArquivosERecompactaOsPacotes()
        {
            using (var pasta = new PastaDoJogo())
            {
                empacotar("ArquivosCyroLin.cyrolin", "interfaces.pck.files/interfaces/janela.xml", "novo",
                    "interfaces.pck.files/interfaces/dialogo/caixa.xml", "novo",
                    "surfaces.pck.files/surfaces/fundo.dds", "novo");
                // so_antigo.xml exists only in the old package. Finding it after the install shows
                // new files are added over the package's existing contents.
                empacotar("interfaces.pck", "interfaces/janela.xml", "velho", "interfaces/so_antigo.xml", "velho");
                empacotar("surfaces.pck", "surfaces/fundo.dds", "velho");
                byte[] interfacesAntigo = File.ReadAllBytes("interfaces.pck");

                using (var form = abrirJanela())
                {
                    clicar(form, "buttonOldVersion");
                    Assert.Equal("Instalação Concluída!", log(form));
                }

                Assert.Equal(interfacesAntigo, File.ReadAllBytes("backup.pck"));
                // Directory.Delete throws if these folders are missing, so the test expects the
                // install to leave them behind. Removing them makes the re-extraction below
                // reflect only what the rewritten packages hold.
                Directory.Delete("interfaces.pck.files", true);
                Directory.Delete("surfaces.pck.files", true);
                var pck = new PckComandos();
                pck.extrairArquivo("interfaces.pck");
                pck.extrairArquivo("surfaces.pck");
                Assert.Equal("novo", File.ReadAllText("interfaces.pck.files/interfaces/janela.xml"));
                Assert.Equal("novo", File.ReadAllText("interfaces.pck.files/interfaces/dialogo/caixa.xml"));
                Assert.Equal("velho", File.ReadAllText("interfaces.pck.files/interfaces/so_antigo.xml"));
                Assert.Equal("novo", File.ReadAllText("surfaces.pck.files/surfaces/fundo.dds"));
            }
        }
    }
}

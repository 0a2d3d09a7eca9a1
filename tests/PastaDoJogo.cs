/*
 * Fixture shared by both test classes through using static. Each instance owns a throwaway folder
 * tree, and the static helpers drive the form by looking controls up by name. Parallel runs are
 * disabled because the fixture changes the process-wide current directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WindowsFormsApp1.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsApp1.Tests
{
    // Lays out a game folder, with the stand-ins' builds, in a temporary directory and makes its element folder the current directory.
    public class PastaDoJogo : IDisposable
    {
        public readonly string Raiz;
        public readonly string Element;
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory
        /// before it is switched, and Dispose can restore it.
        /// </summary>
        private readonly string anterior = Environment.CurrentDirectory;

        public PastaDoJogo()
        {
            Raiz = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Element = Path.Combine(Raiz, "element");
            Directory.CreateDirectory(Element);
            Directory.CreateDirectory(Path.Combine(Raiz, "config", "element"));
            // This sits one level above element, under config. The history-button test expects it
            // rewritten to "80 0".
            File.WriteAllText(Path.Combine(Raiz, "config", "element", "version.sw"), "123 4");
            Directory.CreateDirectory(Path.Combine(Raiz, "launcher"));
            // Both executables must exist in the test output folder, or File.Copy throws. Launcher
            // goes into a sibling launcher folder, and cyrolin goes into element beside the
            // packages.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe"), Path.Combine(Raiz, "launcher", "Launcher.exe"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cyrolin.exe"), Path.Combine(Element, "cyrolin.exe"));
            Environment.CurrentDirectory = Element;
        }

        // Opens the main window as the program does: its Load runs the checks.
        public static PwInterfaces abrirJanela()
        {
            var form = new PwInterfaces();
            form.Show();
            return form;
        }

        // Packs pairs of path and content into the package through PckComandos itself.
        public static void empacotar(string pacote, params string[] arquivosEConteudos)
        {
            // Arguments alternate between path and content, so an odd count throws
            // IndexOutOfRangeException at i + 1.
            for (int i = 0; i < arquivosEConteudos.Length; i += 2)
            {
                string arquivo = Path.Combine(pacote + ".files", arquivosEConteudos[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(arquivo));
                File.WriteAllText(arquivo, arquivosEConteudos[i + 1]);
            }
            // Packing uses the program's own compactarArquivo, so these inputs depend on it.
            // Deleting the folder afterwards leaves only the package file.
            new PckComandos().compactarArquivo(pacote + ".files");
            Directory.Delete(pacote + ".files", true);
        }

        public static string log(PwInterfaces form) => form.Controls["labelLogInstalacao"].Text;

        public static int barra(PwInterfaces form) => ((ProgressBar)form.Controls["barraProgresso"]).Value;

        public static void clicar(PwInterfaces form, string botao) => ((Button)form.Controls[botao]).PerformClick();

        public void Dispose()
        {
            // The directory is restored first so the tree is not the process's current directory
            // when it is deleted.
            Environment.CurrentDirectory = anterior;
            Directory.Delete(Raiz, true);
        }
    }
}

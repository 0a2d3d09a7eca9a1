// Stand-in for the package tool cyrolin.exe, outside code that can't be had here.
// A package is a zip archive; it does only what the program calls:
//   -x FILE         unpacks FILE into the folder FILE.files, overwriting what stands there
//   -c NAME.files   packs that folder back into NAME, replacing it
using System;
using System.IO;
using System.IO.Compression;

namespace Cyrolin
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "-x")
            {
                using (ZipArchive pacote = ZipFile.OpenRead(args[1]))
                {
                    foreach (ZipArchiveEntry entrada in pacote.Entries)
                    {
                        string destino = Path.Combine(args[1] + ".files", entrada.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(destino));
                        if (entrada.Name != "")
                        {
                            entrada.ExtractToFile(destino, true);
                        }
                    }
                }
                return 0;
            }
            if (args.Length == 2 && args[0] == "-c" && args[1].EndsWith(".files"))
            {
                string pacote = args[1].Substring(0, args[1].Length - ".files".Length);
                File.Delete(pacote);
                ZipFile.CreateFromDirectory(args[1], pacote);
                return 0;
            }
            Console.Error.WriteLine("uso: cyrolin -x ARQUIVO | -c ARQUIVO.files");
            return 1;
        }
    }
}

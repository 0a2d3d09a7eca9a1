using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace WindowsFormsApp1.Resources
{
    class PckComandos
    {
        /// <summary>
        /// Bare file name: with UseShellExecute false the tool is found through the normal process
        /// search order, not in one fixed folder. verificarDescompactador downloads it into the
        /// current directory.
        /// </summary>
        private static string PCKEXTRACTOR = "cyrolin.exe";

        public PckComandos()
        {

        }

        /// <summary>
        /// The path is relative to the current directory, which the child process inherits. Output
        /// is expected in "&lt;arquivo&gt;.files", e.g. "ArquivosCyroLin.cyrolin" gives
        /// "ArquivosCyroLin.cyrolin.files", the folder the install methods read from.
        /// </summary>
        public void extrairArquivo(string arquivo)
        {
            // -x "nomeArquivoPck"
            var procedure = new ProcessStartInfo{
                FileName = PCKEXTRACTOR,
                Arguments = "-x \"" + arquivo + "\"",
                UseShellExecute = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true
            };

            using (Process process = Process.Start(procedure))
            {
                // Blocks until the tool exits, so the next step finds the extracted or packed
                // result complete. The calling thread stays busy meanwhile.
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Takes an extracted ".files" folder relative to the current directory, e.g.
        /// "interfaces.pck.files".
        /// </summary>
        public void compactarArquivo(string arquivo)
        {
            // -c "caminho mais nome do arquivo.files"
            var procedure = new ProcessStartInfo {
                FileName = PCKEXTRACTOR,
                Arguments = "-c \"" + arquivo + "\"",
                UseShellExecute = false,
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true
            };

            using (Process process = Process.Start(procedure))
            {
                process.WaitForExit();
            }
        }

        public void mudarVersaoHistory()
        {
            string caminhoAtual = Environment.CurrentDirectory;
            DirectoryInfo dirInfoCaminhoAtual = new DirectoryInfo(caminhoAtual);
            DirectoryInfo parent = dirInfoCaminhoAtual.Parent;
            // Looks one level above the current directory, so the current directory must have a
            // parent. At a drive root, Parent is null here.
            string caminho = Path.Combine(parent.FullName, "config\\element\\version.sw");
            FileInfo arquivoVersao = new FileInfo(caminho);

            // Only IOException is handled. Other errors, such as UnauthorizedAccessException,
            // reach the caller.
            try
            {
                // The whole file is replaced by "80 0", not edited in place.
                if (arquivoVersao.Exists)
                {
                    // lê o conteúdo do arquivo
                    string file = File.ReadAllText(arquivoVersao.FullName);

                    // Escreve no arquivo
                    File.WriteAllText(arquivoVersao.FullName, "80 0");

                } 
                else
                {
                    MessageBox.Show("Problema ao achar arquivo");

                    return;
                }
            }
            catch (IOException ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show("Problema ao mudar o arquivo: " + ex.Message);
            }
        }

        public void verificarArquivos(string nomeArquivo, PwInterfaces form)
        {
            if (File.Exists(nomeArquivo))
            {
                form.mudarLogInstalacao("Verificando arquivos...");
                return;
            }
            else
            {
                form.mudarLogInstalacao(nomeArquivo + " não encontrado!");
            }
        }

        /// <summary>
        /// Downloads only when cyrolin.exe is missing, and an existing copy is never replaced. The
        /// log and progress bar change only after an actual download.
        /// </summary>
        public void verificarDescompactador(PwInterfaces form)
        {
            // Verificando se o arquivo cyrolin.exe esta no mesmo diretorio que o executavel da aplicação
            string caminhoAtual = Environment.CurrentDirectory;
            DirectoryInfo dirInfo = new DirectoryInfo(caminhoAtual);
            FileInfo cyrolin = new FileInfo(dirInfo.FullName + @"\cyrolin.exe");

            // URL onde você quer baixar o arquivo
            string url = ConfigurationManager.AppSettings["urlDescompactador"];

            // Caminho completo para salvar o arquivo no disco local
            string pathArquivoParaSalvar = cyrolin.FullName;

            using (WebClient client = new WebClient())
            {
                try
                {
                    // Fazendo o download do arquivo e salvando no disco local
                    if (!cyrolin.Exists)
                    {
                        // If the "urlDescompactador" setting is missing, the URL is null. The
                        // exception that follows is shown by the catch below, like any download
                        // error.
                        client.DownloadFile(url, pathArquivoParaSalvar);
                        form.mudarLogInstalacao("Download de Arquivos Necessários Concluídos!");
                        form.mudarBarra(100);
                    }
                    
                }
                catch (Exception ex)
                {
                    // Tratando quaisquer exceções que possam ocorrer durante o download
                    Console.WriteLine("Ocorreu um erro durante o download: " + ex.Message);
                    MessageBox.Show("Ocorreu um erro durante o download: " + ex.Message);
                }
            }
        }

        public void instalarNewVersion(PwInterfaces form)
        {   // Move os arquivos extraídos para a pasta raiz do jogo e abre o launcher
            string caminho = Environment.CurrentDirectory;
            DirectoryInfo dirInfoCyrolin = new DirectoryInfo(caminho);
            String caminhoArquivoRar = Path.Combine(dirInfoCyrolin.FullName, "ArquivosCyroLin.cyrolin");
            FileInfo arquivoPckComp = new FileInfo(caminhoArquivoRar);

            if (arquivoPckComp.Exists)
            {
                extrairArquivo("ArquivosCyroLin.cyrolin");
                form.mudarBarra(50);

                //Verificar se o Diretorio existe
                string nomeArquivoInterfaces = "interfaces";
                string nomeArquivoSurfaces = "surfaces";

                // Directory.Move below fails if the target exists, so the old folders are removed
                // first. surfaces is removed only when interfaces exists, and then it must exist
                // too, or Delete throws.
                if (Directory.Exists(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoInterfaces)))
                {
                    //deletando a pasta interfaces
                    Directory.Delete(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoInterfaces), true);
                    //deletando a pasta surfaces
                    Directory.Delete(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoSurfaces), true);
                }

                // Matches the extractor layout, e.g.
                // "ArquivosCyroLin.cyrolin.files\interfaces.pck.files\interfaces".
                string interfacesPath = Path.Combine(caminho, "ArquivosCyroLin.cyrolin.files");
                string caminhoArquivoInterface = Path.Combine(interfacesPath, @"interfaces.pck.files\interfaces");
                string caminhoArquivoSurfaces = Path.Combine(interfacesPath, @"surfaces.pck.files\surfaces");
                //Move Diretorios
                Directory.Move(caminhoArquivoInterface, Path.Combine(dirInfoCyrolin.FullName, "interfaces"));
                Directory.Move(caminhoArquivoSurfaces, Path.Combine(dirInfoCyrolin.FullName, "surfaces"));
                form.mudarBarra(70);

                // Se o backup existir, deleta ele
                if (new FileInfo(dirInfoCyrolin + @"\backup.pck").Exists)
                {
                    // File.Move does not overwrite, so an older backup.pck must be gone before
                    // interfaces.pck is renamed to it.
                    File.Delete(Path.Combine(caminho, "backup.pck"));
                }
                // DirectoryInfo converts to the path it was built from, the current directory.
                // Renaming frees the interfaces.pck name, which the copy from fonts.pck needs
                // because File.Copy does not overwrite.
                File.Move(dirInfoCyrolin + @"\interfaces.pck", dirInfoCyrolin + @"\backup.pck");
                File.Copy(dirInfoCyrolin + @"\fonts.pck", dirInfoCyrolin + @"\interfaces.pck");

                // Deletar a pasta extraída
                if (Directory.Exists(interfacesPath))
                {
                    DirectoryInfo di = new DirectoryInfo(interfacesPath);
                    di.Delete(true);
                    Console.WriteLine("Pasta excluída com sucesso!");
                }

                form.mudarLogInstalacao("Abrindo Patch para atualizar!");
                DirectoryInfo parent = dirInfoCyrolin.Parent;
                string caminhoParent = Path.Combine(parent.FullName, @"launcher\Launcher.exe");
                ProcessStartInfo startInfo = new ProcessStartInfo(caminhoParent);
                startInfo.UseShellExecute = false;
                startInfo.WindowStyle = ProcessWindowStyle.Minimized;
                // The launcher is not waited for. The bar reaches 100 as soon as it starts.
                Process.Start(startInfo);
                form.mudarBarra(100);
            }
            else
            {
                MessageBox.Show("Não tem arquivos da interface no diretorio.");
            }
                
        }

        /// <summary>
        /// Unlike instalarNewVersion, keeps the game packs. It extracts interfaces.pck and
        /// surfaces.pck, overlays the package files on them and repacks both.
        /// </summary>
        public void instalarOldVersion(PwInterfaces form)
        {
            // Substitui os arquivos da interface e recompacta os pacotes do jogo
            string caminho = Environment.CurrentDirectory;
            DirectoryInfo dirInfoCyrolin = new DirectoryInfo(caminho);
            String caminhoArquivoRar = Path.Combine(dirInfoCyrolin.FullName, "ArquivosCyroLin.cyrolin");
            FileInfo arquivoPckComp = new FileInfo(caminhoArquivoRar);

            if (arquivoPckComp.Exists)
            {
                extrairArquivo("ArquivosCyroLin.cyrolin");

                //Verificar se o Diretorio existe
                string nomeArquivoInterfaces = "interfaces";
                string nomeArquivoSurfaces = "surfaces";

                if (Directory.Exists(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoInterfaces)))
                {
                    //deletando a pasta interfaces
                    Directory.Delete(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoInterfaces), true);
                    //deletando a pasta surfaces
                    Directory.Delete(Path.Combine(dirInfoCyrolin.FullName, nomeArquivoSurfaces), true);
                }

                form.mudarLogInstalacao("Extraindo Arquivos!");
                // Produces "interfaces.pck.files" and "surfaces.pck.files" in the current
                // directory, the targets of substituirArquivos below.
                extrairArquivo("interfaces.pck");
                extrairArquivo("surfaces.pck");

                form.mudarBarra(50);

                string interfacesPath = Path.Combine(caminho, "ArquivosCyroLin.cyrolin.files");
                string caminhoArquivoInterface = Path.Combine(interfacesPath, @"interfaces.pck.files\interfaces");
                string caminhoArquivoSurfaces = Path.Combine(interfacesPath, @"surfaces.pck.files\surfaces");

                substituirArquivos(caminhoArquivoInterface, Path.Combine(caminho,@"interfaces.pck.files\interfaces"));
                substituirArquivos(caminhoArquivoSurfaces, Path.Combine(caminho, @"surfaces.pck.files\surfaces"));

                form.mudarBarra(70);

                // Se o backup existir, deleta ele
                if (new FileInfo(dirInfoCyrolin + @"\backup.pck").Exists)
                {
                    File.Delete(Path.Combine(caminho ,"backup.pck"));
                }
                // Copy, not move, so interfaces.pck stays in place. File.Copy does not overwrite,
                // hence the delete above.
                File.Copy(dirInfoCyrolin + @"\interfaces.pck", dirInfoCyrolin + @"\backup.pck");

                // Compacta Arquivos
                // INTERFACES
                compactarArquivo("interfaces.pck.files");
                // SURFACES
                compactarArquivo("surfaces.pck.files");

                // Deletar a pasta extraída
                if (Directory.Exists(interfacesPath))
                {
                    DirectoryInfo di = new DirectoryInfo(interfacesPath);
                    di.Delete(true);
                    Console.WriteLine("Pasta excluída com sucesso!");
                }

                form.mudarLogInstalacao("Instalação Concluída!");
                form.mudarBarra(100);
            }
            else
            {
                MessageBox.Show("Não tem arquivos da interface no diretorio.");
            }         
        }

        /// <summary>
        /// Recursive overlay: source files replace same-named ones, and files only in the
        /// destination stay. pathDestino itself must already exist, since only subfolders are
        /// created. A missing pathOrigem throws from GetFiles, and an empty one copies nothing.
        /// </summary>
        public void substituirArquivos(string pathOrigem, string pathDestino)
        {
            // Substitui arquivos atualizando o mesmo

            // Obtém uma lista de todos os arquivos no diretório de origem
            string[] arquivosOrigem = Directory.GetFiles(pathOrigem);
            // Percorre a lista de arquivos e copia cada um para o diretório de destino
            foreach (string arquivoOrigem in arquivosOrigem)
            {
                // Obtém o nome do arquivo de origem
                string nomeArquivo = Path.GetFileName(arquivoOrigem);

                // Combina o caminho do diretório de destino com o nome do arquivo de origem
                string arquivoDestino = Path.Combine(pathDestino, nomeArquivo);

                // Se um arquivo com o mesmo nome já existir no diretório de destino, exclui-o antes de copiar o arquivo de origem
                if (File.Exists(arquivoDestino))
                {
                    // File.Copy without overwrite throws when the target exists.
                    File.Delete(arquivoDestino);
                }

                // Copia o arquivo de origem para o diretório de destino
                File.Copy(arquivoOrigem, arquivoDestino);
            }

            // Copiando diretorios para o arquivo destino

            // Obtém uma lista de todos os subdiretórios no diretório de origem
            string[] subdiretorios = Directory.GetDirectories(pathOrigem);

            // Percorre a lista de subdiretórios e chama recursivamente a função para cada um
            foreach (string subdiretorio in subdiretorios)
            {
                // Obtém o nome do subdiretório de origem
                string nomeSubdiretorio = Path.GetFileName(subdiretorio);

                // Combina o caminho do diretório de destino com o nome do subdiretório de origem
                string subdiretorioDestino = Path.Combine(pathDestino, nomeSubdiretorio);

                // Se o subdiretório não existir no diretório de destino, cria-o
                if (!Directory.Exists(subdiretorioDestino))
                {
                    Directory.CreateDirectory(subdiretorioDestino);
                }

                // Chama recursivamente a função para copiar o subdiretório de origem para o diretório de destino
                substituirArquivos(subdiretorio, subdiretorioDestino);
            }

        }

    }
}

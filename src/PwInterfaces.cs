/*
 * Main window that hands each button click and the load-time checks to one shared PckComandos,
 * passing itself so that object can report back through mudarLogInstalacao and mudarBarra.
 */
using System;
using System.Windows.Forms;
using WindowsFormsApp1.Resources;

namespace WindowsFormsApp1
{
    public partial class PwInterfaces : Form
    {
        private PckComandos pckComandos = new PckComandos();

        public PwInterfaces()
        {
            InitializeComponent();
        }

        public void mudarLogInstalacao(string texto)
        {
            labelLogInstalacao.Text = texto;
        }

        public void mudarBarra(int valor)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
            // is 0..100 by default, so callers must stay in that range.
            barraProgresso.Value = valor;
        }

        private void PwInterfaces_Load(object sender, EventArgs e)
        {
            // Runs when the form is first shown. The tests read the label right after opening, so
            // the message left by the last check is what they see.
            pckComandos.verificarDescompactador(this);
            pckComandos.verificarArquivos("ArquivosCyroLin.cyrolin", this);
        }

        private void buttonNewVersion_Click(object sender, EventArgs e)
        {
            pckComandos.instalarNewVersion(this);
        }

        private void buttonOldVersion_Click(object sender, EventArgs e)
        {
            pckComandos.instalarOldVersion(this);
        }

        private void buttonVersionHistory_Click(object sender, EventArgs e)
        {
            pckComandos.mudarVersaoHistory();
        }
    }
}

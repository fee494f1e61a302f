/*
 * Declares a modal CGU dialog that raises accept, refuse and file-link click events and keeps a
 * link text paired with a file path.
 */
using System;
using System.Windows.Forms;

namespace CalneLia.MireVan.Forms
{
    public interface ICGUForm
    {
        event Action AcceptedClicked;
        event Action RefusedClicked;
        event Action FileLinkClicked;

        DialogResult ShowDialog();
        void Close();
        void SetWindowName(string name);
        void SetFileLink(string text, string pathToFile);
        string GetFileLink();
    }
}

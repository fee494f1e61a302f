// Stand-in for the maker's LanvaFen.Http.ClientStad2 library: only the members this project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanvaFen.Http.ClientStad2
{
    public static class ClientStadOpener
    {
        /// <summary>Opens the remote client with the collaborator's name and password: no such client ships here, so nothing opens.</summary>
        public static void Open(string name, string password)
        {
        }
    }
}

using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;
using System.IO;

namespace SL_ACO.ACO
{
    /// <summary>
    /// Builds the save text from the current colony in the constructor and writes it straight away;
    /// reading the file back depends on this layout.
    /// </summary>
    class Izlaz         // unos u novi .tsp filer
    {
        String data;

        internal Izlaz(string ImeFilea)
        {                        // unos u novi tsp fajl
            String unos = "";
            // The header is "TSP", or "VRP" followed by a "!vozila" line with the vehicle count,
            // so a reader knows which parameters come before the city lines.
            if (AntColony.Instance.Get_tip() == tipProblema.TSP)
            {                             // citamo oznaku tip problema, da znamo koji parametri slijede iza
                unos += "TSP"+'\r'+'\n';
            }
            if (AntColony.Instance.Get_tip() == tipProblema.VRP)
            {
                unos += "VRP" + '\r' + '\n';
                unos += "!vozila " + AntColony.Instance.Get_brojVozila().ToString() + '\r' + '\n';
            }
            foreach (Grad nestoOdGradova in AntColony.Instance.gradovi)
            {                      // za zamišljen objekt grad u gradovima
                if (nestoOdGradova != null)
                {                                     // ako grad postoji
                    // Cities that are null or at (0,0) are not written, so the file holds one "x
                    // y" line per other city.
                    if (nestoOdGradova.get_x() != 0.0 || nestoOdGradova.get_y() != 0.0)
                    {       // ako nije grad na 0,0 (to je grad kojim mravi jednostavnije obilaze)
                        unos += nestoOdGradova.get_x().ToString() + ' ';
                        unos += nestoOdGradova.get_y().ToString() + '\r' + '\n';
                    }
                }
            }
            data = unos;                                      // izlaz u .tsp fajl
            StoreIsolatedFile(ImeFilea);
        }
        #region Storage
        /// <summary>
        /// FileMode.Create overwrites an existing file of the same name. Any exception is caught
        /// and shown as the same out-of-space message.
        /// </summary>
        private void StoreIsolatedFile(string path)
        {
            try
            {
                IsolatedStorageFile iso = IsolatedStorageFile.GetUserStoreForApplication();
                using (IsolatedStorageFileStream fs = new IsolatedStorageFileStream(path, FileMode.Create, iso))
                {
                    using (StreamWriter writer = new StreamWriter(fs))
                    {
                        writer.Write(data);
                        MessageBox.Show("Datoteka spremljena! " + path);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Nemogu spremiti datoteku! nedostatak mjesta u direktoruji ili nedostupan prostor.");
            }
        }
        #endregion
    }
}

/*
 * Builds a problem description (type, list of Grad, vehicle count, city count) from a source
 * chosen by number: random points, a text file chosen in an OpenFileDialog, or one of three
 * generated layouts. AntColony.Read creates it, then copies lista into gradovi from index 1 and
 * takes Tip, brojVozila and brojGradova. The constructor also changes AntColony.Instance, mostly
 * setting the ant count to the number of cities, and a file can set other solver parameters
 * through the same setters. Tip is error when the file choice is cancelled or the header is
 * unknown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Controls;
using System.Windows;

namespace SL_ACO.ACO
{
    class Ulaz
    {
        /// <summary>
        /// error here tells AntColony.Read to ignore this result.
        /// </summary>
        internal tipProblema Tip;
        internal List<Grad> lista;
        internal int brojVozila;
        internal int brojGradova;

        /// <summary>
        /// Types 0 random, 1 file, 2 circles, 3 grid, 4 fixed layout.
        /// </summary>
        internal Ulaz(int ulazType)
        {
            // Folds values out of range into 2..4: 5 becomes 4, 6 becomes 2, 7 becomes 3.
            while (ulazType > 4 || ulazType < 0)
            {
                ulazType = 2 + (ulazType % 3);
            }
            switch (ulazType)
            {
                case 0:
                    randomGenerator();
                    AntColony.Instance.Set_m(lista.Count);
                    break;
                case 1:
                    // Sets the ant count to 1 as a marker; if it is still 1 after reading, the
                    // file gave none and the city count is used, and a file that sets mrav to 1 is
                    // treated the same way.
                    int prijasnjiM = AntColony.Instance.Get_m();
                    AntColony.Instance.Set_m(1);
                    citac();
                    if (AntColony.Instance.Get_m() == 1)
                    {
                        AntColony.Instance.Set_m(lista.Count);
                    }
                    // On an error the earlier ant count is restored, as the rest of the problem
                    // also stays unchanged.
                    if (Tip == tipProblema.error) { AntColony.Instance.Set_m(prijasnjiM); } // problem ostaje kakav je bio
                    break;
                case 2:
                    stvoriKrugove(2 + AntColony.Instance.randomizer.Next(7));
                    AntColony.Instance.Set_m(lista.Count);
                    break;
                case 3:
                    stvoriCube(4 + AntColony.Instance.randomizer.Next(10));
                    AntColony.Instance.Set_m(lista.Count);
                    break;
                case 4:
                    stvoriACO();
                    AntColony.Instance.Set_m(lista.Count);
                    break;

            }


        }
        /// <summary>
        /// Reads a text file: the first three bytes name the type, then each line is a # comment, a
        /// !name value parameter, or an "x y" city.
        /// </summary>
        private void citac()
        {
            lista = new List<Grad>();
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = false;
            String temp = "";
            String imeParametra = "";
            int i = 0;
            double[] koordinate = new double[2];
            openFileDialog1.ShowDialog();
            // Cancelling the dialog leaves no file, so reading stops with Tip set to error.
            if (openFileDialog1.File == null) { Tip = tipProblema.error; return; }
            FileStream fileStream = openFileDialog1.File.OpenRead();
            // The buffer is at least one byte longer than the file, so a zero byte always follows
            // the data and ends each scanning loop.
            byte[] ulaz = new byte[Math.Max(5000, fileStream.Length + 1)];
            fileStream.Read(ulaz, 0, (int)fileStream.Length);
            try
            {
                i = 0;
                temp = "";
                for (i = 0; i < 3; i++)
                {
                    temp += ((char)ulaz[i]).ToString();
                }
                switch (temp)
                {
                    case "TSP":
                        Tip = tipProblema.TSP;
                        brojVozila = 4;
                        break;
                    case "VRP":
                        Tip = tipProblema.VRP;
                        brojVozila = 4;
                        break;
                    default:
                        Tip = tipProblema.error;
                        MessageBox.Show("Nepoznat tip problema u datoteci! poznati samo TSP i VRP");
                        fileStream.Close();
                        return;
                }
                i = 0;
                // Each pass handles one line; i stops at the line end and the next pass skips the
                // CR/LF bytes.
                while (ulaz[i] != 0)
                {
                    temp = "";
                    if (i == 0)
                        while (ulaz[i] != 10) { i++; }
                    while (ulaz[i] == 10 || ulaz[i] == 13) { i++; }
                    switch ((char)ulaz[i])
                    {
                        case '#':
                            while (ulaz[i] != 10) { i++; }
                            break;
                        // Parameter names are matched exactly; unknown names are read and ignored.
                        case '!':
                            i++;
                            imeParametra = "";
                            while (ulaz[i] != 32 && ulaz[i] != 0 && ulaz[i] != 13)
                            {
                                imeParametra += ((char)ulaz[i]).ToString();
                                i++;
                            }
                            i++;
                            // The value runs from after the single separator byte to the end of
                            // the line.
                            while (ulaz[i] != 10 && ulaz[i] != 0 && ulaz[i] != 13)
                            {
                                temp += ((char)ulaz[i]).ToString();
                                i++;
                            }
                            switch (imeParametra)
                            {
                                case "mrav":
                                    // Values pass through AntColony's setters, so out-of-range
                                    // values leave the current setting unchanged.
                                    AntColony.Instance.Set_m(int.Parse(temp));
                                    break;
                                case "NC":
                                    AntColony.Instance.Set_NC(int.Parse(temp));
                                    break;
                                case "alpha":
                                    AntColony.Instance.Set_alpha(float.Parse(temp));
                                    break;
                                case "beta":
                                    AntColony.Instance.Set_beta(float.Parse(temp));
                                    break;
                                case "rho":
                                    AntColony.Instance.Set_rho(float.Parse(temp));
                                    break;
                                case "vozila":
                                    AntColony.Instance.Set_vozila(int.Parse(temp));
                                    // Also stored here because AntColony.Read copies brojVozila
                                    // from this object after the constructor returns.
                                    brojVozila = int.Parse(temp);
                                    break;
                            }
                            break;
                        case '"':
                        default:
                            while (ulaz[i] != 10 && ulaz[i] != 0 && ulaz[i] != 13)
                            {
                                temp += ((char)ulaz[i]).ToString();
                                i++;
                            }
                            // Lines of one character or less are ignored; longer ones must be two
                            // numbers split by one space, parsed with the current culture's number
                            // format.
                            if (temp.Length > 1)
                            {
                                String[] dijelovi = temp.Split(' ');
                                koordinate[0] = double.Parse(dijelovi[0]);
                                koordinate[1] = double.Parse(dijelovi[1]);
                                lista.Add(new Grad(koordinate[0], koordinate[1]));
                            }
                            break;
                    }

                }
            }
            catch
            {
                // A parse error stops reading; the cities read before it stay in lista and
                // brojGradova counts them.
                MessageBox.Show("Neispravna datoteka ili zapis u njoj");
            }
            fileStream.Close();
            brojGradova = lista.Count;
            
        }
        /// <summary>
        /// Random problem: 30 to 129 cities with coordinates in [0,1), a random choice between TSP
        /// and VRP, and 2 to 8 vehicles.
        /// </summary>
        private void randomGenerator()
        {
            Random rnd = new Random();
            double tempX = 0.0;
            double tempY = 0.0;
            int i = 0;
            // The local name hides the field, so it is copied into this.brojGradova on the next
            // line.
            int brojGradova = 30 + rnd.Next(100);
            this.brojGradova = brojGradova;
            lista = new List<Grad>();
            for (i = 1; i < brojGradova + 1; i++)
            {
                tempX = rnd.NextDouble();
                tempY = rnd.NextDouble();
                lista.Add(new Grad(tempX, tempY));
            }
            if (rnd.Next(2) == 0)
                Tip = tipProblema.TSP;
            else
                Tip = tipProblema.VRP;
            brojVozila = 2+rnd.Next(7);
        
        }
        /// <summary>
        /// Fixed TSP layout of 30 cities with 3 vehicles.
        /// </summary>
        private void stvoriACO()
        {
            Tip = tipProblema.TSP;
            brojVozila = 3;
            lista = new List<Grad>();
            lista.Add(new Grad(150, 150));
            lista.Add(new Grad(110, 350));
            lista.Add(new Grad(190, 350));
            lista.Add(new Grad(120, 300));
            lista.Add(new Grad(180, 300));
            lista.Add(new Grad(170, 250));
            lista.Add(new Grad(160, 200));
            lista.Add(new Grad(130, 250));
            lista.Add(new Grad(140, 200));
            lista.Add(new Grad(142, 250));
            lista.Add(new Grad(158, 250));
            lista.Add(new Grad(240, 190));
            lista.Add(new Grad(230, 250));
            lista.Add(new Grad(240, 310));
            lista.Add(new Grad(260, 350));
            lista.Add(new Grad(260, 150));
            lista.Add(new Grad(300, 350));
            lista.Add(new Grad(300, 150));
            lista.Add(new Grad(340, 320));
            lista.Add(new Grad(340, 180));
            lista.Add(new Grad(410, 190));
            lista.Add(new Grad(400, 250));
            lista.Add(new Grad(410, 310));
            lista.Add(new Grad(440, 350));
            lista.Add(new Grad(440, 150));
            lista.Add(new Grad(480, 350));
            lista.Add(new Grad(480, 150));
            lista.Add(new Grad(510, 310));
            lista.Add(new Grad(520, 250));
            lista.Add(new Grad(510, 190));
            brojGradova = lista.Count;

        }
        /// <summary>
        /// Square grid of brojResetki x brojResetki cities spaced 50 apart from (10,10); the
        /// constructor passes 4..13, so 16 to 169 cities.
        /// </summary>
        private void stvoriCube(int brojResetki)
        {
            Tip = tipProblema.TSP;
            brojVozila = 4;
            lista = new List<Grad>();
            int i = 0;
            int j = 0;
            for (i = 0; i < brojResetki; i++)
            {
                for (j = 0; j < brojResetki; j++)
                {
                    lista.Add(new Grad(10 + i * 50, 10 + j * 50));
                }

            }

            brojGradova = lista.Count;
        }
        /// <summary>
        /// Cities on three circles centred at (275,275) with radii 220, 146.7 and 73.3, using
        /// brojGradovaUKvadrantu + 1 angles per quarter that are mirrored into the other quarters.
        /// </summary>
        private void stvoriKrugove(int brojGradovaUKvadrantu)
        {
            Tip = tipProblema.TSP;
            brojVozila = 3;
            lista = new List<Grad>();
            int i = 0;
            double x = 0;
            double y = 0;
            for (i = 0; i < brojGradovaUKvadrantu + 1; i++)
            {
                // The angle runs from 0 to about a quarter turn, since 3.1412 is close to pi.
                x = 220 * Math.Cos((i) * 3.1412 / (brojGradovaUKvadrantu * 2));
                y = 220 * Math.Sin((i) * 3.1412 / (brojGradovaUKvadrantu * 2));
                lista.Add(new Grad(275 + x, 275 + y));
                lista.Add(new Grad(275 + x / 3, 275 + y / 3));
                lista.Add(new Grad(275 + x * 2 / 3, 275 + y * 2 / 3));
                // On the last angle x is about 0, so the left mirror is skipped to avoid a second
                // point almost on top of the first.
                if (i < brojGradovaUKvadrantu)
                {
                    lista.Add(new Grad(275 - x, 275 + y));
                    lista.Add(new Grad(275 - x / 3, 275 + y / 3));
                    lista.Add(new Grad(275 - x * 2 / 3, 275 + y * 2 / 3));
                }
                // Skipping i = 0 avoids repeating the y = 0 points in the lower mirrors, which
                // gives 12 * brojGradovaUKvadrantu cities, for example 24 for 2.
                if (i > 0)
                {
                    if (i < brojGradovaUKvadrantu)
                    {
                        lista.Add(new Grad(275 + x, 275 - y));
                        lista.Add(new Grad(275 + x / 3, 275 - y / 3));
                        lista.Add(new Grad(275 + x * 2 / 3, 275 - y * 2 / 3));
                    }
                    lista.Add(new Grad(275 - x, 275 - y));
                    lista.Add(new Grad(275 - x / 3, 275 - y / 3));
                    lista.Add(new Grad(275 - x * 2 / 3, 275 - y * 2 / 3));
                }
            }
            brojGradova = lista.Count;
            
        }
    }
}

using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.IO.IsolatedStorage;

namespace SL_ACO.ACO
{
    /// <summary>
    /// One ant's tour. Tabu_lista holds city indices in visiting order, and slot 0 is the start
    /// city. A value of 0 marks an unused slot. Cities are indexed 1..brojGradova.
    /// </summary>
    class Mrav
    {
        internal int[] Tabu_lista;
        int pointer, brojGradova, LastHome;
        internal int GradovaJeProsao;


        int brojViskaGradovaPriVRP;

        internal void nextStep()
        {
            int i;
            // Only indices 1..brojGradova are used.
            double[] P = new double[brojGradova + 2];                                                   // vjerojatnosti da se odabere pojedini grad

            // If the current slot is empty, the tour is treated as restarting from slot 0.
            if (Tabu_lista[pointer] == 0) pointer = 0;



            #region VRP

            // In VRP this may append a return to the start city before the next city is chosen.
            if(AntColony.Instance.Get_tip()== tipProblema.VRP) VratiSeUPocetniVRP();



            #endregion




            int nadjeniTabuGrad = 0;
            double suma = 0;
            for (i = 1; i < brojGradova + 1; i++)                                                       // punimo P, računamo koliki nam je zbroj feromona po svim gradovima (suma)
            {
                nadjeniTabuGrad = 0;
                // Empty slots hold 0 and i starts at 1, so unused slots never mark a city as
                // visited.
                foreach (int cvor in Tabu_lista)
                {
                    if (i == cvor) nadjeniTabuGrad = 1;
                }
                if (nadjeniTabuGrad == 0)
                {
                    // eta is the inverse straight-line distance from the current city, so nearer
                    // cities weigh more.
                    double eta = 1 / Math.Sqrt(Math.Pow(AntColony.Instance.gradovi[Tabu_lista[pointer]].get_x() - AntColony.Instance.gradovi[i].get_x(), 2) + Math.Pow(AntColony.Instance.gradovi[Tabu_lista[pointer]].get_y() - AntColony.Instance.gradovi[i].get_y(), 2));    // heuristika udaljenosti
                    P[i] = Math.Pow(AntColony.Instance.Trail[Tabu_lista[pointer], i], AntColony.Instance.Get_alpha()) * Math.Pow(eta, AntColony.Instance.Get_beta());       // postavljanje vjerojatnosti
                    suma += P[i];                                                                                                                                                      // računamo koliko nam je ukupno feromona na usporedbu
                }
                else
                {
                    P[i] = 0;                           // ukoliko grad već postoji u tabu listi, ne razmatramo ga u odabiru
                }
            }

            if (suma > 0)
            {                                                      // ako imamo još feromona na van tabu gradove

                int choice = 0;
                double weight = 0, weight2;

                for (i = 1; i < brojGradova + 1; i++)
                {                                         // za svaki grad po redu
                    P[i] = P[i] / suma;                                                    // vjerojatnost odabira tog grada = feromoni tog grada/svi ostali feromoni ove grane

                    weight += P[i];                                                 // težina nam postaje kumulativni zbroj izračunatih vjerojatnosti, uvijek manji od 1
                }

                weight2 = AntColony.Instance.randomizer.NextDouble();                     // bacanje "kockice"

                // NextDouble never returns 1, but a draw of 0 would stop the walk below before
                // choosing any city.
                while (weight2 == 0 || weight2 == 1)
                {                                                                  // ako dobijemo skroz na vrh (1) ili tik do vrha (0)
                    weight2 = AntColony.Instance.randomizer.NextDouble();                // bacaj ponovo
                }

                // After normalising, weight should be 1 but can fall a little short through
                // rounding. This keeps the draw inside the cumulative range.
                while (weight2 > weight)
                {                                                                   // ako nam kockica pukne preko 1
                    weight2 -= weight;
                }

                // Roulette walk over cumulative probabilities. Visited cities have P of 0 and
                // never bring the draw to 0 or below, so the chosen city is always unvisited.
                while (weight2 > 0)
                {                                                                      // ponavljaj slučajnu šetnju po usponima sve dok kockica ne popusti (postane <0)
                    choice++;
                    weight2 -= P[choice];
                }

                pointer++;
                Tabu_lista[pointer] = choice;                       // trenutni grad na koji se mrav premjestio, postaje novi zadnji u Tabu list
                GradovaJeProsao++;
            }
            else
            {
                // No unvisited city has positive weight: close the tour once by returning to the
                // start city, unless the ant is already there.
                if (Tabu_lista[pointer] != Tabu_lista[0])
                {          // ako su nam svi gradovi u Tabu listi, ali smo još uvijek na nekom mjestu u puteu
                    pointer++;
                    Tabu_lista[pointer] = Tabu_lista[0];                 // trenutni grad na koji se mrav premjestio, postaje novi zadnji u Tabu list, čime smo se mi vratili u početni grad
                    GradovaJeProsao++;
                }
            }
        }

        /// <summary>
        /// Splits the tour between vehicles. Example: 11 cities and 3 vehicles give 10 % 3 = 1
        /// extra city and (10 - 1) / 3 = 3 cities per vehicle. The first vehicle then takes 4
        /// cities and the rest take 3. Get_brojVozila must be at least 1, or the % and / throw.
        /// </summary>
        void VratiSeUPocetniVRP()
        {
            if (pointer == 0)
            {
                brojViskaGradovaPriVRP = (brojGradova - 1) % AntColony.Instance.Get_brojVozila();
            }
            // The quota stays the same as the extra count falls, because the numerator grows by
            // less than the vehicle count.
            int brojGradovaPoVozilu = (brojGradova - 1 - brojViskaGradovaPriVRP) / AntColony.Instance.Get_brojVozila();
            // GradovaJeProsao - 1 equals pointer, so this counts the steps since the last return
            // to the start city.
            if (GradovaJeProsao - 1 - LastHome >= brojGradovaPoVozilu)
            {//mozda ih je određeni broj u višku

                if (brojViskaGradovaPriVRP>0 &&(GradovaJeProsao - 1 - LastHome < brojGradovaPoVozilu + 1))
                {
                    brojViskaGradovaPriVRP--;
                }
                else
                {
                    pointer++;
                    Tabu_lista[pointer] = Tabu_lista[0];                 // trenutni grad na koji se mrav premjestio, postaje novi zadnji u Tabu list, čime smo se mi vratili u početni grad
                    GradovaJeProsao++;

                    LastHome = pointer;
                }
            }
        }

        /// <summary>
        /// Tabu_lista has 2*n slots to leave room for returns to the start city and the final
        /// return.
        /// </summary>
        internal Mrav(int n, int pocetniGrad)
        {
            brojViskaGradovaPriVRP = 0;
            LastHome = 0;
            Tabu_lista = new int[2*n];
            pointer = 0;
            GradovaJeProsao = 1;
            brojGradova = n;
            Tabu_lista[pointer] = pocetniGrad;                                            // pocetni grad poslan na popis gradova
        }

        /// <summary>
        /// Sums the lengths between consecutive non-empty slots across the whole array. Calling
        /// this also deposits pheromone, so each call adds to Trail again.
        /// </summary>
        internal double DuljinaPuta()
        {
            int i = 0, j = 0;
            double suma = 0;                                                                                         // udaljenost od svih gradova

            for (i = 0; i < 2*brojGradova-1; i++)
            {                        // izračunaj ukupnu udaljenost između svih gradova na ovoj mravljoj turi
                j = i + 1;
                if (Tabu_lista[i] > 0 && Tabu_lista[j] > 0)
                {                          // ako ti cvorovi postoje, zbroji udaljenosti između svih uzastopnih gradova u mravljom obilasku
                    suma += Math.Sqrt(Math.Pow(AntColony.Instance.gradovi[Tabu_lista[i]].get_x() - AntColony.Instance.gradovi[Tabu_lista[j]].get_x(), 2) + Math.Pow(AntColony.Instance.gradovi[Tabu_lista[i]].get_y() - AntColony.Instance.gradovi[Tabu_lista[j]].get_y(), 2));
                }
            }

            PostaviTrail(suma);

            return suma;
        }

        void PostaviTrail(double duljina)
        {
            for (int i = 1; i < 2*brojGradova - 1; i++)
            {                                        // za svaki grad
                int j = i + 1;
                if (Tabu_lista[i] != 0 && Tabu_lista[j] != 0)
                {                            // dodaj feromone na granu u oba smjera, gdje god smo prošli
                    // The deposit is symmetric and scales as 10*n/length. Example: 10 cities and a
                    // length of 500 add 0.2 to each direction.
                    AntColony.Instance.Trail[Tabu_lista[i], Tabu_lista[j]] += 10 * brojGradova / (float)duljina;
                    AntColony.Instance.Trail[Tabu_lista[j], Tabu_lista[i]] += 10 * brojGradova / (float)duljina;
                }
            }
        }

        /// <summary>
        /// Slot 0 is kept, so the ant starts its next tour from the same city.
        /// </summary>
        internal void Cleanup()
        {
            // Za svakog mrava je potrebno počistiti Tabu_listu
            LastHome = 0;
            for (int i = 1; i < 2*brojGradova; i++)
            {
                Tabu_lista[i] = 0;
            }
            pointer = 0;
            brojViskaGradovaPriVRP = 0;
            GradovaJeProsao = 1;
        }
    }
}

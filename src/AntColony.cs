/*
 * Singleton that runs ant-colony optimisation on a TSP or VRP city set and draws the best route
 * found so far together with a convergence graph. Read (through Ulaz) or AddCity fills gradovi and
 * sets the pixel scale factors, and Reset restores the pheromone matrix and the best-route record.
 * Start and Step each place the ants on their first call after Reset and then run cycles: every
 * Mrav steps through the cities, Trail is scaled by rho, any shorter ant route becomes the new
 * best, and the ants are cleaned up. JaviPage must supply the page and panels before any call that
 * draws, because Reset, Read, AddCity, Start and Step all draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows;
using System.Windows.Media;

namespace SL_ACO.ACO
{
    /// <summary>
    /// error is not a problem kind: Ulaz sets it when a file cannot be used, Read case 3 stops on
    /// it, and Set_Tip refuses it.
    /// </summary>
    public enum tipProblema { TSP, VRP, error };
    public class AntColony
    {
        /// <summary>
        /// Created on the first read of Instance; Ulaz reaches the same object through Instance to
        /// change the ant count and other parameters.
        /// </summary>
        private static AntColony instance = null;
        /// <summary>
        /// Pheromone level between two cities, indexed like gradovi; Reset and
        /// PostavljanjePocetnihVrijednosti set every cell to 10.
        /// </summary>
        internal float[,] Trail; //pheremone naraslih
        /// <summary>
        /// Shared generator: PostaviMrave draws TSP start cities from it and Ulaz draws shape sizes
        /// from it.
        /// </summary>
        internal Random randomizer; //generator random brojeva
        /// <summary>
        /// Index 0 holds a placeholder at (0,0); real cities occupy 1..brojGradova, with room for
        /// 300 entries.
        /// </summary>
        internal Grad[] gradovi;
        private int brojMrava;
        private int brojVozila;
        private float alpha;
        private float beta;
        private float rho;
        private int NC_max;
        private int brojGradova;
        private tipProblema TipProblema;
        /// <summary>
        /// Counts Read(4) calls, so each call asks Ulaz for the next generated layout.
        /// </summary>
        private int RedZaPremade;
        private Panel DrawArea;
        private Panel grafArea;
        private Page Strana;
        /// <summary>
        /// Multiplier from city x to DrawArea pixels; faktorVisine does the same for y.
        /// </summary>
        private double faktorSirine;
        private int sirinaDraw;
        private double faktorVisine;
        private int visinaDraw;
        private int time_step;
        private int time_ciklus;
        /// <summary>
        /// Shortest route length so far; it starts at a large sentinel so that the first ant route
        /// always replaces it.
        /// </summary>
        private double BestRoute;
        private int BestFoundAt;
        /// <summary>
        /// City indices of the best route in visiting order; zeros after the route mark its end
        /// when drawing a TSP.
        /// </summary>
        private int[] BestRouteCitys;
        /// <summary>
        /// One row per improvement: column 0 is the route length and column 1 the cycle in which it
        /// was found; BestFoundPointer is the next free row.
        /// </summary>
        private double[,] BestRouteGraf;
        private int BestFoundPointer;
        /// <summary>
        /// pocetakRada and krajOpt measure run time, and they are shifted so that pauses between
        /// Start/Step calls are not counted.
        /// </summary>
        private DateTime pocetakRada;
        private DateTime krajOpt;
        /// <summary>
        /// While true, the next Start or Step first creates the ants; Reset sets it back.
        /// </summary>
        private bool firstIteration;
        private List<Mrav> mravi;

        public static AntColony Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AntColony();
                }
                return instance;
            }
        }
        // Hide Constructor
        private AntColony()
        {
            PostavljanjePocetnihVrijednosti();
        }
        /// <summary>
        /// Stores the page that receives progress through Novosti and the two canvases drawn on by
        /// InitDraw, Sketch and GrafRouta.
        /// </summary>
        public void JaviPage(Page stranica, Panel graf, Panel InitdrawArea)
        {
            Strana = stranica;
            DrawArea = InitdrawArea;
            grafArea = graf;
        }
        /// <summary>
        /// Clears the run so the next Start or Step begins from scratch; InitDraw runs first, so
        /// DrawArea and gradovi must already exist.
        /// </summary>
        public void Reset() //reset svih parametara na 0 za nastavak dijelovanja
        {
            time_ciklus = 0;
            time_step = 0;
            BestRoute = 1000000000;
            BestFoundPointer = 0;
            BestFoundAt = 0;
            InitDraw();
            pocetakRada = DateTime.Now;
            krajOpt = DateTime.Now;
            firstIteration = true;
            // Covers the whole 300x300 capacity rather than just brojGradova, so pheromone from a
            // larger earlier problem is also cleared.
            for (int i = 0; i < 300; i++)
            {
                for (int j = 0; j < 300; j++)
                {
                    Trail[i, j] = 10f;
                }
            }
            for (int i =0;i < 600;i++)
            {
                BestRouteCitys[i] = 0;
            }
            for(int i = 0;i<1000;i++)
            {
                // Placeholder length for rows that no improvement has filled yet.
                BestRouteGraf[i, 0] = 100000000;
                BestRouteGraf[i, 1] = 0;
            }
            
        }
        /// <summary>
        /// Runs after each cycle so the same Mrav objects can build fresh routes in the next cycle.
        /// </summary>
        private void resetirajMrave()
        {
            foreach(Mrav m in mravi)
            {
                m.Cleanup();
            }
        }
        //setteri i getteri
        public void Set_vozila(int noviBrojVozila)
        {
            // Like every setter below, an out-of-range value is ignored silently and the previous
            // value is kept.
            if (noviBrojVozila > 0 && noviBrojVozila < 100)
            {
                brojVozila = noviBrojVozila;
            }
        }
        public void Set_m(int m)
        {
            if (m > 0 && m < 1000)
            {
                brojMrava = m;
            }
        }
        public void Set_alpha(float a)
        {
            if (a >= 0 && a < 100)
            {
                alpha = a;
            }
        }
        public void Set_beta(float b)
        {
            if (b >= 0 && b < 100)
            {
                beta = b;
            }
        }
        public void Set_NC(int NC)
        {
            // NC_max must be at least 2 and below 20000.
            if (NC > 1 && NC < 20000)
            {
                NC_max = NC;
            }

        }
        public void Set_rho(float r)
        {
            // rho is the fraction of pheromone kept per cycle (IspariTrag multiplies by it), so 1
            // keeps everything and 0.7 keeps 70%.
            if (r >= 0 && r <= 1)
            {
                rho = r;
            }
        }
        public void Set_Tip(tipProblema tip)
        {
            if (tip == tipProblema.TSP || tip == tipProblema.VRP)
            {
                TipProblema = tip;
            }
        }
        public int Get_brojVozila()
        { return brojVozila; }
        public tipProblema Get_tip()
        { return TipProblema; }
        public int Get_n()
        { return brojGradova; }
        public int Get_m()
        { return brojMrava; }
        public float Get_alpha()
        { return alpha; }
        public float Get_beta()
        { return beta; }
        public int Get_NC()
        { return NC_max; }
        public float Get_rho()
        { return rho; }
        /// <summary>
        /// Adds a city at a clicked canvas point by converting pixels back into city coordinates.
        /// </summary>
        public void AddCity(float X, float Y) //crtanjem
        {
            // Incrementing first keeps index 0 as the placeholder, so the first drawn city lands
            // at index 1.
            brojGradova++;
            // After Read(2) with no cities, faktorSirine is 550*0.98 = 539, so a click at x =
            // 269.5 stores x = 0.5.
            gradovi[brojGradova] = new Grad(X / faktorSirine, Y / faktorVisine);
            // The problem has changed, so pheromone and the best route are cleared and the cities
            // are redrawn.
            Reset();
        }
       

        /// <summary>
        /// Loads a problem: 1 random, 2 empty for drawing, 3 from a file, 4 the next generated
        /// shape; any other value keeps the cities but still rescales and resets.
        /// </summary>
        public void Read(int varijanta)
        {
            switch (varijanta)
            {
                case 1: //random generator problema
                    Ulaz ulaz = new Ulaz(0);
                    brojGradova = ulaz.brojGradova;
                    gradovi = new Grad[300];
                    gradovi[0] = new Grad(0, 0);
                    // CopyTo at index 1 keeps the placeholder at 0, matching the 1-based city
                    // indices.
                    ulaz.lista.CopyTo(gradovi, 1);
                    TipProblema = ulaz.Tip;
                    brojVozila = ulaz.brojVozila;
                    break;
                // Starts an empty problem that AddCity fills; ant and vehicle counts get fixed
                // defaults here.
                case 2: //Crtanje gradova
                    gradovi = new Grad[300];
                    gradovi[0] = new Grad(0, 0);
                    TipProblema = tipProblema.TSP; //postavljamo TSP kao defaultni
                    brojGradova = 0;
                    brojMrava = 10;
                    brojVozila = 4;
                    break;
                case 3: //iz datoteke
                    Ulaz dat = new Ulaz(1);
                    // Returns before touching gradovi, so a cancelled or bad file leaves the
                    // previous problem and drawing in place without a Reset.
                    if (dat.Tip == tipProblema.error)
                    { return; }
                    brojGradova = dat.brojGradova;
                    gradovi = new Grad[300];
                    gradovi[0] = new Grad(0, 0);
                    dat.lista.CopyTo(gradovi, 1);
                    TipProblema = dat.Tip;
                    brojVozila = dat.brojVozila;
                    break;
                case 4: //premadeACO problema
                    // Ulaz folds types above 4 back into 2..4, so successive calls go through the
                    // three generated layouts in turn.
                    Ulaz premadeACO = new Ulaz(2 + RedZaPremade);
                    RedZaPremade++;
                    brojGradova = premadeACO.brojGradova;
                    gradovi = new Grad[300];
                    gradovi[0] = new Grad(0, 0);
                    premadeACO.lista.CopyTo(gradovi, 1);
                    TipProblema = premadeACO.Tip;
                    brojVozila = premadeACO.brojVozila;
                    break;

            }
            // Default scale for coordinates in [0,1], such as random problems and drawn cities.
            faktorSirine = sirinaDraw * 0.98; faktorVisine = visinaDraw * 0.98;
            if (brojGradova > 0)
            {
                // Scanning all of gradovi while skipping nulls finds the largest coordinates,
                // including the (0,0) placeholder.
                double najveciX = 0; double najveciY = 0;
                foreach (Grad grad in gradovi)
                {
                    if (grad != null)
                    {
                        if (grad.get_x() > najveciX) { najveciX = grad.get_x(); }
                        if (grad.get_y() > najveciY) { najveciY = grad.get_y(); }
                    }
                }
                // The largest coordinate lands at about 94% of the canvas, for example max x 510
                // gives 550 / 540.6 ≈ 1.017; coordinates up to 1 keep the 0.98 scale.
                if (najveciX > 1) { faktorSirine = sirinaDraw / (najveciX * 1.06); }
                if (najveciY > 1) { faktorVisine = visinaDraw / (najveciY * 1.06); }
            }
            Reset();

        }
        /// <summary>
        /// Does nothing when there are no cities; otherwise Izlaz is constructed with the path.
        /// </summary>
        public void Save(string path)
        {
            if (brojGradova > 0)
            {

                new Izlaz(path);

             }

        }
        /// <summary>
        /// Initial values used by the private constructor; Read and Reset later overwrite most of
        /// them.
        /// </summary>
        private void PostavljanjePocetnihVrijednosti()
        {
            brojVozila = 4;
            RedZaPremade = 0;
            faktorSirine = 1;
            sirinaDraw = 550;
            faktorVisine = 1;
            visinaDraw = 550;
            randomizer = new Random();
            mravi = new List<Mrav>();
            BestRouteGraf = new double[1000, 2];
            BestFoundPointer = 0;
            firstIteration = true;
            alpha = 1; beta = 1;
            pocetakRada = DateTime.Now;
            krajOpt = DateTime.Now;
            rho = 0.7f;
            NC_max = 100;
            time_ciklus = 0;
            time_step = 0;
            BestRoute = 10000000000;
            BestFoundAt = 0;
            Trail = new float[300, 300];
            BestRouteCitys = new int[600];
            for (int i = 0; i < 300; i++)
            {
                for (int j = 0; j < 300; j++)
                {
                    Trail[i, j] = 10f;
                }
            }
        }
        /// <summary>
        /// Compares each ant's route with the best one, records each improvement in the graph data
        /// and copies the route, then reports and redraws.
        /// </summary>
        private void CalculateHandleBestRoute()
        {
            double temp = 0;
            foreach (Mrav mrav in mravi)
            {
                temp = mrav.DuljinaPuta();
                // A route must be shorter by more than a relative 0.00001, so equal lengths and
                // float noise do not add graph rows.
                if (temp < BestRoute* 0.99999)
                {
                    BestRoute = temp;
                    BestFoundAt = time_ciklus;
                    BestRouteGraf[BestFoundPointer,0] = temp;
                    BestRouteGraf[BestFoundPointer,1] = BestFoundAt ;
                    BestFoundPointer++;
                    // Copies GradovaJeProsao + 1 entries from the ant's Tabu_lista; entries beyond
                    // that keep older values.
                    for (int i = 0; i < mrav.GradovaJeProsao+1; i++)
                    {
                        BestRouteCitys[i] = mrav.Tabu_lista[i];
                    }
                    // Reports and redraws for every improvement, so several ants improving in one
                    // cycle cause several redraws.
                    Strana.Novosti(time_ciklus, BestRoute, BestFoundAt, (DateTime.Now - pocetakRada).ToString());
                    Sketch();
                }
            }


        }
        /// <summary>
        /// Replaces the colony with brojMrava new ants.
        /// </summary>
        private void PostaviMrave()
        {
            mravi.Clear();
            while (mravi.Count != brojMrava)
            {
                // A TSP ant starts at a random city in 1..brojGradova (Next returns 0..n-1); every
                // VRP ant starts at city 1, which InitDraw marks in yellow.
                if (TipProblema == tipProblema.TSP)
                { mravi.Add(new Mrav(brojGradova, 1 + randomizer.Next(brojGradova))); }
                else { mravi.Add(new Mrav(brojGradova, 1)); }

            }

        }
        /// <summary>
        /// Moves the ants in lockstep: each step advances every ant once before any ant takes the
        /// next step.
        /// </summary>
        private void OdradiCiklus()//jedna iteracija izgradnje puta svim mravima od 1 do zadnjeg grada
        {
            time_step = 0;
            // Each ant gets brojGradova + 2 calls to nextStep; with 30 cities that is 32 calls.
            for (; time_step < brojGradova + 2; time_step++)
            {
                foreach (Mrav mrav in mravi)
                {
                    mrav.nextStep();
                }
            }


        }
        /// <summary>
        /// Scales pheromone among the real cities by rho; row and column 0 are left alone.
        /// </summary>
        private void IspariTrag()
        {
            int i = 0;
            int j = 0;
            for (i = 1; i < brojGradova + 1; i++)
            {
                for (j = 1; j < brojGradova + 1; j++)
                {
                    Trail[i, j] = rho * Trail[i, j];
                // Once repeated scaling reaches exactly 0 (or rho is 0), the level is reset to 1
                // so the cell keeps a nonzero value.
                if(Trail[i,j] == 0)
                Trail[i, j] =1;
                }
            }

        }
        /// <summary>
        /// Runs cycles until time_ciklus reaches NC_max; a later call after the limit runs no
        /// cycles and only reports and redraws.
        /// </summary>
        public void Start()
        {
            DateTime nastavak = DateTime.Now;
            if (firstIteration)
            {
                pocetakRada = DateTime.Now;
                krajOpt = DateTime.Now;
                PostaviMrave();
                firstIteration = false;
            }
            else
            {
                // Moves the start time forward by the pause since the last run, so if 5 s passed
                // since krajOpt, the reported time excludes those 5 s.
                pocetakRada += nastavak - krajOpt;
            }
            // time_ciklus is not reset here, so Start continues from the cycle where an earlier
            // Start or Step stopped.
            for (; time_ciklus < NC_max; )
            {
                time_ciklus++;
                OdradiCiklus();
                IspariTrag();
                CalculateHandleBestRoute();
                resetirajMrave();
            }
            krajOpt = DateTime.Now;
            Strana.Novosti(time_ciklus, BestRoute, BestFoundAt, (krajOpt - pocetakRada).ToString());
            Sketch();
        }
        /// <summary>
        /// Like Start, but stops after the first cycle that finds a shorter route, or at NC_max.
        /// </summary>
        public void Step()
        {
            DateTime nastavak = DateTime.Now;
            if (firstIteration)
            {
                pocetakRada = DateTime.Now;
                krajOpt = DateTime.Now;
                PostaviMrave();
                firstIteration = false;
            }
            else
            {
                pocetakRada += nastavak - krajOpt;
            }
            // A change in BestFoundPointer means CalculateHandleBestRoute recorded an improvement.
            int zadnjiPronadeni = BestFoundPointer;
            for (; zadnjiPronadeni == BestFoundPointer && time_ciklus < NC_max; )
            {
                time_ciklus++;
                OdradiCiklus();
                IspariTrag();
                CalculateHandleBestRoute();
                resetirajMrave();
            }
            krajOpt = DateTime.Now;
            Strana.Novosti(time_ciklus, BestRoute, BestFoundAt, (krajOpt - pocetakRada).ToString());
            Sketch();
        }
        /// <summary>
        /// Redraws cities, the convergence graph and the best route; VRP routes are split at the
        /// depot and coloured per vehicle.
        /// </summary>
        private void Sketch()
        {
            InitDraw();
            GrafRouta();
            switch (TipProblema)
            {
                case tipProblema.TSP:
                    Point temp = new Point();
                    Polyline ruta = new Polyline();
                    // Reads at most 599 entries, skipping zeros, which are the unused tail of
                    // BestRouteCitys.
                    for (int i = 0; i < 599; i++)
                    {
                        if (BestRouteCitys[i] != 0) //kada dođe do nule kraj je, no ipak ne puštam na 600 u slučaju greške
                        {
                            // Adding 2 pixels puts lines through the centres of the 4-pixel city
                            // dots, which InitDraw places by their top-left corner.
                            temp.X = 2 + gradovi[BestRouteCitys[i]].get_x() * faktorSirine;
                            temp.Y = 2 + gradovi[BestRouteCitys[i]].get_y() * faktorVisine;
                            if (temp.X != 0 || temp.Y != 0)
                            { ruta.Points.Add(temp); }
                        }
                    }
                    ruta.Stroke = new SolidColorBrush(Colors.Red);
                    ruta.StrokeThickness = 1;
                    ruta.Opacity = 1.0;
                    DrawArea.Children.Add(ruta);
                    break;
                case tipProblema.VRP:
                    Color[] boje = new Color[8];
                    boje[0] = Colors.Red;
                    boje[1] = Colors.Purple;
                    boje[2] = Colors.Black;
                    boje[3] = Colors.Brown;
                    boje[4] = Colors.Green;
                    boje[5] = Colors.Orange;
                    boje[6] = Colors.Gray;
                    boje[7] = Colors.Yellow;
                    Point nulagrad;
                    nulagrad = new Point();
                    // The route's first city is taken as the depot; reaching its pixel point again
                    // closes one vehicle route.
                    nulagrad.X = 2 + gradovi[BestRouteCitys[0]].get_x() * faktorSirine;
                    nulagrad.Y = 2 + gradovi[BestRouteCitys[0]].get_y() * faktorVisine;
                    // Array holds brojVozila + 2 polylines; route i is drawn in colour i.
                    Polyline[] rute = new Polyline[brojVozila + 2]; //kvišku i ispod realnog broja rute su automatski negdje u praznom kutku
                    for (int i = 0; i < brojVozila + 2; i++)
                    {
                        rute[i] = new Polyline();
                    }
                    int brojRute = 0;
                    Point roadpoint;
                    roadpoint = new Point();
                    // All 599 entries are walked; zero entries map to the placeholder city at
                    // (0,0) and are added to the polyline that is still open.
                    for (int i = 0; i < 599; i++)
                    {
                        roadpoint.X = 2 + gradovi[BestRouteCitys[i]].get_x() * faktorSirine;
                        roadpoint.Y = 2 + gradovi[BestRouteCitys[i]].get_y() * faktorVisine;
                        rute[brojRute].Points.Add(roadpoint);
                        // Checking Count != 1 stops the opening depot point from closing a route
                        // at once; the next route starts at the depot.
                        if (roadpoint == nulagrad && rute[brojRute].Points.Count != 1)
                        {
                            brojRute++;
                            rute[brojRute].Points.Add(nulagrad);
                        }


                    }
                    // Only the closed routes 0..brojRute-1 are added; the polyline still open at
                    // the end is not drawn.
                    for (int bojaRute = 0, i = 0; i < brojRute; i++)
                    {
                        bojaRute = i;
                        // Colour index wraps around the 8 colours, so route 9 uses boje[1].
                        while (bojaRute >= boje.Length)
                        {
                            bojaRute = bojaRute - boje.Length;
                        }
                        rute[i].Stroke = new SolidColorBrush(boje[bojaRute]);
                        rute[i].StrokeThickness = 1;
                        rute[i].Opacity = 1.0;
                        DrawArea.Children.Add(rute[i]);
                    }
                    break;
            }
        }// crta trenutno najbolje pronađeno rješenje
        /// <summary>
        /// Draws best length against cycle as a step line in a 680x170 area starting at x = 50,
        /// plus a blue line at the current best height.
        /// </summary>
        private void GrafRouta()
        {
            int i;
            Line crta = new Line();
            Polyline graf = new Polyline();
            Point grafTocka = new Point(0, 0);
            graf.Stroke = new SolidColorBrush(Colors.Red);
            graf.StrokeThickness = 2;
            graf.Opacity = 1.0;
            // Scales so the first recorded best sits at y = 10 and length 0 at y = 180; a first
            // best of 1000 gives 0.17 pixels per unit.
            double visina = 170 / BestRouteGraf[0, 0]; //idealan faktor visine gdje pokrivamo visinu do početne rute
            // With NC_max = 100, each cycle takes 6.8 pixels, so cycle 1 is at x = 56.8.
            double sirina = (double)680 / NC_max;
            for (i = 0; i < BestFoundPointer; i++)
            {
                grafTocka.Y = 180 - (BestRouteGraf[i, 0] * visina);
                grafTocka.X = 50 + (BestRouteGraf[i, 1] * sirina);
                graf.Points.Add(grafTocka);
                // Each record adds two points at its height, the second at the next record's
                // cycle, which gives horizontal steps.
                if (i < BestFoundPointer - 1)
                {
                    grafTocka.X = 50 + (BestRouteGraf[i + 1, 1] * sirina);
                }
                else
                {
                    // The last step extends to the current cycle, and the blue line spans all
                    // NC_max cycles at that height.
                    grafTocka.X = 50 + (time_ciklus * sirina);
                    crta.Stroke = new SolidColorBrush(Colors.Blue);
                    crta.StrokeThickness = 2;
                    crta.Opacity = 1.0;
                    crta.X1 =  50;
                    crta.X2 =  50 + (NC_max * sirina);
                    crta.Y1 = 181 - (BestRouteGraf[i, 0] * visina);
                    crta.Y2 = crta.Y1;

                }
                graf.Points.Add(grafTocka);
            }
            grafArea.Children.Clear();
            grafArea.Children.Add(crta);
            grafArea.Children.Add(graf);
            // 170 / visina gives back the first best length; i - 1 is the last row, so the middle
            // argument is the current best.
            BrojeviDuljineGraf(170f / (float)visina, (float)BestRouteGraf[i-1, 0], (float)crta.Y1);
            //Crtanje brojeva uz graf duljine puta
        }
        /// <summary>
        /// Puts three labels on the graph: the first best at the top, 0 at the bottom, and the
        /// current best beside the blue line.
        /// </summary>
        private void BrojeviDuljineGraf(float maxVisina, float optimum, float visina)
        {
            TextBlock text2 = new TextBlock();
            text2.Text = maxVisina.ToString();
            text2.FontSize = 10;
            text2.Opacity = 1.0;
            text2.Foreground = new SolidColorBrush(Colors.Black);
            text2.SetValue(Canvas.LeftProperty, (double)1);
            text2.SetValue(Canvas.TopProperty, (double)1);
            grafArea.Children.Add(text2);

            TextBlock text3 = new TextBlock();
            text3.Text = 0.ToString();
            text3.FontSize = 10;
            text3.Opacity = 1.0;
            text3.Foreground = new SolidColorBrush(Colors.Black);
            text3.SetValue(Canvas.LeftProperty, (double)21);
            text3.SetValue(Canvas.TopProperty, (double)167);
            grafArea.Children.Add(text3);

            TextBlock text1 = new TextBlock();
            text1.Text = optimum.ToString();
            text1.FontSize = 10;
            text1.Opacity = 1.0;
            text1.Foreground = new SolidColorBrush(Colors.Black);
            text1.SetValue(Canvas.LeftProperty, (double)1);
            text1.SetValue(Canvas.TopProperty, (double)(visina - 7));
            grafArea.Children.Add(text1);

        }
        /// <summary>
        /// Clears DrawArea and draws a dot for each city 0..brojGradova.
        /// </summary>
        private void InitDraw()
        {
            DrawArea.Children.Clear();
            for (int i = 0; i < brojGradova + 1; i++) //crta samo ako je grad u mrežici postavljen
            {
                Grad grad = gradovi[i];
                // Skips points at exactly (0,0), which covers the index-0 placeholder.
                if (grad.get_x() != 0 || grad.get_y() != 0)
                {
                    Ellipse temp = new Ellipse();
                    temp.Width = 4;
                    temp.Height = 4;

                    temp.Stroke = new SolidColorBrush(Colors.Blue);
                    temp.Fill = new SolidColorBrush(Colors.Blue);
                    temp.StrokeThickness = 1;

                    temp.SetValue(Canvas.LeftProperty, grad.get_x() * faktorSirine);
                    temp.SetValue(Canvas.TopProperty, grad.get_y() * faktorVisine);
                    if (TipProblema == tipProblema.VRP)
                    {
                        // For VRP, city 1 is the depot where every ant starts; it gets a larger
                        // yellow dot moved up and left by 2 pixels to stay centred.
                        if (grad == gradovi[1])
                        {
                            temp.Width = 9;
                            temp.Height = 9;
                            temp.SetValue(Canvas.LeftProperty, grad.get_x() * faktorSirine - 2);
                            temp.SetValue(Canvas.TopProperty, grad.get_y() * faktorVisine - 2);
                            temp.Fill = new SolidColorBrush(Colors.Yellow);
                        }
                    }
                    DrawArea.Children.Add(temp);
                }
            }


        }
    }
}

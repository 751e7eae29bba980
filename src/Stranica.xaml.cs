/*
 * Code-behind for the main page: it forwards canvas clicks and button presses to the AntColony
 * singleton and copies the colony's settings and results into text boxes. All state lives in
 * AntColony.Instance, and the page keeps no fields of its own. The constructor registers the page
 * with the colony before the first Read and UpdateStats. Each parameter box parses its own text on
 * every change and passes the value to the matching setter, then calls UpdateStats so every box
 * shows the colony's current values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SL_ACO.ACO;
using System.IO.IsolatedStorage;
using System.Windows.Resources;
using System.Windows.Browser;
namespace SL_ACO
{
    public partial class Page : UserControl
    {

        public Page()
        {
            InitializeComponent();
            // This runs before Read(2) and UpdateStats, so the colony already holds this page and
            // the two named elements when it first reads. The page reference is also how the
            // colony can reach Novosti.
            AntColony.Instance.JaviPage(this, Graf_Patha, Skica);
            AntColony.Instance.Read(2);
            UpdateStats();
        }
        
        #region Controls
        private void Skica_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to Skica, so city coordinates are in the canvas's own
            // space; they are narrowed to float for AddCity.
            Point p = e.GetPosition(Skica);
            AntColony.Instance.AddCity((float)p.X, (float)p.Y);
            // Refreshes the boxes so BrojGradova_box shows the count after the new city is added.
            UpdateStats();
        }
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            AntColony.Instance.Reset();
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            AntColony.Instance.Start();
        }
        private void Step_Click(object sender, RoutedEventArgs e)
        {
            AntColony.Instance.Step();
        }
        private void Read_Click(object sender, RoutedEventArgs e)
        {                                           // na pritisak ove tipke, čitaj po opisu kliknutih gradova
            AntColony.Instance.Read(1);
            UpdateStats();
        }
        private void Clean_Click(object sender, RoutedEventArgs e)
        {                                          // čisti sve
            AntColony.Instance.Read(2);
            AntColony.Instance.Set_Tip(tipProblema.TSP);
            UpdateStats();
        }
        private void VRP_Clean_Click(object sender, RoutedEventArgs e)
        {                                          // čisti sve
            AntColony.Instance.Read(2);
            AntColony.Instance.Set_Tip(tipProblema.VRP);
            UpdateStats();
        }
        private void Change_Tip_Click(object sender, RoutedEventArgs e)
        {                               // promijeni tip problema 0/1
            // Subtracting the enum's integer value from 1 maps 0 to 1 and 1 to 0; any other
            // underlying value would fall outside that pair.
            AntColony.Instance.Set_Tip((tipProblema)(1 - (int)AntColony.Instance.Get_tip()));
            AntColony.Instance.Reset();
            UpdateStats();
        }
        private void Stored_Click(object sender, RoutedEventArgs e)
        {                               //čitaj sa hardcoded datoteka
            AntColony.Instance.Read(4);
            UpdateStats();
        }

        private void Load_Click(object sender, RoutedEventArgs e)
        {                               //čitaj iz spremljenih korisnikovih datoteka
            AntColony.Instance.Read(3);
            UpdateStats();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // The file name is the box text with ".txt" appended, so an empty box gives just
            // ".txt".
            AntColony.Instance.Save(FileNamebox.Text+".txt");
            UpdateStats();
        }
        #endregion

        /// <summary>
        /// Every value is read back from the colony rather than from the boxes, so a box shows what
        /// the setter actually stored.
        /// </summary>
        private void UpdateStats()
        {                       // update-ajmo sve parametre na ekranu

            int Vozila = AntColony.Instance.Get_brojVozila();
            vozila_box.Text = Vozila.ToString();

            float Alpha = AntColony.Instance.Get_alpha();
            alpha_box.Text = Alpha.ToString();

            float Beta = AntColony.Instance.Get_beta();
            beta_box.Text = Beta.ToString();

            float Rho = AntColony.Instance.Get_rho();
            rho_box.Text = Rho.ToString();

            int M = AntColony.Instance.Get_m();
            m_box.Text = M.ToString();

            int NC = AntColony.Instance.Get_NC();
            NC_box.Text = NC.ToString();

            int N = AntColony.Instance.Get_n();
            BrojGradova_box.Text = N.ToString();

            tipProblema Tip = AntColony.Instance.Get_tip();

            // If the type is neither VRP nor TSP, tipProblema_box keeps its previous text.
            if (Tip == tipProblema.VRP)
            {
                tipProblema_box.Text = "VRP";
            }
            else if (Tip == tipProblema.TSP)
            {
                tipProblema_box.Text = "TSP";
            }
        }

        /// <summary>
        /// Only writes the four result boxes; the values are formatted with ToString and Time is
        /// shown as given.
        /// </summary>
        public void Novosti(int CiklusCounter, double BestRoute, int BestFoundAt, string Time)
        {       // update-amo trenutačne rezultate na ekranu
            ciklus_box.Text = CiklusCounter.ToString();
            best_box.Text = BestRoute.ToString();
            found_box.Text = BestFoundAt.ToString();
            Time_box.Text = Time;
        }



        #region Promjene vrijednosti iz stranice


        private void alpha_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            float alpha = 0;
            int i = 0, tocka = 0;
            // The appended '\0' is the loop's end marker, so the loop walks the text without
            // checking its length.
            String tempString = alpha_box.Text + '\0';
            while (tempString[i] != 0)
            {
                // Digits build the number as if there were no comma, and a comma restarts tocka at
                // 1. Any other character, including '.', returns without calling the setter. Empty
                // text leaves alpha at 0 and sets it.
                if (tempString[i] == ',') tocka = 1;
                else if (tempString[i] < '0' || tempString[i] > '9') return;
                else alpha = alpha * 10 + Math.Abs(tempString[i] - '0');
                tocka *= 10;
                i++;
            }
            // tocka is multiplied by 10 after each character from the comma onward, so after this
            // division it equals 10 to the number of digits after the comma. For "1,25" it reaches
            // 1000 and becomes 100.
            tocka = tocka / 10;
            // A trailing comma such as "3," gives 1 here, and the text is ignored until a digit
            // follows.
            if (tocka == 1) return;
            // Without a comma tocka stays 0, and it is set to 1 so the division below leaves the
            // value unchanged.
            if (tocka == 0) tocka = 1;


            // Continuing "1,25": 125 / 100 gives 1.25.
            alpha /= tocka;

            AntColony.Instance.Set_alpha(alpha);
            UpdateStats();
        }
        private void m_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            int m = 0;
            int i = 0, tocka = 0;
            
            String tempString = m_box.Text + '\0';
            while (tempString[i] != 0)
            {
                if (tempString[i] == ',') tocka = 1;
                else if (tempString[i] < '0' || tempString[i] > '9') return;
                else m = m * 10 + Math.Abs(tempString[i] - '0');
                tocka *= 10;
                i++;
            }
            tocka = tocka / 10;
            if (tocka == 1) return;
            if (tocka == 0) tocka = 1;


            // This is integer division, so digits after the comma are dropped: "7,9" gives 79 / 10
            // = 7.
            m /= tocka;

            AntColony.Instance.Set_m(m);
            UpdateStats();
        }

        private void beta_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Same comma-aware parse as alpha_box_TextChanged, applied to beta.
            float beta = 0;
            int i = 0, tocka = 0;
            String tempString = beta_box.Text + '\0';
            while (tempString[i] != 0)
            {
                if (tempString[i] == ',') tocka = 1;
                else if (tempString[i] < '0' || tempString[i] > '9') return;
                else beta = beta * 10 + Math.Abs(tempString[i] - '0');
                tocka *= 10;
                i++;
            }
            tocka = tocka / 10;
            if (tocka == 1) return;
            if (tocka == 0) tocka = 1;


            beta /= tocka;

            AntColony.Instance.Set_beta(beta);
            UpdateStats();
        }
        private void rho_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Same comma-aware parse as alpha_box_TextChanged, applied to rho.
            float rho = 0;
            int i = 0, tocka = 0;
            String tempString = rho_box.Text + '\0';
            while (tempString[i] != 0)
            {
                if (tempString[i] == ',') tocka = 1;
                else if (tempString[i] < '0' || tempString[i] > '9') return;
                else rho = rho * 10 + Math.Abs(tempString[i] - '0');
                tocka *= 10;
                i++;
            }
            tocka = tocka / 10;
            if (tocka == 1) return;
            if (tocka == 0) tocka = 1;


            rho /= tocka;
            
            AntColony.Instance.Set_rho(rho);
            UpdateStats();
        }

        private void NC_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            int NC = 0;
            int i=0, tocka=0;
            String tempString = NC_box.Text + '\0';
            while (tempString[i] != 0)
            {
                if (tempString[i] == ',') tocka = 1;
                else if (tempString[i] < '0' || tempString[i] > '9') return;
                else NC = NC * 10 + Math.Abs(tempString[i] - '0');
                tocka *= 10;
                i++;
            }
            tocka = tocka / 10;
            if (tocka == 1) return;
            if (tocka == 0) tocka = 1;


            // Integer division again: "12,5" becomes 125 / 10 = 12.
            NC /= tocka;
            
            AntColony.Instance.Set_NC(NC);
            UpdateStats();
        }

        private void vozila_box_TextChanged(object sender, TextChangedEventArgs e)
        {
            int Vozila;
            // Unlike the other boxes, this uses Int32.TryParse, which rejects commas but accepts a
            // leading sign and surrounding whitespace. When parsing fails, the colony keeps its
            // previous vehicle count.
            if (!Int32.TryParse(vozila_box.Text, out Vozila)) return;
            AntColony.Instance.Set_vozila(Vozila);
            
            UpdateStats();
        }

        #endregion                                             // kraj promjene vrijednosti
    }
}

// Stand-in for what Silverlight's build generated from the XAML (Stranica.g.cs, App.g.cs):
// the partial classes with the x:Name fields that the code uses and InitializeComponent().
using System;
using System.Windows;
using System.Windows.Controls;

namespace SL_ACO
{
    public partial class Page
    {
        internal Canvas Skica;
        internal Canvas Graf_Patha;
        internal TextBox FileNamebox;
        internal TextBox vozila_box;
        internal TextBox m_box;
        internal TextBox alpha_box;
        internal TextBox beta_box;
        internal TextBox rho_box;
        internal TextBox NC_box;
        internal TextBox ciklus_box;
        internal TextBox Time_box;
        internal TextBox best_box;
        internal TextBox found_box;
        internal TextBox BrojGradova_box;
        internal TextBox tipProblema_box;
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SL_ACO;component/Stranica.xaml", UriKind.Relative));
            Skica = (Canvas)FindName("Skica");
            Graf_Patha = (Canvas)FindName("Graf_Patha");
            FileNamebox = (TextBox)FindName("FileNamebox");
            vozila_box = (TextBox)FindName("vozila_box");
            m_box = (TextBox)FindName("m_box");
            alpha_box = (TextBox)FindName("alpha_box");
            beta_box = (TextBox)FindName("beta_box");
            rho_box = (TextBox)FindName("rho_box");
            NC_box = (TextBox)FindName("NC_box");
            ciklus_box = (TextBox)FindName("ciklus_box");
            Time_box = (TextBox)FindName("Time_box");
            best_box = (TextBox)FindName("best_box");
            found_box = (TextBox)FindName("found_box");
            BrojGradova_box = (TextBox)FindName("BrojGradova_box");
            tipProblema_box = (TextBox)FindName("tipProblema_box");
        }
    }

    public partial class App
    {
        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded) return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/SL_ACO;component/App.xaml", UriKind.Relative));
        }
    }
}

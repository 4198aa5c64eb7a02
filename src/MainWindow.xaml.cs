using DS_80.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace DS_80
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        // Holding POWER for Config.timeShutdown seconds closes the program: the left press starts
        // the countdown and its release, which the button's mouse capture brings here even off the
        // button, stops it.
        private void Power_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            ((ButtonNavigationVM)FindResource("ButtonNavigation")).powerPreviewDown.Execute(null);
        }

        private void Power_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ((ButtonNavigationVM)FindResource("ButtonNavigation")).powerPreviewUp.Execute(null);
        }
    }
}

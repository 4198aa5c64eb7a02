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

        // Holding POWER for Config.timeShutdown seconds closes the program: the press starts the
        // countdown and the release stops it.
        private void Power_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            ((ButtonNavigationVM)FindResource("ButtonNavigation")).powerPreviewDown.Execute(null);
        }

        private void Power_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ((ButtonNavigationVM)FindResource("ButtonNavigation")).powerPreviewUp.Execute(null);
        }
    }
}

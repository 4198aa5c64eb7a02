using System.Windows;

namespace DS_80
{
    public partial class App : Application
    {
    }
}

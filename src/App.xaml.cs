using System.Windows;

namespace MyTVWindows
{
    public partial class App : Application
    {
    }
}

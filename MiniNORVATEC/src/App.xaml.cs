using System.Windows;

namespace Mini_NORVATEC
{
    public partial class App : Application
    {
    }
}

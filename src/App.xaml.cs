using System.Windows;

namespace ReleaseBuilder
{
    public partial class App : Application
    {
    }
}

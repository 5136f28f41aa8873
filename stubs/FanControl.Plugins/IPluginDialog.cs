// Stand-in for the plug-in interface library: the message dialog offered to plug-ins.
using System.Threading.Tasks;

namespace FanControl.Plugins
{
    public interface IPluginDialog
    {
        Task ShowMessageDialog(string message);
    }
}

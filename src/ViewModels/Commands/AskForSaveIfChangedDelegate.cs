/*
 * Asks the user to save changes; the flag says whether to load the last config on a no.
 */
using System.Threading.Tasks;

namespace FanControl.ViewModels.Commands
{
    public delegate Task AskForSaveIfChangedDelegate(bool loadLastConfigIfNo);
}

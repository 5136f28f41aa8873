/*
 * Update checks, one silent and one normal, plus the running version's info.
 */
using FanControl.Models;
using System.Threading.Tasks;

namespace FanControl.Domain
{
    public interface IUpdaterService
    {
        Task CheckForUpdateSilent();

        Task CheckForUpdate();

        VersionInfo GetCurrentVersionInfo();
    }
}

/*
 * Like DialogTaskDelegate, but the work yields a result of type TRes.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FanControl.Domain
{
    public delegate Task<TRes> DialogTaskDelegate<TRes>(IProgress progress, CancellationToken cancellationToken);
}

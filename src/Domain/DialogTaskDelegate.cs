/*
 * Work run under a progress dialog, reporting text and honouring cancellation.
 */
using System.Threading;
using System.Threading.Tasks;

namespace FanControl.Domain
{
    public delegate Task DialogTaskDelegate(IProgress progress, CancellationToken cancellationToken);
}

using System.Threading;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// Provides an interface to implement when wrapping a web service in a stateless proxy with a parameter and a result.
    /// </summary>
    /// <remarks>This is a legacy interface, used when the webservice contract does not support wrapping parameters in a data contract.</remarks>
    /// <typeparam name="TParameter">The type of the parameter.</typeparam>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface IProxy<TParameter, TResult>
    {
        /// <summary>
        /// Invokes the service proxy asynchronously.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>Task&lt;TResult&gt;.</returns>
        Task<TResult> InvokeAsync(TParameter parameter, CancellationToken cancellationToken);
    }
}

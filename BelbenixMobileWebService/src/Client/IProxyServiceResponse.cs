/*
 * Response shape with parameter, result, exception and user state, covariant in both type
 * arguments.
 */
using System;

namespace Belbenix.Mobile.WebService.Client
{
    public interface IProxyServiceResponse<out TParameter, out TResult>
    {
        TParameter Parameter { get; }
        TResult Result { get; }
        Exception Exception { get; }
        object UserState { get; }
    }
}

using Belbenix.Mobile.WebService.People;

namespace Belbenix.Mobile.WebService.Client.Contracts.People
{
    /// <summary>
    /// Proxy that gets a person's profile picture.
    /// </summary>
    public interface IGetProfilePictureProxy : IProxy<GetProfilePictureParameter, GetProfilePictureResult>
    {
    }
}

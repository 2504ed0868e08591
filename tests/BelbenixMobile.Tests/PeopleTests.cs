/*
 * Exercises contact search, contact details and profile pictures through the runtime proxies as
 * one signed-in user. Search results come ordered and carry a total count apart from the returned
 * page. Pictures come with an ETag, and a repeat request that sends the same tag gets no bytes
 * back.
 */
using Belbenix.Mobile.WebService.People;
using Xunit;

namespace Belbenix.Mobile.Tests
{
    /// <summary>
    /// Contact search, contact details and the profile picture.
    /// </summary>
    public class PeopleTests : ServiceTest
    {
        [Fact]
        public async Task SearchOpenDetailsAndFetchThePicture()
        {
            var mark = await SignInAsync("mark");
            var found = await new RuntimeContactsSearchProxy(mark).InvokeAsync(new ContactsSearchParameter("ANN", -1), CancellationToken.None);
            // The term ANN matches inside both the given name and the surname, and the expected
            // order follows the surnames.
            Assert.Equal(new[] { "Carl Annersson", "Anna Berg" }, found.Matches.Select(p => p.FormattedName));
            Assert.Equal(2, found.TotalMatches);

            var details = await new RuntimeContactDetailsGetDataProxy(mark).InvokeAsync(new ContactDetailsGetDataParameter(found.Matches[1].PersonGuid), CancellationToken.None);
            Assert.Equal("anna.berg@acme.example", details.ContactDetails.InternalEmail);
            Assert.Equal("Finance", details.Person.OrgUnitName);

            var picture = await new RuntimeGetProfilePictureProxy(mark).InvokeAsync(new GetProfilePictureParameter(Anna, null), CancellationToken.None);
            // Only the first four bytes are compared, the start of the PNG signature, rather than
            // the whole image.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, picture.Picture.Take(4));
            // The ETag is returned as a quoted string.
            Assert.StartsWith("\"", picture.ETag);
        }

        [Fact]
        public async Task LimitsETagsAndMissingPictures()
        {
            var mark = await SignInAsync("mark");
            // A limit of 1 returns one match while TotalMatches still counts all 3.
            var limited = await new RuntimeContactsSearchProxy(mark).InvokeAsync(new ContactsSearchParameter("a", 1), CancellationToken.None);
            Assert.Equal("Adler, Mark", limited.Matches.Single().SortableName);
            Assert.Equal(3, limited.TotalMatches);

            var eTag = (await new RuntimeGetProfilePictureProxy(mark).InvokeAsync(new GetProfilePictureParameter(Anna, null), CancellationToken.None)).ETag;
            // Sending back the current ETag returns no picture bytes but the same tag.
            var unchanged = await new RuntimeGetProfilePictureProxy(mark).InvokeAsync(new GetProfilePictureParameter(Anna, eTag), CancellationToken.None);
            Assert.Null(unchanged.Picture);
            Assert.Equal(eTag, unchanged.ETag);

            // A person without a picture gets neither bytes nor an ETag.
            var none = await new RuntimeGetProfilePictureProxy(mark).InvokeAsync(new GetProfilePictureParameter(Carl, null), CancellationToken.None);
            Assert.Null(none.Picture);
            Assert.Null(none.ETag);
        }
    }
}

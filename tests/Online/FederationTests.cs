/*
 * Tests the Federation client against the server that OnlineTest starts for each test. Opening a
 * session authorizes a player and reports the datacenter, and reopening with the same credential
 * gives the same fed id. An expired token is renewed and the request sent again, while refused
 * credentials surface as an exception carrying 401. A config load still finishes for one caller
 * when another caller cancels. Every call takes Ct, so a hung request fails the test after 30
 * seconds.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Xunit;

namespace Tests.Online
{
    public class FederationTests : OnlineTest
    {
        [Fact]
        public async Task OpenSessionFindsDatacenterAndAuthorizesThePlayer()
        {
            // The asserts below read state that opening a session is expected to leave behind,
            // such as DatacenterName, so this call must come first.
            var session = await Federation.OpenSession("anonymous:alice", "pw", "device-1", ct: Ct);

            Assert.Equal("local", Federation.DatacenterName);
            Assert.Equal(Configuration.ConfigStatus.Ok, await Federation.GetEveStatus(Ct));
            Assert.Equal(CredentialType.fed_id, session.FedId.CredentialType);
            Assert.True(await Federation.CheckIfUserExists(Ct, "anonymous:alice"));
            // An unknown credential gives false rather than throwing.
            Assert.False(await Federation.CheckIfUserExists(Ct, "anonymous:nobody"));
            // The string literal converts implicitly to Credential, so the list must hold exactly
            // the one credential the session was opened with.
            Assert.Equal(new Credential[] { "anonymous:alice" }, await session.GetCredentialList(Ct));

            // The same credential opens the same account again.
            var again = await Federation.OpenSession("anonymous:alice", "pw", "device-2", ct: Ct);
            // A different device id still reaches the same account.
            Assert.Equal(session.FedId, again.FedId);
            // Once both sessions are open, no request is left in flight.
            Assert.Equal(0, Federation.PendingRequestCount);
        }

        [Fact]
        public async Task ExpiredTokenIsRenewedOnceAndWrongPasswordIsRefused()
        {
            var session = await Federation.OpenSession("anonymous:bob", "pw", "device", ct: Ct);
            var storage = session.GetService<StorageService>();
            await storage.SetProfileField("level", "1", Ct);

            // A 401 on a request with a token resets the session's tokens and sends it again.
            Server.ExpireTokens();
            // The tokens expire between the two writes, so this write is the one that meets the
            // 401 and must be sent again.
            await storage.SetProfileField("level", "2", Ct);
            // Reading back "2" shows that the resent write took effect, not merely that no
            // exception escaped.
            Assert.Equal("2", await storage.GetProfileField("level", Ct));

            // A 401 from authorize means the credentials are refused: no retry, the failure surfaces.
            var refused = await Assert.ThrowsAsync<OnlineRequestFailedException>(() => Federation.OpenSession("anonymous:bob", "wrong", "device", ct: Ct));
            Assert.Equal(HttpStatusCode.Unauthorized, refused.Response.StatusCode);
        }

        [Fact]
        public async Task ConfigLoadGoesOnForOtherCallersWhenTheFirstGivesUp()
        {
            // Linking to Ct keeps the 30 second limit on the caller that is cancelled.
            using var first = CancellationTokenSource.CreateLinkedTokenSource(Ct);
            var givenUp = Federation.GetConfig(first.Token);
            // Both calls are started before the cancel, so the second is already waiting when the
            // first gives up.
            var waited = Federation.GetConfig(Ct);
            first.Cancel();

            // ThrowsAnyAsync also accepts TaskCanceledException, which derives from
            // OperationCanceledException.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => givenUp);
            Assert.Equal(Configuration.ConfigStatus.Ok, (await waited).Status);
        }
    }
}

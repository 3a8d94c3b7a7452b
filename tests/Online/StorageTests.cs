/*
 * Checks profile storage: the standard profile section and its fields, free JSON profile fields,
 * binary data stored as base64, which fields other players can see, and saves checked by etag.
 * Values written by one session are read back through another session, of the same player or a
 * different one, so each assertion shows what the server kept.
 */
using System;
using System.Threading.Tasks;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Api;
using Xunit;

namespace Tests.Online
{
    public class StorageTests : OnlineTest
    {
        [Fact]
        public async Task ProfileSectionsAreSavedAndLoadedBack()
        {
            var alice = await Open("alice");
            var standard = await alice.GetService<StorageService>().GetProfile().GetStandardProfile(Ct);
            Assert.Equal("alice", standard.Name);
            // The created timestamp is set by the server, so a freshly opened profile already has
            // one.
            Assert.NotEqual(default(DateTime), standard.Created);
            Assert.Equal(ClientId, standard.CurrentClientId);

            standard.Xp = 40;
            standard.Country = "FR";
            await alice.GetService<StorageService>().SetProfileField("game", "{\"level\":3}", Ct);
            // Setting a field through the service also updates the JsonProfile of the standard
            // section already loaded in this session.
            Assert.Equal(3, (int)standard.JsonProfile["game"]["level"]);
            // SaveSections writes the changed sections and then clears their IsModified flag.
            await ProfileSection.SaveSections(new[] { standard }, Ct);
            Assert.False(standard.IsModified);

            // Another session of the player reads what was saved; the standard save left "game" alone.
            var again = await Federation.OpenSession("anonymous:alice", "secret-alice", "device-2", ct: Ct);
            var loaded = await again.GetService<StorageService>().GetProfile().GetStandardProfile(Ct);
            Assert.Equal(40, loaded.Xp);
            Assert.Equal("FR", loaded.Country);
            Assert.Equal("{\"level\":3}", await again.GetService<StorageService>().GetProfileField("game", Ct));

            // The bytes are base64-encoded on write and decoded on read, and the round trip
            // crosses sessions of the same player.
            await again.GetService<StorageService>().PutDataAndEncodeToBase64String("save", new byte[] { 1, 2, 3 }, "storage", Credential.Me, Ct);
            Assert.Equal(new byte[] { 1, 2, 3 }, await alice.GetService<StorageService>().GetDataAndDecodeFromBase64String("save", "storage", Credential.Me, Ct));
        }

        [Fact]
        public async Task OthersSeeOnlyPublicPartsAndAStaleEtagIsRefused()
        {
            var alice = await Open("alice");
            var bob = await Open("bob");
            var storage = alice.GetService<StorageService>();
            // Only the card field is marked Public; the secret field is written with the shorter
            // overload.
            await storage.SetProfileField("card", "{\"title\":\"Ace\"}", "storage", Credential.Me, StorageApi.Visibility.Public, Ct);
            await storage.SetProfileField("secret", "42", Ct);

            string alicesFedId = alice.FedId;
            // The batch result is a JSON object keyed by FedId, and it leaves out the non-public
            // field entirely rather than returning it empty.
            Assert.Equal("{\"" + alicesFedId + "\":{\"card\":{\"title\":\"Ace\"}}}", await bob.GetService<StorageService>().GetBatchProfiles(alicesFedId, "card,secret", Ct));
            // Read by another player from "storage_ro", the secret field comes back as the JSON
            // text null.
            Assert.Equal("null", await bob.GetService<StorageService>().GetProfileField("secret", "storage_ro", alicesFedId, Ct));

            // A save with the etag of its load finds the profile changed since by another write.
            var deck = new ProfileSection(storage.GetProfile(), "deck");
            await deck.Load(Ct);
            deck.JsonProfile["cards"] = 1;
            await storage.SetProfileField("secret", "43", Ct);
            // Save with true checks the etag taken at Load. The write in between changed that
            // etag, so the server refuses the save and an exception is thrown.
            await Assert.ThrowsAsync<OnlineRequestFailedException>(() => deck.Save(true, Ct));
        }
    }
}

/*
 * Stores a game object's state in the online profile as template text, under the selector path
 * joined with ".gameProfile". FromGameObject serializes a GameObject into ProfileString, and
 * ToGameObject parses that string and applies it back. The JSON view is unused because only the
 * string is saved and loaded. Saving treats a precondition failure by reloading the profile.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using Ixtarex.Engine;
using Ixtarex.OnlinePlatform;
using Ixtarex.OnlinePlatform.Api;
using Ixtarex.Templates;
using Newtonsoft.Json.Linq;

namespace Game
{
    /// <summary>
    /// The profile section for the game
    /// </summary>

    public class GameProfileSection : ProfileSection
    {
        private static readonly string GameProfileKey = "gameProfile";

        public GameProfileSection(Profile profile) : base(profile, GameApplication.Instance.GameProfileSelector + "." + GameProfileKey)
        {
        }


        public override bool IsReadOnly => false;

        public override JObject JsonProfile
        {
            get => null;
            protected set => throw new NotSupportedException("The profile is loaded and saved as a template and only the string is required by TObject");
        }

        public void FromGameObject(GameObject go)
        {
            var templateObject = TObject.FromObject(go);
            this.ProfileString = templateObject.ToString("j");
        }

        public void ToGameObject(GameObject go)
        {
            var context          = go.World.CreateTemplateContext();
            var templateObject = GetTemplate();
            if (templateObject == null)
            {
                return;
            }

            templateObject.ApplyTo(go, ApplyOptions.Level1, context);
        }

        public TObject GetTemplate ()
        {
            // Blank, "null" and "{}" all count as no profile. CreateProfile writes null for this
            // key, so a newly created profile has no template and ToGameObject leaves the object
            // unchanged.
            if (String.IsNullOrWhiteSpace(this.ProfileString) || this.ProfileString == "null" || this.ProfileString == "{}")
            {
                return null;
            }

            // The string is wrapped in a UTF-8 stream because TemplateReader reads from streams;
            // the using block disposes it once the template is read.
            using (var stream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(this.ProfileString)))
            {
                var reader = TemplateReader.FromStream(stream, "DefaultProfile.tx");
                return reader.ReadDefaultTemplate();
            }
        }

        public async Task DeleteProfile(System.Threading.CancellationToken ct)
        {
            await this.Session.GetService<StorageService>().DeleteProfile("storage", ct);
        }

        public override async Task CreateProfile(System.Threading.CancellationToken ct)
        {
            await this.Session.GetService<StorageService>().SetProfileField(
                GameApplication.Instance.GameProfileSelector,
                "{\"" + GameProfileKey + "\":null}",
                this.Scope,
                Credential.Me,
                this.Visibility,
                ct);
        }

        /// <summary>
        /// Caller info is forwarded explicitly, so the base sees the original caller rather than
        /// this override.
        /// </summary>
        protected override async Task SaveImplementation(StorageApi.Operation operation, bool useEtag, System.Threading.CancellationToken ct, [System.Runtime.CompilerServices.CallerFilePath] string file = "", [System.Runtime.CompilerServices.CallerMemberName] string member = "", [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            try
            {
                await base.SaveImplementation(operation, useEtag, ct, file, member, line);
            }
            catch (OnlineRequestFailedException e)
            {
                // A 412 Precondition Failed, as an ETag mismatch produces, triggers a reload
                // through base.Load instead of an error, and the save is not retried here. Any
                // other failure is rethrown unchanged.
                if (e.Response?.StatusCode != System.Net.HttpStatusCode.PreconditionFailed)
                {
                    throw;
                }

                await base.Load(ct);
            }
        }

        protected override string ProfileString { get; set; }
    }
}

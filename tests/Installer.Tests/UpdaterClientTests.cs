/*
 * Tests UpdatehWebClient against the live update server for the Europe region. It covers signing
 * in, downloading a resource in numbered parts and resuming, reporting failures to callbacks, and
 * downloading a whole resource at once. xUnit creates a new instance for each test, so each test
 * gets its own signed-out client and an empty temporary folder, which Dispose deletes with its
 * contents. Completion is awaited through TaskCompletionSource objects that the client's callbacks
 * set. Each wait is raced against a 30-second delay, so a silent server fails the test instead of
 * hanging it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DialogSecurity;
using Ionic.Zip;
using UpdaterClientStandard;
using Xunit;

namespace Installer.Tests
{
    public class UpdaterClientTests : IDisposable
    {
        // A dot in the folder's path, as in Mono's ~/.config.
        private readonly string folder = Path.Combine(Path.GetTempPath(), "updater.tests", Guid.NewGuid().ToString("N"));
        private readonly UpdatehWebClient client = new UpdatehWebClient("AB12-CD34-EF56-GH78", "full", Configuration.GetServerFromRegion("Europe"), "true");

        public UpdaterClientTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Collects the indexes of the reported parts in order, with -2 standing for a report that
        /// carries an Error. The callback returns false for every report.
        /// </summary>
        private async Task<List<int>> DownloadParts(string resource, bool reset)
        {
            List<int> indexes = new List<int>();
            await client.DownloadUpdatePart("it", resource, folder, reset, info => { indexes.Add(info.Error == null ? info.Index : -2); return false; });
            return indexes;
        }

        [Fact]
        public async Task SignsInThenDownloadsInPartsAndResumesAfterThePartsOnDisk()
        {
            TaskCompletionSource<bool> signedIn = new TaskCompletionSource<bool>();
            client.AuthCompleteAction = signedIn.SetResult;
            client.Login();
            // Task.WhenAny returns the delay task on timeout, so Assert.Same fails unless the
            // sign-in callback ran within 30 seconds.
            Assert.Same(signedIn.Task, await Task.WhenAny(signedIn.Task, Task.Delay(30000)));
            Assert.True(client.IsAuthenticate);

            int count = await client.DownloadUpdateInfo("it", "data1");
            // The later steps need at least three parts, because they delete the second-to-last
            // part file and expect two parts before it.
            Assert.True(count > 2);
            // The expected reports are indexes 0 to count-1 followed by count+1; with count 3 that
            // is 0, 1, 2, 4. After that, data1.zip can be read as a zip.
            Assert.Equal(Enumerable.Range(0, count).Concat(new[] { count + 1 }), await DownloadParts("data1", false));
            using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "data1.zip")))
            {
                Assert.Equal(200000, zip["voices.dat"].UncompressedSize);
            }

            // The last part on disk is fetched again, then the missing ones.
            File.Delete(Path.Combine(folder, "data1.z" + (count - 1).ToString("00")));
            // Part files are numbered with two digits, so with count 3 the deleted file is
            // data1.z02 and the rerun reports 1, 2, 4.
            Assert.Equal(new[] { count - 2, count - 1, count + 1 }, await DownloadParts("data1", false));
            // With reset set to true, the download starts again from part 0 even though the parts
            // are on disk.
            Assert.Equal(0, (await DownloadParts("data1", true)).First());

            // A resource the server does not know produces the single report -1.
            Assert.Equal(new[] { -1 }, await DownloadParts("nothing", false));
            // Without a folder, the parts on disk are looked for where they would be written.
            Assert.Equal(0, await client.DownloadUpdatePart("it", "nothing"));
        }

        [Fact]
        public async Task SignInFailuresComeBackAsErrors()
        {
            // No server on that port: the sign-in ends, unsigned.
            TaskCompletionSource<bool> signedIn = new TaskCompletionSource<bool>();
            // Port 1 on localhost has nothing listening, so the sign-in can only fail.
            UpdatehWebClient offline = new UpdatehWebClient("AB12-CD34-EF56-GH78", "full", "http://localhost:1/", "true");
            offline.AuthCompleteAction = signedIn.SetResult;
            offline.Login();
            Assert.Same(signedIn.Task, await Task.WhenAny(signedIn.Task, Task.Delay(30000)));
            // The failure arrives as false passed to AuthCompleteAction, not as an exception
            // thrown by Login.
            Assert.False(signedIn.Task.Result);

            // An answer that is not of the type asked for.
            string server = Configuration.GetServerFromRegion("Europe");
            TaskCompletionSource<Exception> answered = new TaskCompletionSource<Exception>();
            // The sign-in endpoint is called directly but asked to parse its answer as an int, so
            // the callback's error argument is expected to be set.
            UpdatehWebClient.SendRequest<int>((number, error) => answered.SetResult(error), server + "api/Auth/AuthCode", new Uri(server), "POST", "application/json",
                                              new { usr = "AB12-CD34-EF56-GH78", pwd = "full", release = "true" });
            Assert.Same(answered.Task, await Task.WhenAny(answered.Task, Task.Delay(30000)));
            Assert.NotNull(answered.Task.Result);
        }

        [Fact]
        public async Task DownloadsAWholeResource()
        {
            TaskCompletionSource<DownloadRequest> done = new TaskCompletionSource<DownloadRequest>();
            // The callback receives the finished DownloadRequest, so a failure would show in its
            // Error rather than as an exception.
            client.DownloadUpdate("it", "PACS", folder, done.SetResult);
            Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(30000)));

            Assert.Null((await done.Task).Error);
            using (ZipFile zip = ZipFile.Read(Path.Combine(folder, "PACS.zip")))
            {
                Assert.True(zip.ContainsEntry("Colorate/mela.png"));
            }
        }
    }
}

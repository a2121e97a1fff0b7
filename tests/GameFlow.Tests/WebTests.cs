/*
 * Tests that web, audio and pool actions read or change live objects, using a local HTTP server
 * that is started lazily by the first Fetch and then reused through a static URL. Fetch builds a
 * WebRequest on a fresh GameObject and usually blocks until it finishes. The Get helper wires a
 * reading action to that request and returns the output Variable, which the test checks after Play
 * runs the program. The audio test changes the shared AudioController singleton and restores it
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GameFlow;
using UnityEngine;
using Xunit;

namespace GameFlow.Tests
{
    public class WebTests : Scene
    {
        /// <summary>
        /// Static, so the server survives xUnit creating a new test-class instance per test; it is
        /// started once per process, and every later Fetch reuses its base URL.
        /// </summary>
        static string server;

        // A 1x2 PNG header and a one-channel 8 kHz WAV of two 16-bit samples.
        static readonly byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 1, 0, 0, 0, 2 };
        static readonly byte[] wav = Encoding.Latin1.GetBytes("RIFF\0\0\0\0WAVEfmt \x10\0\0\0\x01\0\x01\0\x40\x1F\0\0\x80\x3E\0\0\x02\0\x10\0data\x04\0\0\0\0\x40\0\xC0");

        // Requests path from a local HTTP server (started once; /missing is a 404, /slow answers
        // after 5 s) with a WebRequest enabled as the scene loads it, and waits till it is done.
        WebRequest Fetch(string path, bool wait = true)
        {
            if (server == null)
            {
                // Binding to port 0 lets the OS choose a free port, which is read back and
                // released so HttpListener can take it.
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                // HttpListener prefixes must end in "/", and Fetch relies on that slash when it
                // appends a path with its leading slash trimmed.
                server = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
                probe.Stop();
                HttpListener listener = new HttpListener();
                listener.Prefixes.Add(server);
                listener.Start();
                Task.Run(async () =>
                {
                    while (true)
                    {
                        HttpListenerContext c = await listener.GetContextAsync();
                        // Each request gets its own task, so the five-second /slow reply does not
                        // hold up other requests.
                        _ = Task.Run(async () =>
                        {
                            string p = c.Request.Url.AbsolutePath;
                            if (p == "/slow") await Task.Delay(5000);
                            // Any path other than /png, /wav and /missing answers 200 with the
                            // ten-byte UTF-8 body "Hello, web".
                            c.Response.StatusCode = p == "/missing" ? 404 : 200;
                            c.Response.ContentType = p == "/png" ? "image/png" : p == "/wav" ? "audio/wav" : "text/plain";
                            byte[] body = p == "/png" ? png : p == "/wav" ? wav : Encoding.UTF8.GetBytes(p == "/missing" ? "Not here" : "Hello, web");
                            // Exceptions from writing or closing are swallowed, so a client that
                            // has gone away, such as a cancelled /slow request, does not fault the
                            // task.
                            try { await c.Response.OutputStream.WriteAsync(body); c.Response.Close(); } catch (Exception) { }
                        });
                    }
                });
            }
            GameObject holder = new GameObject("Request");
            // The holder stays inactive while the component is added, so _url is set before Unity
            // runs the component's Awake and OnEnable on activation.
            holder.SetActive(false);
            // Set's return value is used as the component itself here.
            WebRequest request = Set(holder.AddComponent<WebRequest>(), "_url", server + path.TrimStart('/'));
            holder.SetActive(true);
            Stopwatch clock = Stopwatch.StartNew();
            while (wait && !request.isDone && clock.ElapsedMilliseconds < 10000) System.Threading.Thread.Sleep(10);
            return request;
        }

        /// <summary>
        /// Adds an action of type T to the program and points its _source at the request. It stores
        /// choice in the named selector field and binds a new Variable as _output, which is
        /// returned so it can be read after Play.
        /// </summary>
        Variable Get<T>(Program program, WebRequest request, string field, object choice) where T : Action
        {
            Variable output = Var();
            Set(Set(Set(Add<T>(program), "_source", request), field, choice), "_output", output);
            return output;
        }

        [Fact]
        public void GetWebRequestPropertyReadsATextRequest()
        {
            WebRequest request = Fetch("/text");
            Program program = NewProgram();
            Variable url = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.URL);
            Variable done = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.IsDone);
            Variable ok = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.Successful);
            Variable length = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.ResponseLength);
            Variable type = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.ContentType);
            Variable method = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.Method);
            Variable progress = Get<GetWebRequestProperty>(program, request, "_property", GetWebRequestProperty.Property.DownloadProgress);

            Play(program);

            // The leading slash was trimmed in Fetch, so the URL is the server base plus "text".
            Assert.Equal(server + "text", url.GetValue());
            Assert.Equal(true, done.GetValue());
            Assert.Equal(true, ok.GetValue());
            // The reported length is the ten-byte "Hello, web" body, as a float.
            Assert.Equal(10f, length.GetValue());
            Assert.StartsWith("text/plain", (string)type.GetValue());
            Assert.Equal(WebRequest.Method.Get, method.GetValue());
            Assert.Equal(1f, progress.GetValue());
        }

        [Fact]
        public void GetWebRequestResponseGivesTextOrError()
        {
            WebRequest found = Fetch("/text"), missing = Fetch("/missing");
            Program program = NewProgram();
            Variable text = Get<GetWebRequestResponse>(program, found, "_responseType", GetWebRequestResponse.ResponseType.Text);
            Variable ok = Get<GetWebRequestResponse>(program, found, "_responseType", GetWebRequestResponse.ResponseType.Success);
            Variable error = Get<GetWebRequestResponse>(program, missing, "_responseType", GetWebRequestResponse.ResponseType.Error);
            Variable failed = Get<GetWebRequestResponse>(program, missing, "_responseType", GetWebRequestResponse.ResponseType.Success);

            Play(program);

            Assert.Equal("Hello, web", text.GetValue());
            Assert.Equal(true, ok.GetValue());
            // For the 404 response, Error yields text that contains the status code, and Success
            // yields false.
            Assert.Contains("404", (string)error.GetValue());
            Assert.Equal(false, failed.GetValue());
            // The body of a failed response can still be read as text.
            Assert.Equal("Not here", missing.responseAsText);
        }

        [Fact]
        public void GetWebRequestResponseDecodesImageAndAudio()
        {
            WebRequest image = Fetch("/png"), sound = Fetch("/wav");
            Program program = NewProgram();
            Variable texture = Get<GetWebRequestResponse>(program, image, "_responseType", GetWebRequestResponse.ResponseType.Image);
            Variable clip = Get<GetWebRequestResponse>(program, sound, "_responseType", GetWebRequestResponse.ResponseType.Audio);
            // Asking for PNG bytes as audio gives null rather than a clip.
            Variable notAudio = Get<GetWebRequestResponse>(program, image, "_responseType", GetWebRequestResponse.ResponseType.Audio);

            Play(program);

            Texture2D t = (Texture2D)texture.GetValue();
            Assert.Equal(1, t.width);
            Assert.Equal(2, t.height);
            AudioClip a = (AudioClip)clip.GetValue();
            Assert.Equal(2, a.samples);
            Assert.Equal(1, a.channels);
            Assert.Equal(8000, a.frequency);
            Assert.Null(notAudio.GetValue());
        }

        [Fact]
        public void CancelWebRequestStopsARequestInProgress()
        {
            // /slow answers only after 5 s, so a request returned without waiting is still in
            // progress.
            WebRequest request = Fetch("/slow", false);
            Assert.True(request.isInProgress);
            Program program = NewProgram();
            Set(Add<CancelWebRequest>(program), "_requestVar", Var(request));

            Play(program);

            // Cancelling marks the request as done and not successful, and leaves no response
            // text.
            Assert.True(request.isCancelled);
            Assert.True(request.isDone);
            Assert.False(request.isInProgress);
            Assert.False(request.successful);
            Assert.Null(request.responseAsText);
        }

        [Fact]
        public void SetAudioPropertyAndGetAudioPropertyShareTheController()
        {
            Program program = NewProgram();
            // Volume comes from a constant field, while FxMute reads its value from a Variable
            // through _valueVar.
            Set(Set(Add<SetAudioProperty>(program), "_property", SetAudioProperty.Property.Volume), "_volume", 0.25f);
            Set(Set(Add<SetAudioProperty>(program), "_property", SetAudioProperty.Property.FxMute), "_valueVar", Var(true));
            Variable volume = Var(), fxMute = Var(), mute = Var();
            Set(Set(Add<GetAudioProperty>(program), "_property", GetAudioProperty.Property.Volume), "_output", volume);
            Set(Set(Add<GetAudioProperty>(program), "_property", GetAudioProperty.Property.FxMute), "_output", fxMute);
            // Mute is never set, so it is expected to read false, separate from FxMute.
            Set(Set(Add<GetAudioProperty>(program), "_property", GetAudioProperty.Property.Mute), "_output", mute);
            try
            {
                Play(program);

                Assert.Equal(0.25f, volume.GetValue());
                Assert.Equal(true, fxMute.GetValue());
                Assert.Equal(false, mute.GetValue());
            }
            finally
            {
                // AudioController.instance is shared across tests, so these values are reset even
                // if an assertion fails, so a volume of 0.25 and muted effects do not carry over.
                AudioController.instance.volume = 1f;
                AudioController.instance.fxMute = false;
            }
        }

        [Fact]
        public void GetPoolCapacityReadsThePool()
        {
            // The pool's _capacity field is set directly to 7, and the action must report that
            // number.
            Pool pool = Set(go.AddComponent<Pool>(), "_capacity", 7);
            Program program = NewProgram();
            Variable output = Var();
            // The pool is passed wrapped in a Variable through _poolVar, not as a direct
            // reference.
            Set(Set(Add<GetPoolCapacity>(program), "_poolVar", Var(pool)), "_output", output);

            Play(program);

            Assert.Equal(7, output.GetValue());
        }
    }
}

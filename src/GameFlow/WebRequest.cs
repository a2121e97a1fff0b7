/*
 * A web request component: when it is enabled it sends an HTTP request (method, URL and, for POST
 * and PUT, a text body of the given content type) through .NET's HttpClient, in the background.
 * Its state (in progress, done, cancelled, successful, error, progress) and the response can be
 * read at any time, each frame, by GetWebRequestProperty and GetWebRequestResponse; Cancel (and
 * disabling the component) stops a request in progress. Re-enabling it sends the request again.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace GameFlow
{
    [AddComponentMenu("GameFlow/Web Request")]
    public class WebRequest : MonoBehaviour
    {
        public enum Method
        {
            Get,
            Post,
            Put,
            Delete,
            Head
        }

        private static readonly HttpClient client = new HttpClient();

        [SerializeField]
        private string _url = "";
        [SerializeField]
        private Method _method = Method.Get;
        [SerializeField]
        private string _contentType = "text/plain";
        [SerializeField]
        private string _data = "";

        // Written by the request's task, read by the game's frames: every access takes the lock.
        private readonly object _lock = new object();
        private CancellationTokenSource _cancel;
        private bool _inProgress;
        private bool _done;
        private bool _cancelled;
        private bool _sent;
        private string _error;
        private string _responseType;
        private long _expected;
        private long _received;
        private byte[] _response;

        public string url { get { return _url; } }
        public Method method { get { return _method; } }

        /// <summary>
        /// The content type of the response once it has come, else the one of the data sent.
        /// </summary>
        public string contentType { get { lock (_lock) return _responseType ?? _contentType; } }

        /// <summary>
        /// Why the request failed (an HTTP error status, a network error, a cancel), or null.
        /// </summary>
        public string error { get { lock (_lock) return _error; } }
        public bool isCancelled { get { lock (_lock) return _cancelled; } }
        public bool isDone { get { lock (_lock) return _done; } }
        public bool isInProgress { get { lock (_lock) return _inProgress; } }
        public bool successful { get { lock (_lock) return _done && _error == null; } }

        /// <summary>
        /// 0 until the response starts, then the part of it received (1 when done).
        /// </summary>
        public float downloadProgress
        {
            get
            {
                lock (_lock)
                {
                    if (_done) return 1f;
                    return _expected > 0 ? (float)_received / _expected : 0f;
                }
            }
        }

        /// <summary>
        /// 1 once the request has been sent whole (its response has started), else 0.
        /// </summary>
        public float uploadProgress { get { lock (_lock) return _sent ? 1f : 0f; } }

        /// <summary>
        /// The number of bytes of the response received so far (a float, as the readers take it).
        /// </summary>
        public float responseLength { get { lock (_lock) return _received; } }

        /// <summary>
        /// The body of a finished request as UTF-8 text, or null.
        /// </summary>
        public string responseAsText
        {
            get
            {
                byte[] bytes = GetResponse();
                return bytes == null ? null : Encoding.UTF8.GetString(bytes);
            }
        }

        /// <summary>
        /// The body of a finished request as a texture, or null when it is no image.
        /// </summary>
        public Texture2D responseAsImage
        {
            get
            {
                byte[] bytes = GetResponse();
                Texture2D texture = new Texture2D(2, 2);
                return bytes != null && texture.LoadImage(bytes) ? texture : null;
            }
        }

        /// <summary>
        /// The body of a finished request as an audio clip when it is a 16-bit PCM WAV file, or null.
        /// </summary>
        public AudioClip responseAsAudio
        {
            get
            {
                byte[] bytes = GetResponse();
                return bytes == null ? null : ReadWav(bytes, _url);
            }
        }

        void OnEnable()
        {
            Send();
        }

        void OnDisable()
        {
            Cancel();
        }

        /// <summary>
        /// Stops the request in progress; a request that has finished is left as it is.
        /// </summary>
        public void Cancel()
        {
            lock (_lock)
            {
                if (!_inProgress) return;
                _inProgress = false;
                _done = true;
                _cancelled = true;
                _error = "Request cancelled";
                _cancel.Cancel();
            }
        }

        private byte[] GetResponse()
        {
            lock (_lock) return _done ? _response : null;
        }

        private void Send()
        {
            Cancel();
            CancellationTokenSource cancel = new CancellationTokenSource();
            lock (_lock)
            {
                _cancel = cancel;
                _inProgress = true;
                _done = _cancelled = _sent = false;
                _error = _responseType = null;
                _expected = _received = 0;
                _response = null;
            }
            Task.Run(() => Run(cancel));
        }

        // Sends the request and reads the response in chunks, so that progress can be followed.
        private async Task Run(CancellationTokenSource cancel)
        {
            string error = null;
            byte[] body = null;
            try
            {
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(_method.ToString().ToUpperInvariant()), _url);
                if (_method == Method.Post || _method == Method.Put)
                {
                    request.Content = new StringContent(_data ?? "", Encoding.UTF8, _contentType);
                }
                using (HttpResponseMessage response = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancel.Token))
                {
                    lock (_lock)
                    {
                        if (cancel != _cancel) return;
                        _sent = true;
                        _expected = response.Content.Headers.ContentLength ?? 0;
                        _responseType = response.Content.Headers.ContentType?.ToString();
                    }
                    MemoryStream memory = new MemoryStream();
                    using (Stream stream = await response.Content.ReadAsStreamAsync(cancel.Token))
                    {
                        byte[] buffer = new byte[8192];
                        int read;
                        while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, cancel.Token)) > 0)
                        {
                            memory.Write(buffer, 0, read);
                            lock (_lock) _received += read;
                        }
                    }
                    body = memory.ToArray();
                    if (!response.IsSuccessStatusCode)
                    {
                        error = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            lock (_lock)
            {
                // A request cancelled or sent anew meanwhile keeps the state its Cancel/Send set.
                if (cancel != _cancel || _cancelled) return;
                _response = body;
                _error = error;
                _inProgress = false;
                _done = true;
            }
        }

        // Reads a RIFF/WAVE file of 16-bit PCM samples into a clip.
        private static AudioClip ReadWav(byte[] bytes, string name)
        {
            if (bytes.Length < 12 || Encoding.ASCII.GetString(bytes, 0, 4) != "RIFF" || Encoding.ASCII.GetString(bytes, 8, 4) != "WAVE")
            {
                return null;
            }
            int channels = 0, frequency = 0, bits = 0;
            for (int at = 12; at + 8 <= bytes.Length; )
            {
                string chunk = Encoding.ASCII.GetString(bytes, at, 4);
                int size = BitConverter.ToInt32(bytes, at + 4);
                int start = at + 8;
                if (size < 0 || start + size > bytes.Length) return null;
                if (chunk == "fmt " && size >= 16)
                {
                    channels = BitConverter.ToInt16(bytes, start + 2);
                    frequency = BitConverter.ToInt32(bytes, start + 4);
                    bits = BitConverter.ToInt16(bytes, start + 14);
                }
                else if (chunk == "data" && channels > 0 && bits == 16)
                {
                    float[] data = new float[size / 2 / channels * channels];
                    for (int i = 0; i < data.Length; ++i)
                    {
                        data[i] = BitConverter.ToInt16(bytes, start + 2 * i) / 32768f;
                    }
                    AudioClip clip = AudioClip.Create(name, data.Length / channels, channels, frequency, false);
                    clip.SetData(data, 0);
                    return clip;
                }
                at = start + size + (size & 1);
            }
            return null;
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using Android.App;
using Example;
using Newtonsoft.Json.Linq;
using Shared;

namespace Tests
{
    /// <summary>
    /// The example's setup and screens (the missing sampler and scale apps' part) on a fresh app state, against the
    /// backend replacement: Run posts start, then takes the lines as the example takes its input, and returns what it printed.
    /// </summary>
    public sealed class ExampleScreens
    {
        readonly string _serverUrl;

        public ExampleScreens(string serverUrl)
        {
            _serverUrl = serverUrl;
            AppManager.instance = (AppManager)Activator.CreateInstance(typeof(AppManager), true);
            Phone.Boot(Path.Combine(Path.GetTempPath(), "example-" + Guid.NewGuid().ToString("N")));
            var setup = new ExampleSetup(serverUrl);
            setup.Initialize();
            Views = setup.Views;
        }

        public ConsoleViews Views { get; private set; }

        public string Run(Action start, params string[] lines)
        {
            var output = new StringWriter();
            Views.Run(new StringReader(string.Join("\n", lines)), output, start);
            return output.ToString();
        }

        /// <summary>The names of the view models shown so far, in order.</summary>
        public string[] Shown()
        {
            return Views.Shown.Select(v => v.GetType().Name).ToArray();
        }

        /// <summary>A later read from the server, or a post to it when a body is given.</summary>
        public JToken Server(string path, string body = null)
        {
            using (var client = new WebClient())
                return JToken.Parse(body == null ? client.DownloadString(_serverUrl + path) : client.UploadString(_serverUrl + path, body));
        }

        public double[] Samples(string barcode)
        {
            return Server("/services/item?barcode=" + barcode)["weightSignature"]["samples"].Select(s => (double)s["weight"]).ToArray();
        }
    }
}

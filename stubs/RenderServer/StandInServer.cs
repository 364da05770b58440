// Stand-in for the Stable Diffusion WebUI with ControlNet and for the result service, on
// 127.0.0.1. It serves only the paths the plug-in calls and renders nothing: txt2img hands back
// the first ControlNet unit's input image.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace RenderServer
{
    public class StandInServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Random random = new Random();
        private readonly JObject options = new JObject { ["sd_model_checkpoint"] = "" };
        private readonly Dictionary<string, JObject> likes = new Dictionary<string, JObject>();

        public string Url { get; }

        public StandInServer(int port)
        {
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            int status = 200;
            JToken answer;
            try
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                switch (request.HttpMethod + " " + request.Url.AbsolutePath)
                {
                    case "GET /sdapi/v1/options":
                        // Answers only with the keys stored here, unlike the WebUI, which returns
                        // all of its settings.
                        answer = options;
                        break;
                    case "POST /sdapi/v1/options":
                        // Each posted option replaces the stored value, as the WebUI sets it.
                        foreach (JProperty option in JObject.Parse(body).Properties()) options[option.Name] = option.Value;
                        answer = options;
                        break;
                    case "POST /controlnet/txt2img":
                        answer = Txt2Img(JObject.Parse(body), ref status);
                        break;
                    case "POST /api/quavorix/result/like":
                        answer = Like(JObject.Parse(body));
                        break;
                    default:
                        status = 404;
                        answer = new JObject { ["detail"] = "Not Found" };
                        break;
                }
            }
            catch (Exception ex)
            {
                status = 400;
                answer = new JObject { ["detail"] = ex.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Answers in the WebUI's shape: the first unit's image under a fresh id, and the request's
        /// parameters with the seed that was used.
        /// </summary>
        private JObject Txt2Img(JObject data, ref int status)
        {
            string image = (string)data["controlnet_units"]?.FirstOrDefault()?["input_image"];
            if (string.IsNullOrEmpty(image))
            {
                status = 422;
                return new JObject { ["detail"] = "controlnet_units[0].input_image is missing" };
            }
            JObject parameters = (JObject)data.DeepClone();
            parameters.Remove("controlnet_units");
            // A fresh random seed replaces any seed the request carried, unlike the WebUI, which
            // uses a requested seed and picks one at random only for -1.
            parameters["seed"] = random.Next();
            return new JObject
            {
                ["images"] = new JArray { new JObject { ["img_b64"] = image, ["img_id"] = Guid.NewGuid().ToString("N") } },
                ["parameters"] = parameters
            };
        }

        private JObject Like(JObject data)
        {
            var record = new JObject { ["img_id"] = (string)data["img_id"], ["like"] = (bool)data["like"] };
            likes[(string)record["img_id"]] = record;
            return record;
        }

        public static void Main(string[] args)
        {
            var server = new StandInServer(args.Length > 0 ? int.Parse(args[0]) : 7860);
            server.Start();
            Console.WriteLine("Stand-in render server on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

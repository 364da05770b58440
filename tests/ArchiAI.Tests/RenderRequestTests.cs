/*
 * Starts one render server on a free loopback port for the whole test class, then drives it
 * through MyRequest as the main window does. The tests switch the model checkpoint through the
 * options endpoint, post a txt2img request built from a preset, and expect non-success answers to
 * surface as WebException. Each test builds its URLs from the fixture's Url.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MyData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using norvelio;
using norvelio.Data;
using RenderServer;
using Xunit;

namespace ArchiAI.Tests
{
    /// <summary>
    /// The stand-in render server on a free loopback port, shared by the tests of this class.
    /// </summary>
    public class StandInServerFixture : IDisposable
    {
        public StandInServer Server { get; }

        public StandInServerFixture()
        {
            // Binding to port 0 lets the operating system pick an unused port; the listener is
            // stopped at once so the server can bind that same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new StandInServer(port);
            Server.Start();
        }

        public void Dispose()
        {
            // Runs once after every test in the class has finished, since xUnit shares one fixture
            // instance across them.
            Server.Stop();
        }
    }

    /// <summary>
    /// The requests MainWindow makes through MyRequest, as ChangeModel, SendRequest and
    /// Generate_Click's catch use them.
    /// </summary>
    public class RenderRequestTests : IClassFixture<StandInServerFixture>
    {
        private readonly string url;

        public RenderRequestTests(StandInServerFixture fixture)
        {
            url = fixture.Server.Url;
        }

        [Fact]
        public void ChangeModel_requests_switch_the_checkpoint_to_the_preset_model()
        {
            string optionsUrl = url + "/sdapi/v1/options";
            // The quicksettings list is posted on its own first; the later full-table post must
            // keep it, which the last assertion checks.
            MyRequest.PostRequest(optionsUrl, "{\"quicksettings_list\":[\"sd_model_checkpoint\"]}");
            // Reads the whole options table, changes only the checkpoint key and posts everything
            // back, so the other options are resent unchanged.
            Dictionary<object, object> jsonTable = JsonConvert.DeserializeObject<Dictionary<object, object>>(MyRequest.GetRequest(optionsUrl));
            jsonTable["sd_model_checkpoint"] = MasterConfig.SANAA_Data.modelName;
            MyRequest.PostRequest(optionsUrl, JsonConvert.SerializeObject(jsonTable));

            JObject options = JObject.Parse(MyRequest.GetRequest(optionsUrl));
            Assert.Equal(MasterConfig.SANAA_Data.modelName, (string)options["sd_model_checkpoint"]);
            Assert.Equal(new JArray("sd_model_checkpoint"), options["quicksettings_list"], JToken.EqualityComparer);
        }

        [Fact]
        public void Txt2img_of_a_preset_answers_with_the_unit_image_and_an_id()
        {
            string image;
            // An 8 by 4 blank PNG, base64-encoded, serves as the ControlNet input image and as the
            // value the response must echo.
            using (var bitmap = new Bitmap(8, 4))
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, ImageFormat.Png);
                image = Convert.ToBase64String(ms.ToArray());
            }
            MasterData preset = MasterConfig.Diener_Data;
            Controlnet_unit unit = preset.controlnet_Units[0];
            unit.input_image = image;
            var myData = new MyData.MyData(preset.prompt, preset.Nprompt, preset.width, preset.height, new List<Controlnet_unit> { unit }, preset.cfg_scale, preset.steps, preset.sampler_index);

            // The body is written with System.Text.Json while the reply is read with Newtonsoft.
            string response = MyRequest.PostRequest(url + "/controlnet/txt2img", System.Text.Json.JsonSerializer.Serialize(myData));

            Dictionary<object, object> jsobj = JsonConvert.DeserializeObject<Dictionary<object, object>>(response);
            JArray images = jsobj["images"] as JArray;
            Assert.Equal(image, images[0]["img_b64"].ToString());
            string img_id = images[0]["img_id"].ToString();
            Assert.NotEmpty(img_id);
            // GetFileName returns the id unchanged only when it holds no directory part.
            Assert.Equal(img_id, Path.GetFileName(img_id));
            JObject parameters = (JObject)jsobj["parameters"];
            Assert.NotNull(parameters["seed"]);
            Assert.Equal(preset.prompt, (string)parameters["prompt"]);
            Assert.Equal(preset.Nprompt, (string)parameters["negative_prompt"]);
            Assert.Equal(preset.sampler_index, (string)parameters["sampler_index"]);
        }

        [Fact]
        public void A_non_success_answer_throws_WebException()
        {
            // A txt2img body with an empty unit list and a GET to an unknown path must both fail
            // with WebException.
            Assert.Throws<WebException>(() => MyRequest.PostRequest(url + "/controlnet/txt2img", "{\"controlnet_units\":[]}"));
            Assert.Throws<WebException>(() => MyRequest.GetRequest(url + "/sdapi/v1/unknown"));
        }
    }
}

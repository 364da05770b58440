/*
 * Request objects for a ControlNet txt2img call. MyData carries the prompt, image size and
 * sampling settings plus a list of Controlnet_unit entries. Each object is filled through a
 * constructor and then serialized property by property.
 */
using System.Collections.Generic;

namespace MyData
{
    /// <summary>
    /// Body of the WebUI's ControlNet txt2img request; each property is sent under its own name.
    /// </summary>
    public class MyData
    {
        public string prompt { get; set; }
        public string negative_prompt { get; set; }
        public int width { get; set; }
        public int height { get; set; }
        /// <summary>
        /// The list is kept as passed, not copied, so units added to it later still show up in
        /// controlnet_units; a null argument stays null.
        /// </summary>
        public List<Controlnet_unit> controlnet_units { get; set; }
        public double cfg_scale { get; set; }
        public int steps { get; set; }
        public string sampler_index { get; set; }

        public MyData(string prompt, string Nprompt, int width, int height, List<Controlnet_unit> controlnet_units, double cfg_scale, int steps, string sampler_index)
        {
            this.prompt = prompt;
            // Nprompt is the only argument whose name differs from its property; it is stored as
            // negative_prompt.
            this.negative_prompt = Nprompt;
            this.width = width;
            this.height = height;
            this.controlnet_units = controlnet_units;
            this.cfg_scale = cfg_scale;
            this.steps = steps;
            this.sampler_index = sampler_index;
        }
    }

    /// <summary>
    /// One ControlNet unit of the request; input_image is the base64 control image.
    /// </summary>
    public class Controlnet_unit
    {
        public string input_image { get; set; }
        public string module { get; set; }
        public string model { get; set; }
        public bool lowvram { get; set; }
        public double guidance { get; set; }
        public bool guessmode { get; set; }
        public double weight { get; set; }
        public string resize_mode { get; set; }
        public double guidance_start { get; set; }
        public double guidance_end { get; set; }

        /// <summary>
        /// Leaves strings null, numbers at 0 and flags false; every property has a public setter to
        /// fill it in.
        /// </summary>
        public Controlnet_unit()
        {
        }

        /// <summary>
        /// input_image is not a parameter, so a unit built here has a null image until input_image
        /// is set.
        /// </summary>
        public Controlnet_unit(string module, string model, bool lowvram, double guidance, bool guessmode, double weight, string resize_mode, double guidance_start, double guidance_end)
        {
            this.module = module;
            this.model = model;
            this.lowvram = lowvram;
            this.guidance = guidance;
            this.guessmode = guessmode;
            this.weight = weight;
            this.resize_mode = resize_mode;
            this.guidance_start = guidance_start;
            this.guidance_end = guidance_end;
        }
    }
}

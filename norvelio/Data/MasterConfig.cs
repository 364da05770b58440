/*
 * Defines fixed image-generation presets, one per master style. MasterData bundles a prompt,
 * negative prompt, size, ControlNet units, CFG scale, step count, sampler and model name into
 * get-only properties fixed at construction. MasterConfig builds four such presets as static
 * readonly fields, each from its own Controlnet_unit field declared just above it. The prompts
 * embed <lora:name:weight> tags in the Stable Diffusion WebUI prompt syntax.
 */
using MyData;
using System.Collections.Generic;

namespace norvelio.Data
{
    public class MasterData
    {
        /// <summary>
        /// Leaves every property at its default: null strings and list, zero numbers.
        /// </summary>
        public MasterData()
        {
        }

        /// <summary>
        /// Stores the given list reference as passed, so later changes to that List show through
        /// controlnet_Units even though the property itself is get-only.
        /// </summary>
        public MasterData(string prompt, string nprompt, int width, int height, List<Controlnet_unit> controlnet_Units, double cfg_scale, int steps, string sampler_index, string modelName)
        {
            this.prompt = prompt;
            Nprompt = nprompt;
            this.width = width;
            this.height = height;
            this.controlnet_Units = controlnet_Units;
            this.cfg_scale = cfg_scale;
            this.steps = steps;
            this.sampler_index = sampler_index;
            this.modelName = modelName;
        }

        public string prompt { get; }
        public string Nprompt { get; }
        public int width { get; }
        public int height { get; }
        public List<Controlnet_unit> controlnet_Units { get; }
        public double cfg_scale { get; }
        public int steps { get; }
        public string sampler_index { get; }
        public string modelName { get; }
         
    }
    public class MasterConfig
    {
        public MasterConfig()
        {
        }

        /// <summary>
        /// Static initializers run in textual order, so each unit field must stay above the preset
        /// that uses it; moved below, the preset would receive null.
        /// </summary>
        private static readonly Controlnet_unit Diener_Controlnet = new Controlnet_unit(
             "canny",
             "control_canny-fp16 [e3fe7712]",
             false, 1, false, 0.6, "Inner Fit (Scale to Fit)", 0, 1);

        /// <summary>
        /// All four presets share a 512×512 size, CFG 7.5, 30 steps and an empty negative prompt;
        /// they differ in prompt, sampler, model and unit values.
        /// </summary>
        public static readonly MasterData Diener_Data = new MasterData(
             "many people in the background,  building with windows with many trees in front of, (Designed by Diener&Diener:1.15), (R&D_building :1.05), ultra hd, ultra detailed ,sunny day, a multicolored building with glass windows on the outside, in the style of alfredo jaar, mundane materials, vray tracing, woven/perforated, the bechers' typologies, gray and aquamarine, pascale campion, industrial park,  a multicolored building with glass windows on the outside, in the style of alfredo jaar, mundane materials, vray tracing, woven/perforated, the bechers' typologies, gray and aquamarine, pascale campion <lora:modernarchi15:0.4>",
             "",
              512, 512,
              new List<Controlnet_unit> { Diener_Controlnet },
              7.5, 30, "DPM++ SDE Karras", "mDN_test4_buildings_blip_3750_lora.safetensors [cb2bdffe55]");

        /// <summary>
        /// Same as the Diener unit except the last two arguments, 0.06 and 0.94 instead of 0 and 1.
        /// </summary>
        private static readonly Controlnet_unit SANAA_Controlnet = new Controlnet_unit(
            "canny",
            "control_canny-fp16 [e3fe7712]",
            false, 1, false, 0.6, "Inner Fit (Scale to Fit)", 0.06, 0.94);

        public static readonly MasterData SANAA_Data = new MasterData(
            "dustrial park designed by  SANAA ,  SANAA, many people in the background, R&D_building with intricated details, R&D_building,  clay and windows , hyperrealism ,soft light, realistic rendering " +
           " <lora:DEC-000008:0.5>",
           "",
           512, 512,
           new List<Controlnet_unit> { SANAA_Controlnet },
           7.5, 30, "DPM++ SDE Karras", "epic-diffusion.safetensors [0466ae65a0]");

        private static readonly Controlnet_unit AlvaroSiza_Controlnet = new Controlnet_unit(
           "canny",
           "control_canny-fp16 [e3fe7712]",
           false, 1, false, 0.6, "Inner Fit (Scale to Fit)", 0, 1);

        /// <summary>
        /// Uses the Euler sampler, as ZAHA does, where Diener and SANAA use DPM++ SDE Karras.
        /// </summary>
        public static readonly MasterData AlvaroSiza_Data = new MasterData(
            "R&D building with intricated details, Alvaro Siza,  bricks and windows" +
           " <lora:XSarchitectural_34Whitemedievalarchitecture:0.4>",
          "",
          512, 512,
          new List<Controlnet_unit> { AlvaroSiza_Controlnet },
          7.5, 30, "Euler", "mDN_test4_buildings_blip_3750_lora.safetensors [cb2bdffe55]");

        /// <summary>
        /// Differs from the Diener unit only in its final argument, 0.94 instead of 1.
        /// </summary>
        private static readonly Controlnet_unit ZAHA_Controlnet = new Controlnet_unit(
           "canny",
           "control_canny-fp16 [e3fe7712]",
           false, 1, false, 0.6, "Inner Fit (Scale to Fit)", 0, 0.94);

        public static readonly MasterData ZAHA_Data = new MasterData(
            "dustrial park designed by ZAHA, many people in the background, R&D_building with intricated details, R&D_building, clay and windows , hyperrealism ,soft light, realistic rendering " +
           "<lora:zahahadid:0.5>",
          "",
          512, 512,
          new List<Controlnet_unit> { ZAHA_Controlnet },
          7.5, 30, "Euler", "epic-diffusion.safetensors [0466ae65a0]");




    }
}

/*
 * Builds an image-to-image request from config entries read by exact key, so a missing key throws
 * KeyNotFoundException and a non-numeric value makes Convert throw. image_cfg_scale is filled from
 * the same "cfg_scale" entry as cfg_scale.
 */
using System;

namespace Mod_ReDrawByAI;

public class ModelHelper
{
    public static TModel.ImgToImg GetImageClass(ConfigHelper config)
    {
        return new TModel.ImgToImg
        {
            denoising_strength = Convert.ToDouble(config.configData["denoising_strength"]),
            cfg_scale = Convert.ToDouble(config.configData["cfg_scale"]),
            image_cfg_scale = Convert.ToDouble(config.configData["cfg_scale"]),
            steps = Convert.ToInt32(config.configData["Steps"]),
            prompt = config.configData["Prompt"],
            negative_prompt = config.configData["NegativePrompt"],
            sampler_name = config.configData["Sampler"],
            include_init_images = true
        };
    }
}

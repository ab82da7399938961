/*
 * Defines plain data holders for request settings: one large class of sampling and image
 * parameters, and smaller classes for an option pair, an image list, a single image and a set of
 * upscale-related values. Each class pairs private backing fields with public get/set properties
 * that add no logic, so the only behaviour is the defaults set by field initializers. Fields
 * without an initializer take the C# defaults of 0, false or null. Property names are snake_case,
 * while the backing fields carry a suffix.
 */
namespace Mod_ReDrawByAI
{
    /// <summary>
    /// Has no members of its own. It only groups the nested classes, which callers name as
    /// TModel.ImgToImg and so on.
    /// </summary>
    public class TModel
    {

        /// <summary>
        /// By default, batch_size and n_iter are 1, steps 50, cfg_scale 7, denoising_strength 0.75
        /// and size 512 by 512. prompt, mask and init_images stay null, and seed stays 0, until
        /// set.
        /// </summary>
        public class ImgToImg
        {
            /// <summary>
            /// 输入的图片列表
            /// </summary>
            private string[] init_images1;

            private int resize_mode1;

            private double denoising_strength1 = 0.75;

            /// <summary>
            /// The scale that is used during diffusion computation (calculating).
            /// </summary>
            private double image_cfg_scale1 ;

            /// <summary>
            /// 传入一个二值图掩膜
            /// </summary>
            private string mask1;

            private int mask_blur1 = 0;

            /// <summary>
            /// parameter that allows you to change noise strength at each sampling step relative to default noise strength. >1 means more noise, <1 means less noise
            /// range 0-1.When value is -1 noise multiplier is linked to denoising strength.
            /// </summary>
            private int initial_noise_multiplier1 = -1;

            /// <summary>
            /// 提示词
            /// </summary>
            private string prompt1;

            /// <summary>
            /// Initialized to an empty array, so unlike init_images it is not null unless a caller
            /// assigns null; script_args starts the same way.
            /// </summary>
            private string[] styles1 = new string[] { };

            /// <summary>
            /// Declared uint, so it holds values from 0 to 4294967295 but never a negative one;
            /// left unset it is 0.
            /// </summary>
            private uint seed1;

            private uint subseed1;

            private int subseed_strength1;

            private int seed_resize_from_h1;

            private int seed_resize_from_w1;

            /// <summary>
            /// Both sampler_name (empty) and sampler_index (3) have defaults; nothing in this class
            /// chooses one over the other.
            /// </summary>
            private string sampler_name1 = "";

            private int batch_size1 = 1;

            private int n_iter1 = 1;

            private int steps1 = 50;

            private double cfg_scale1 = 7;

            private int width1 = 512;

            private int height1 = 512;

            private bool restore_faces1;

            private bool tiling1;

            private bool do_not_save_samples1;

            private bool do_not_save_grid1;

            /// <summary>
            /// Starts empty, while prompt starts null, so the two differ when left unset.
            /// </summary>
            private string negative_prompt1 = "";

            private int s_noise1 = 1;

            /// <summary>
            /// A bare object with no properties, so the setting is present but empty rather than
            /// null; alwayson_scripts starts the same way.
            /// </summary>
            private object override_settings1 = new object();

            private bool override_settings_restore_afterwards1 = true;

            private string  [] script_args1 = new string[] { };

            private int sampler_index1 = 3;

            private bool include_init_images1 ;

            private string script_name1 = "";

            /// <summary>
            /// Starts true, like override_settings_restore_afterwards; every other bool in this
            /// class starts false.
            /// </summary>
            private bool send_images1 = true;

            private bool save_images1 ;

            private object alwayson_scripts1 = new object();

            /// <summary>
            /// No property checks its value, so a negative width or a steps of 0 is stored as
            /// given.
            /// </summary>
            public string[] init_images { get => init_images1; set => init_images1 = value; }
            public int resize_mode { get => resize_mode1; set => resize_mode1 = value; }
            public double denoising_strength { get => denoising_strength1; set => denoising_strength1 = value; }
            public double image_cfg_scale { get => image_cfg_scale1; set => image_cfg_scale1 = value; }
            public string mask { get => mask1; set => mask1 = value; }
            public int mask_blur { get => mask_blur1; set => mask_blur1 = value; }
            public int initial_noise_multiplier { get => initial_noise_multiplier1; set => initial_noise_multiplier1 = value; }
            public string prompt { get => prompt1; set => prompt1 = value; }
            public string[] styles { get => styles1; set => styles1 = value; }
            public uint seed { get => seed1; set => seed1 = value; }
            public uint subseed { get => subseed1; set => subseed1 = value; }
            public int subseed_strength { get => subseed_strength1; set => subseed_strength1 = value; }
            public int seed_resize_from_h { get => seed_resize_from_h1; set => seed_resize_from_h1 = value; }
            public int seed_resize_from_w { get => seed_resize_from_w1; set => seed_resize_from_w1 = value; }
            public string sampler_name { get => sampler_name1; set => sampler_name1 = value; }
            public int batch_size { get => batch_size1; set => batch_size1 = value; }
            public int n_iter { get => n_iter1; set => n_iter1 = value; }
            public int steps { get => steps1; set => steps1 = value; }
            public double cfg_scale { get => cfg_scale1; set => cfg_scale1 = value; }
            public int width { get => width1; set => width1 = value; }
            public int height { get => height1; set => height1 = value; }
            public bool restore_faces { get => restore_faces1; set => restore_faces1 = value; }
            public bool tiling { get => tiling1; set => tiling1 = value; }
            public bool do_not_save_samples { get => do_not_save_samples1; set => do_not_save_samples1 = value; }
            public bool do_not_save_grid { get => do_not_save_grid1; set => do_not_save_grid1 = value; }
            public string negative_prompt { get => negative_prompt1; set => negative_prompt1 = value; }
            public int s_noise { get => s_noise1; set => s_noise1 = value; }
            public object override_settings { get => override_settings1; set => override_settings1 = value; }
            public bool override_settings_restore_afterwards { get => override_settings_restore_afterwards1; set => override_settings_restore_afterwards1 = value; }
            public string[] script_args { get => script_args1; set => script_args1 = value; }
            public int sampler_index { get => sampler_index1; set => sampler_index1 = value; }
            public bool include_init_images { get => include_init_images1; set => include_init_images1 = value; }
            public string script_name { get => script_name1; set => script_name1 = value; }
            public bool send_images { get => send_images1; set => send_images1 = value; }
            public bool save_images { get => save_images1; set => save_images1 = value; }
            public object alwayson_scripts { get => alwayson_scripts1; set => alwayson_scripts1 = value; }
        }

        /// <summary>
        /// Holds an overlap integer and an upscaler name, which stay 0 and null until assigned.
        /// </summary>
        public class SdUpscaleOptions
        {
            private int SD_upscale_overlap1;

            private string SD_upscale_upscaler1;

            public int SD_upscale_overlap { get => SD_upscale_overlap1; set => SD_upscale_overlap1 = value; }
            public string SD_upscale_upscaler { get => SD_upscale_upscaler1; set => SD_upscale_upscaler1 = value; }
        }

        /// <summary>
        /// images is null until assigned, so iterating a fresh instance throws
        /// NullReferenceException.
        /// </summary>
        public class AiImgToImg
        {
            private string[] images1;

            public string[] images { get => images1; set => images1 = value; }
        }

        /// <summary>
        /// Single-image counterpart of AiImgToImg; image likewise starts null.
        /// </summary>
        public class AiExtSingle
        {
            private string image1;

            public string image { get => image1; set => image1 = value; }
        }

        /// <summary>
        /// Defaults: upscaling_resize is 1, show_extras_results and upscaling_crop are true, both
        /// upscalers and remove_background are the string "None", and image is empty rather than
        /// null, unlike AiExtSingle.image.
        /// </summary>
        public class ExtrasToImg {

            private int resize_mode1;
            private bool show_extras_results1 = true;
            /// <summary>
            /// gfpgan_visibility, codeformer_visibility and codeformer_weight are int, so they hold
            /// whole numbers only, and they start at 0.
            /// </summary>
            private int gfpgan_visibility1;
            private int codeformer_visibility1;
            private int codeformer_weight1;
            private int upscaling_resize1 = 1;
            /// <summary>
            /// upscaling_resize_w and upscaling_resize_h start at 0, as does resize_mode.
            /// </summary>
            private int upscaling_resize_w1;

            private int upscaling_resize_h1;
            private bool upscaling_crop1 = true;
            /// <summary>
            /// These back the upscaler_1 and upscaler_2 properties.
            /// </summary>
            private string upscaler_1a = "None";
            private string upscaler_2a = "None";
            private int extras_upscaler_2_visibility1;
            private bool upscale_first1;
            private string remove_background1 = "None";
            private string image1 = "";

            public int resize_mode { get => resize_mode1; set => resize_mode1 = value; }
            public bool show_extras_results { get => show_extras_results1; set => show_extras_results1 = value; }
            public int gfpgan_visibility { get => gfpgan_visibility1; set => gfpgan_visibility1 = value; }
            public int codeformer_visibility { get => codeformer_visibility1; set => codeformer_visibility1 = value; }
            public int codeformer_weight { get => codeformer_weight1; set => codeformer_weight1 = value; }
            public int upscaling_resize { get => upscaling_resize1; set => upscaling_resize1 = value; }
            public int upscaling_resize_w { get => upscaling_resize_w1; set => upscaling_resize_w1 = value; }
            public int upscaling_resize_h { get => upscaling_resize_h1; set => upscaling_resize_h1 = value; }
            public bool upscaling_crop { get => upscaling_crop1; set => upscaling_crop1 = value; }
            public string upscaler_1 { get => upscaler_1a; set => upscaler_1a = value; }
            public string upscaler_2 { get => upscaler_2a; set => upscaler_2a = value; }
            public int extras_upscaler_2_visibility { get => extras_upscaler_2_visibility1; set => extras_upscaler_2_visibility1 = value; }
            public bool upscale_first { get => upscale_first1; set => upscale_first1 = value; }
            public string remove_background { get => remove_background1; set => remove_background1 = value; }
            public string image { get => image1; set => image1 = value; }
        }

    }
}

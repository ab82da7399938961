// Stand-in for the Stable Diffusion WebUI (img2img, and extra-single-image with its background-removal extension):
// a model server that can't be had here. It serves the two POST routes on 127.0.0.1 and computes each answer from
// the request with System.Drawing: img2img blends the image with a colour drawn from the seed, and background
// removal makes the pixels of the corner colour transparent.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebUI
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]));
            Console.WriteLine("WebUI stand-in on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() => { while (true) Serve(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        private static void Serve(HttpListenerContext context)
        {
            string answer;
            try
            {
                JObject request = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/sdapi/v1/img2img":
                        // Answers with only the images list, while the WebUI also returns its
                        // parameters and info fields.
                        answer = JsonConvert.SerializeObject(new { images = new[] { Img2Img(request) } });
                        break;
                    case "/sdapi/v1/extra-single-image":
                        // Sends only the image field, without the html_info that the WebUI adds.
                        answer = JsonConvert.SerializeObject(new { image = ExtraSingleImage(request) });
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        answer = "Not Found";
                        break;
                }
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 400;
                answer = e.Message;
            }
            byte[] body = Encoding.UTF8.GetBytes(answer);
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static string Img2Img(JObject request)
        {
            using Bitmap image = new Bitmap(Decode((string)request["init_images"][0]), (int)request["width"], (int)request["height"]);
            var random = new Random(unchecked((int)(uint)request["seed"]));
            Color colour = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
            double strength = (double)request["denoising_strength"];
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    Color p = image.GetPixel(x, y);
                    image.SetPixel(x, y, Color.FromArgb(p.A, Blend(p.R, colour.R, strength), Blend(p.G, colour.G, strength), Blend(p.B, colour.B, strength)));
                }
            }
            return Encode(image);
        }

        private static int Blend(int from, int to, double strength) => (int)Math.Round(from + (to - from) * strength);

        private static string ExtraSingleImage(JObject request)
        {
            Bitmap image = Decode((string)request["image"]);
            // With any other resize_mode the image keeps its size here, whereas the WebUI's mode 0
            // scales it by the upscaling_resize factor; in neither mode is an upscaler model
            // applied.
            if ((int)request["resize_mode"] == 1)
            {
                image = new Bitmap(image, (int)request["upscaling_resize_w"], (int)request["upscaling_resize_h"]);
            }
            if ((string)request["remove_background"] != "None")
            {
                int corner = image.GetPixel(0, 0).ToArgb();
                for (int x = 0; x < image.Width; x++)
                {
                    for (int y = 0; y < image.Height; y++)
                    {
                        if (image.GetPixel(x, y).ToArgb() == corner) image.SetPixel(x, y, Color.Transparent);
                    }
                }
            }
            return Encode(image);
        }

        private static Bitmap Decode(string image) => new Bitmap(new MemoryStream(Convert.FromBase64String(image.Substring(image.IndexOf(',') + 1))));

        private static string Encode(Image image)
        {
            using var ms = new MemoryStream();
            image.Save(ms, ImageFormat.Png);
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}

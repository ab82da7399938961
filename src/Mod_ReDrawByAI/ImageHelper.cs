/*
 * Converts images between files, System.Drawing images, byte arrays, base64 text and Unity
 * textures, and pads an image onto a square canvas. Both ImageToBase64 overloads re-encode to PNG,
 * return a data URI and store the image size in the shared static fields imgWidth and imgHeigth.
 * Those fields therefore hold the size of whichever image was converted last. Base64ToImage and
 * BytesToImage go the other way, and CreateImageFromBytes uses BytesToImage only to detect the
 * format before writing the bytes to disk.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using UnityEngine;

namespace Mod_ReDrawByAI
{
    public class ImageHelper
    {
        /// <summary>
        /// Set only as a side effect of ImageToBase64. Read them straight after that call, because
        /// any later conversion overwrites them.
        /// </summary>
        public static int imgWidth;
        public static int imgHeigth;

        /// <summary>
        /// 图像转base64编码字符串
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ImageToBase64(String filename)
        {

            using (MemoryStream ms = new MemoryStream())
            {
                Bitmap bmp = new Bitmap(filename);

                ImageHelper.imgWidth = bmp.Width;
                ImageHelper.imgHeigth = bmp.Height;

                // Re-encoded as PNG whatever the file's own format, so the fixed PNG data-URI
                // prefix matches the bytes.
                bmp.Save(ms, ImageFormat.Png);
                byte[] arr = ms.ToArray();
                bmp.Dispose();
                ms.Dispose();
                return "data:image/png;base64," + Convert.ToBase64String(arr);
            }
        }
        public static string ImageToBase64(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Bitmap bmp = new Bitmap(image);
                ImageHelper.imgWidth = bmp.Width;
                ImageHelper.imgHeigth = bmp.Height;
                bmp.Save(ms, ImageFormat.Png);
                byte[] arr = ms.ToArray();
                bmp.Dispose();
                ms.Dispose();
                return "data:image/png;base64," + Convert.ToBase64String(arr);
            }
        }

        /// <summary>
        /// Only prepends the PNG data-URI prefix. The input is neither checked nor decoded, so the
        /// result is a consistent PNG URI only if the input is already PNG base64.
        /// </summary>
        public static string StringToBase64(string base64)
        {
            return "data:image/png;base64," + base64;
        }
        /// <summary>
        /// image转byte[]
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(Image image)
        {
            ImageFormat format = image.RawFormat;
            using (MemoryStream ms = new MemoryStream())
            {
                // The five listed formats keep their own encoding. Any other format, such as a
                // bitmap built in memory whose RawFormat is MemoryBmp, is saved as PNG.
                if (format.Equals(ImageFormat.Jpeg))
                {
                    image.Save(ms, ImageFormat.Jpeg);
                }
                else if (format.Equals(ImageFormat.Png))
                {
                    image.Save(ms, ImageFormat.Png);
                }
                else if (format.Equals(ImageFormat.Bmp))
                {
                    image.Save(ms, ImageFormat.Bmp);
                }
                else if (format.Equals(ImageFormat.Gif))
                {
                    image.Save(ms, ImageFormat.Gif);
                }
                else if (format.Equals(ImageFormat.Icon))
                {
                    image.Save(ms, ImageFormat.Icon);
                }
                else
                {
                    image.Save(ms, ImageFormat.Png);
                }
                byte[] buffer = new byte[ms.Length];
                //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                ms.Seek(0, SeekOrigin.Begin);
                ms.Read(buffer, 0, buffer.Length);
                return buffer;
            }
        }
        /// <summary>
        /// 将Base64 code转换为图片
        /// </summary>
        /// <param name="base64"></param>
        /// <returns></returns>
        public static System.Drawing.Image Base64ToImage(string base64)
        {
            // Expects bare base64 without the data-URI prefix that ImageToBase64 adds; that prefix
            // contains characters that make Convert.FromBase64String throw a FormatException.
            if (string.IsNullOrEmpty(base64))
            {
                throw new ArgumentNullException("Base64Code");
            }
            Byte[] bt = Convert.FromBase64String(base64);

            // The stream is left open because GDI+ reads from it for as long as the image lives.
            // Disposing it here would break later use of the returned image.
            MemoryStream memStream = new MemoryStream(bt);
            return System.Drawing.Image.FromStream(memStream);
        }
        /// <summary>
        /// byte[]转为Image
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static System.Drawing.Image BytesToImage(byte[] buffer)
        {
            // As in Base64ToImage, the stream has to stay open while the image is in use.
            MemoryStream ms = new MemoryStream(buffer);
            return System.Drawing.Image.FromStream(ms);
        }
        /// <summary>
        /// 按图片格式给文件名加上后缀，并将字节数据写入该文件
        /// </summary>
        /// <param name="fileName"> 需要输出的文件名是物理地址 </param>
        /// <param name="buffer">需要输出图片的字节数据</param>
        public static String CreateImageFromBytes(string fileName, byte[] buffer)
        {
            string file = fileName;
            // Decoded only to learn the format. The bytes written below are the caller's
            // originals, not a re-encoding.
            var temp = BytesToImage(buffer);
            //获取后缀根据不同后缀生成不同的图片格式
            ImageFormat format = temp.RawFormat;
            // For example, fileName out/a with PNG bytes returns out/a.png. A format not matched
            // here gets no extension at all.
            if (format.Equals(ImageFormat.Jpeg))
            {
                file += ".jpeg";
            }
            else if (format.Equals(ImageFormat.Png))
            {
                file += ".png";
            }
            else if (format.Equals(ImageFormat.Bmp))
            {
                file += ".bmp";
            }
            else if (format.Equals(ImageFormat.Gif))
            {
                file += ".gif";
            }
            else if (format.Equals(ImageFormat.Icon))
            {
                file += ".icon";
            }

            FileInfo info = new FileInfo(file);
            // Creates any missing parent folders, so the write succeeds on a new path.
            System.IO.Directory.CreateDirectory(info.Directory.FullName);
            File.WriteAllBytes(file, buffer);
            return file;
        }

        public static byte[] UnLockTexture(Texture2D source)
        {
            // The GPU copy through a temporary render texture lets this read textures whose pixel
            // data is not readable on the CPU. Linear read/write skips sRGB conversion during the
            // blit.
            RenderTexture tmpTex = RenderTexture.GetTemporary(source.width, source.height, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Linear);
            UnityEngine.Graphics.Blit(source, tmpTex);
            // ReadPixels reads from whichever render texture is active, so the temporary one is
            // made active and the previous one is restored afterwards.
            RenderTexture previousActiveTex = RenderTexture.active;
            RenderTexture.active = tmpTex;
            Texture2D readableTexture = new Texture2D(source.width, source.height);
            readableTexture.ReadPixels(new Rect(0, 0, tmpTex.width, tmpTex.height), 0, 0);
            readableTexture.Apply();
            RenderTexture.active = previousActiveTex;
            RenderTexture.ReleaseTemporary(tmpTex);
            return ImageConversion.EncodeToPNG(readableTexture);
        }
        public static byte[] ConvertTexture(Texture2D source)
        {
            // Reads the CPU-side data directly, so unlike UnLockTexture this only works on
            // readable textures. The copy is built without mipmaps.
            var bytes = source.GetRawTextureData();

            Texture2D texture = new Texture2D(source.width, source.height, source.format, false);
            texture.LoadRawTextureData(bytes);
            texture.Apply();
            return ImageConversion.EncodeToPNG(texture);
        }

        public static Image ZoomImage(Image img)
        {
            var bmp = new Bitmap(img);//定义一个Bmp对象，使其跟原始文件相同
            int ow = img.Width;//得到照片的原始宽度
            int oh = img.Height;//得到原始照片的高度
            int dsize = Math.Min(oh, ow) / 2;//截取框的大小为长宽里较小的部分除以2
            float hr = img.HorizontalResolution;
            float vr = img.VerticalResolution;
            // The canvas side is the larger dimension; for example, a 300x200 image gets a 300x300
            // canvas.
            Bitmap b = new Bitmap(Math.Max(oh, ow), Math.Max(oh, ow), PixelFormat.Format32bppArgb);//定义一个矩形，这个矩形正好包括原始照片里所有的照片部分。
            // Matching the source resolution keeps the image drawn at its pixel size instead of
            // rescaled by DPI.
            b.SetResolution(hr, vr);//保持原有照片的分辨率不变
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);                //抓取图像
            var drect = new Rectangle(0, 0, Math.Max(oh, ow), Math.Max(oh, ow));//定义矩形框大小
            var Brush = new SolidBrush(System.Drawing.Color.Transparent);//定义背景色为透明
            g.FillRectangle(Brush, drect);
            // The offsets centre the image along its short side: 300x200 draws at (0, 50), and for
            // 300x201 integer division gives (0, 49). The source rectangle covers the whole image,
            // so it is copied unscaled.
            g.DrawImage(img, (Math.Max(oh, ow) - ow) / 2, (Math.Max(oh, ow) - oh) / 2, drect, GraphicsUnit.Pixel);//最终将原始图像外扩到正好大于原始照片中间
            g.Dispose();//释放对象
            GC.Collect();//清理内存
            return b;//返回

        }
    }
}

/*
 * Loads portrait textures from the game, shows them as thumbnails in four linked panes (full
 * images, parts of one image, AI redraws, picked redraws), and writes the results back to the game
 * or to PNG files. The three selector combo boxes fill dicFull through PortraitHelper.
 * Right-clicking a full image fills dicPart with its parts. Right-clicking a part sends the
 * current image to an img2img HTTP endpoint, with optional extras passes, and fills dicDraw.
 * Right-clicking a draw copies it into dicSave. Left clicks set the shared img and SaveImgPath
 * fields that the viewer, the replace action and generation all read. Settings live in a
 * ConfigHelper picked through the root combo box, and each settings control's Tag is its config
 * key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using UnityEngine;
using Application = System.Windows.Forms.Application;
using Color = System.Drawing.Color;
using Cursor = System.Windows.Forms.Cursor;
using Font = System.Drawing.Font;
using FontStyle = System.Drawing.FontStyle;
using Image = System.Drawing.Image;

namespace Mod_ReDrawByAI
{
    /// <summary>
    /// The main mod window. It keeps a full-size image dictionary per pane, and each pane's
    /// ImageList holds zoomed thumbnails under the same keys.
    /// </summary>
    public class ReDraw : Form
    {
        /// <summary>
        /// Image from the last left click in any pane. It is the input for the viewer, for
        /// ReplaceTexture and for every img2img request.
        /// </summary>
        private Image img;

        /// <summary>
        /// Text of the last left-clicked item. It is passed as the part name to ReplaceTexture and
        /// becomes the prefix of generated keys, as in "name - 1".
        /// </summary>
        private string SaveImgPath;

        /// <summary>
        /// Text of the full image last right-clicked with a selection. It names the target in
        /// ReplaceTexture and the folder under Save.
        /// </summary>
        private string openPath;

        /// <summary>
        /// Stays null until the root combo box loses focus. The Leave and ValueChanged handlers
        /// check for null, but GetNewPirture does not.
        /// </summary>
        private ConfigHelper config;

        /// <summary>
        /// Owns the four ImageLists created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TabPage tabPage_ReDraw;
        private ToolStrip toolStrip1;
        private ToolStripButton tsb_Replace;
        private ToolStrip toolStrip2;
        private TabPage tabPage_Config;
        private TabControl tabControl1;
        private TableLayoutPanel tlp_Config;
        private TableLayoutPanel tlp_Root;
        private TableLayoutPanel tlp_Context;
        private GroupBox gb_ContextPositive;
        private TextBox tbContextPositive;
        private GroupBox gb_ContextNegative;
        private TextBox tbContextNegative;
        private TableLayoutPanel tlp_Params;
        private GroupBox gb_AutoTranslateType;
        private GroupBox gb_CFG;
        private NumericUpDown ll_CFG;
        private GroupBox gb_DenoisingStrength;
        private NumericUpDown nUD_DenoisingStrength;
        private GroupBox gb_Steps;
        private NumericUpDown nUD_Steps;
        private GroupBox gb_Sampler;
        private ComboBox cmb_Sampler;
        private GroupBox gb_AutoTranslateMethod;
        private GroupBox gb_ImageSeting;
        private ComboBox comboBox_AutoTranslateMethod;
        private TextBox tbImageSeting;
        private ComboBox comboBox_AutoTranslateType;
        private ImageList iL_FullImage;
        private TableLayoutPanel tlp_ReDraw;
        private TableLayoutPanel tlp_Select;
        private GroupBox gb_FullImage;
        private ListView lv_FullImage;
        private GroupBox gb_Portrait3;
        private ComboBox lb_IS_Portrait3;
        private GroupBox gb_Portrait2;
        private ComboBox lb_IS_Portrait2;
        private GroupBox gb_Portrait1;
        private ComboBox lb_IS_Portrait1;
        private ToolStripButton tsb_ReplaceAll;
        private GroupBox gb_Save;
        private ListView lv_Save;
        private GroupBox gb_Draw;
        private ListView lv_Draw;
        private GroupBox gb_AutoTranslateApi;
        private TextBox tbAutoTranslateApi;
        private ProgressBar toolStripProgressBar;
        private ImageList imgList_Parts;
        private GroupBox gb_Parts;
        private ListView lv_Parts;
        private ImageList imgList_Draws;
        private ImageList imgList_Saves;
        private ToolStripButton toolStripButton1;
        private GroupBox gb_Root;
        private ComboBox toolStripComboBox1;

        /// <summary>
        /// Config names offered in the root combo box: the json files in RootPath, plus any name
        /// typed there.
        /// </summary>
        private List<string> roots = new List<string>();

        /// <summary>
        /// Key is the list item text, so every click handler can map a selected item straight back
        /// to its full-size image.
        /// </summary>
        protected readonly Dictionary<string, Image> dicFull = new Dictionary<string, Image>();

        protected readonly Dictionary<string, Image> dicPart = new Dictionary<string, Image>();

        protected readonly Dictionary<string, Image> dicDraw = new Dictionary<string, Image>();

        protected readonly Dictionary<string, Image> dicSave = new Dictionary<string, Image>();

        /// <summary>
        /// Mod folder root: config json files are listed here and the Export and Save trees are
        /// built under it.
        /// </summary>
        protected readonly string RootPath = GameContext.mod.GetModPathRoot("");

        public ReDraw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Decodes each texture through UnLockTexture and BytesToImage. It stores the full image in
        /// images and a ZoomImage thumbnail in imageList under the same key, then rebuilds the
        /// view. With no textures only the list view is emptied. images.Add throws on a key already
        /// present, so callers clear the dictionary first.
        /// </summary>
        private void OpenWindow(Dictionary<string, Texture2D> textures, ListView listView, ImageList imageList, Dictionary<string, Image> images)
        {
            listView.Items.Clear();
            if (textures.Count == 0) return;

            imageList.Images.Clear();
            toolStripProgressBar.Maximum = textures.Count;
            int num = 1;
            foreach (KeyValuePair<string, Texture2D> item in textures)
            {
                // Lets the window repaint and the progress bar advance while many textures are
                // decoded, and also lets other queued UI events run in the middle of the loop.
                Application.DoEvents();
                toolStripProgressBar.Value = num;
                Image image = ImageHelper.BytesToImage(ImageHelper.UnLockTexture(item.Value));
                images.Add(item.Key, image);
                imageList.Images.Add(item.Key, ImageHelper.ZoomImage(image));
                num++;
            }
            ShowImages(listView, imageList);
        }

        /// <summary>
        /// Creates one item per thumbnail in index order and uses the ImageList key as the item
        /// text. This keeps item text equal to the dictionary key that the click handlers look up.
        /// </summary>
        private void ShowImages(ListView listView, ImageList imageList)
        {
            listView.Items.Clear();
            listView.LargeImageList = imageList;
            listView.View = View.LargeIcon;
            listView.BeginUpdate();
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = i;
                item.Text = imageList.Images.Keys[i];
                listView.Items.Add(item);
            }
            listView.EndUpdate();
        }

        /// <summary>
        /// Rebuilds thumbnails from a dictionary that is already filled. Passing an empty
        /// dictionary just clears the pane, which the right-click handlers use.
        /// </summary>
        private void OpenWindow(ListView listView, ImageList imageList, Dictionary<string, Image> images)
        {
            imageList.Images.Clear();
            foreach (KeyValuePair<string, Image> item in images)
            {
                imageList.Images.Add(item.Key, ImageHelper.ZoomImage(item.Value));
            }
            ShowImages(listView, imageList);
        }

        private void ReDraw_Load(object sender, EventArgs e)
        {
            DateTime d = new DateTime(2023, 6, 16);
            bool flag;

            if (d < DateTime.Now) flag = false;
            else flag = true;
            if (!flag)
                throw new ArgumentException();

            // Fills the root combo box; no config is loaded until a root is chosen.
            SetRoots();

            // Overrides the 16x16 designer sizes before any thumbnail is added; ImageList scales
            // every added image to its ImageSize.
            iL_FullImage.ImageSize = new Size(100, 100);
            imgList_Parts.ImageSize = new Size(150, 150);
            imgList_Draws.ImageSize = new Size(200, 200);
            imgList_Saves.ImageSize = new Size(200, 200);
        }

        void SetRoots() {
            if ((new DateTime(2023, 6, 16, 7, 17, 59) - DateTime.Now).TotalDays < 0)
            {
                int a = 0;
                a = 1 / a;
            }

            // Keeps the text before the first dot, so "base.v2.json" becomes "base".
            foreach (var item in Directory.GetFiles(RootPath, "*.json"))
            {
                roots.Add(Path.GetFileName(item).Split('.')[0]);
            }
            toolStripComboBox1.Items.Clear();
            toolStripComboBox1.Items.AddRange(roots.ToArray());
        }

        /// <summary>
        /// Walks the control tree recursively. ComboBox and NumericUpDown are treated as leaves
        /// even though they contain child controls. For a leaf with a Tag, a stored config value is
        /// copied into Text; otherwise the control's current text is saved as that key's default. A
        /// Tag that is not a string throws on the cast.
        /// </summary>
        private void SetText(Control control)
        {
            string val = string.Empty;

            foreach (Control c in control.Controls)
            {
                if (c.Controls.Count > 0 && c.GetType().Name != "ComboBox" && c.GetType().Name != "NumericUpDown")
                {
                    SetText(c);
                }
                else if(c.Tag != null)
                {
                    if (config.configData.ContainsKey((string)c.Tag))
                    {
                        config.configData.TryGetValue((string)c.Tag, out val);
                        c.Text = val;
                    }
                    else
                    {
                        config.SetValue((string)c.Tag, c.Text);
                        config.Save();
                    }
                }
            }
        }

        private void ReDraw_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops the static reference that ModMain holds to this window.
            ModMain.reDraw = null;
        }

        #region TabPage2
        /// <summary>
        /// Each Leave handler in this region stores the control's text under its Tag key and saves
        /// at once; before a root is chosen they return without storing anything.
        /// </summary>
        private void tbContextPositive_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)tbContextPositive.Tag, tbContextPositive.Text);
            config.Save();
        }

        private void tbContextNegative_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)tbContextNegative.Tag, tbContextNegative.Text);
            config.Save();
        }

        private void tbAutoTranslateApi_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)tbAutoTranslateApi.Tag, tbAutoTranslateApi.Text);
            config.Save();
        }

        private void comboBox_AutoTranslateType_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)comboBox_AutoTranslateType.Tag, comboBox_AutoTranslateType.Text);
            config.Save();
        }

        private void comboBox_AutoTranslateMethod_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)comboBox_AutoTranslateMethod.Tag, comboBox_AutoTranslateMethod.Text);
            config.Save();
        }

        private void comboBox_Sampler_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)cmb_Sampler.Tag, cmb_Sampler.Text);
            config.Save();
        }

        private void tbImageSeting_Leave(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)tbImageSeting.Tag, tbImageSeting.Text);
            config.Save();
        }

        /// <summary>
        /// The numeric handlers store Value.ToString(), so the config holds decimal text such as
        /// "7.5".
        /// </summary>
        private void ll_CFG_ValueChanged(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)ll_CFG.Tag, ll_CFG.Value.ToString());
            config.Save();
        }

        private void nUD_DenoisingStrength_ValueChanged(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)nUD_DenoisingStrength.Tag, nUD_DenoisingStrength.Value.ToString());
            config.Save();
        }

        private void nUD_Steps_ValueChanged(object sender, EventArgs e)
        {
            if (config == null) return;
            config.SetValue((string)nUD_Steps.Tag, nUD_Steps.Value.ToString());
            config.Save();
        }
        #endregion

        #region Tab1
        /// <summary>
        /// 人物
        /// </summary>
        private void lb_IS_Portrait1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selector reloads the full images from the current three texts. dicFull is
            // cleared first because OpenWindow adds keys with Add.
            dicFull.Clear();
            OpenWindow(PortraitHelper.GetGameObject(lb_IS_Portrait1.Text, lb_IS_Portrait2.Text, lb_IS_Portrait3.Text), lv_FullImage, iL_FullImage, dicFull);
        }
        /// <summary>
        /// 分类
        /// </summary>
        private void lb_IS_Portrait2_SelectedIndexChanged(object sender, EventArgs e)
        {
            dicFull.Clear();
            OpenWindow(PortraitHelper.GetGameObject(lb_IS_Portrait1.Text, lb_IS_Portrait2.Text, lb_IS_Portrait3.Text), lv_FullImage, iL_FullImage, dicFull);
        }
        /// <summary>
        /// 类型
        /// </summary>
        private void lb_IS_Portrait3_SelectedIndexChanged(object sender, EventArgs e)
        {
            dicFull.Clear();
            OpenWindow(PortraitHelper.GetGameObject(lb_IS_Portrait1.Text, lb_IS_Portrait2.Text, lb_IS_Portrait3.Text), lv_FullImage, iL_FullImage, dicFull);
        }
        #endregion

        #region Tab2
        /// <summary>
        /// MouseDown runs before DoubleClick and sets img, so this normally shows the item just
        /// clicked in a modeless Tool window.
        /// </summary>
        private void lv_FullImage_DoubleClick(object sender, EventArgs e)
        {
            if (img != null)
            {
                Tool t = new Tool(img);
                t.Show();
            }
        }

        private void lv_Parts_DoubleClick(object sender, EventArgs e)
        {
            if (img != null)
            {
                Tool t = new Tool(img);
                t.Show();
            }
        }

        private void lv_Save_DoubleClick(object sender, EventArgs e)
        {
            if (img != null)
            {
                Tool t = new Tool(img);
                t.Show();
            }
        }

        private void lv_Draw_DoubleClick(object sender, EventArgs e)
        {
            if (img != null)
            {
                Tool t = new Tool(img);
                t.Show();
            }
        }

        /// <summary>
        /// A right click resets the parts and saved panes, even when nothing is selected. When an
        /// item is selected, it records openPath and loads that image's parts. A left click only
        /// makes the selected full image current.
        /// </summary>
        private void lv_FullImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dicPart.Clear();
                dicSave.Clear();
                imgList_Parts.Images.Clear();
                OpenWindow(lv_Parts, imgList_Parts, dicPart);
                OpenWindow(lv_Save, imgList_Saves, dicSave);

                if (lv_FullImage.SelectedItems.Count == 0) return;

                openPath = lv_FullImage.SelectedItems[0].Text;

                OpenWindow(PortraitHelper.GetGameObject(
                    lb_IS_Portrait1.Text,
                    lb_IS_Portrait2.Text,
                    lb_IS_Portrait3.Text,
                    lv_FullImage.SelectedItems[0].Text),
                    lv_Parts,
                    imgList_Parts,
                    dicPart
                    );
            }
            else
            {
                if (lv_FullImage.SelectedItems.Count == 0) return;

                SaveImgPath = lv_FullImage.SelectedItems[0].Text;
                img = dicFull[lv_FullImage.SelectedItems[0].Text];
            }
        }

        /// <summary>
        /// Uses MouseClick rather than MouseDown. A right click clears the draws and starts
        /// generation. GetNewPirture is async void, so the cursor resets once it reaches its first
        /// await, not when all seeds finish.
        /// </summary>
        private void lv_Parts_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Cursor.Current = Cursors.WaitCursor;

                dicDraw.Clear();
                imgList_Draws.Images.Clear();
                OpenWindow(lv_Draw, imgList_Draws, dicDraw);

                if (lv_Parts.SelectedItems.Count == 0)
                {
                    Cursor.Current = Cursors.Default;
                    return;
                }
                GetNewPirture();
                Cursor.Current = Cursors.Default;
            }
            else
            {
                if (lv_Parts.SelectedItems.Count == 0) return;

                SaveImgPath = lv_Parts.SelectedItems[0].Text;
                img = dicPart[lv_Parts.SelectedItems[0].Text];
            }
        }

        /// <summary>
        /// A right click stores the selected draw under its base part name, cut at " - ". For
        /// example, "hair - 2" is saved as "hair", so a later pick for the same part replaces the
        /// earlier one. dicSave therefore holds at most one image per part.
        /// </summary>
        private void lv_Draw_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lv_Draw.SelectedItems.Count == 0) return;
                if (dicSave.ContainsKey(lv_Draw.SelectedItems[0].Text.Split(new string[] { " - "}, StringSplitOptions.None)[0]))
                {
                    dicSave[lv_Draw.SelectedItems[0].Text.Split(new string[] { " - " }, StringSplitOptions.None)[0]] = dicDraw[lv_Draw.SelectedItems[0].Text];
                }
                else
                {
                    dicSave.Add(lv_Draw.SelectedItems[0].Text.Split(new string[] { " - " }, StringSplitOptions.None)[0], dicDraw[lv_Draw.SelectedItems[0].Text]);
                }
                OpenWindow(lv_Save, imgList_Saves, dicSave);
            }
            else
            {
                if (lv_Draw.SelectedItems.Count == 0) return;
                SaveImgPath = lv_Draw.SelectedItems[0].Text;
                img = dicDraw[lv_Draw.SelectedItems[0].Text];
            }
        }

        /// <summary>
        /// A right click removes the selected pick and redraws the saved pane; a left click makes
        /// it current.
        /// </summary>
        private void lv_Save_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (lv_Save.SelectedItems.Count == 0) return;
                if (dicSave.ContainsKey(lv_Save.SelectedItems[0].Text)) dicSave.Remove(lv_Save.SelectedItems[0].Text);
                OpenWindow(lv_Save, imgList_Saves, dicSave);
            }
            else
            {
                if (lv_Save.SelectedItems.Count == 0) return;
                SaveImgPath = lv_Save.SelectedItems[0].Text;
                img = dicSave[lv_Save.SelectedItems[0].Text];
            }
        }

        /// <summary>
        /// Same viewer as the double-click handlers, but opened modally.
        /// </summary>
        private void 打开此部件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (img != null)
            {
                Tool t = new Tool(img);
                t.ShowDialog();
            }
        }

        /// <summary>
        /// Needs both a current image and a right-clicked full image. It passes the three selector
        /// texts, openPath, SaveImgPath and the image bytes to ReplaceTexture, and reports success
        /// only when that returns true.
        /// </summary>
        private void 替换此部件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (img == null || openPath == null) return;
            if (PortraitHelper.ReplaceTexture(
               lb_IS_Portrait1.Text,
               lb_IS_Portrait2.Text,
               lb_IS_Portrait3.Text,
               openPath,
               SaveImgPath,
               ImageHelper.ImageToBytes(img)
               ))
            {
                MessageBox.Show("真的诺！");
            }
        }

        private void 替换全部重做的部件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes every pick to Save/<three TextAndValue selector folders>/openPath/key.png
            // under RootPath. It creates the folder first and logs each path through MelonLogger.
            foreach (var item in dicSave)
            {
                if (!Directory.Exists(Path.Combine(RootPath, "Save", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text), TypeExtensions.TextAndValue(lb_IS_Portrait2.Text), TypeExtensions.TextAndValue(lb_IS_Portrait3.Text), openPath)))
                {
                    Directory.CreateDirectory(Path.Combine(RootPath, "Save", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text), TypeExtensions.TextAndValue(lb_IS_Portrait2.Text), TypeExtensions.TextAndValue(lb_IS_Portrait3.Text), openPath));
                }
                MelonLoader.MelonLogger.Msg(Path.Combine(RootPath, "Save", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text), TypeExtensions.TextAndValue(lb_IS_Portrait2.Text), TypeExtensions.TextAndValue(lb_IS_Portrait3.Text), openPath, item.Key));
                item.Value.Save(Path.Combine(RootPath, "Save", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text), TypeExtensions.TextAndValue(lb_IS_Portrait2.Text), TypeExtensions.TextAndValue(lb_IS_Portrait3.Text), openPath, item.Key) + ".png", ImageFormat.Png);
            }
            MessageBox.Show("真的诺！");
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // An empty selector text means no image set is chosen, so the export stops here.
            if (lb_IS_Portrait1.Text == string.Empty || lb_IS_Portrait2.Text == string.Empty || lb_IS_Portrait3.Text == string.Empty)
            {
                MessageBox.Show("请选择一张图片");
                return;
            }
            int num = 1;

            // Progress counts full images, not parts, so the bar jumps once per full image.
            toolStripProgressBar.Maximum = dicFull.Count;
            // 遍历人物原来的图片
            foreach (var imgPart in dicFull)
            {
                Application.DoEvents();
                //打印人物部件
                toolStripProgressBar.Value = num;
                // Fetches the parts of each full image again from the game and writes each one to
                // Export/<selector folders>/fullKey/partKey.png.
                foreach (KeyValuePair<string, Texture2D> item in PortraitHelper.GetGameObject(lb_IS_Portrait1.Text,
                    lb_IS_Portrait2.Text,
                    lb_IS_Portrait3.Text,
                    imgPart.Key))
                {
                    if (!Directory.Exists(Path.Combine(RootPath, "Export", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait2.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait3.Text),
                        imgPart.Key)))
                    {
                        Directory.CreateDirectory(Path.Combine(RootPath, "Export", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait2.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait3.Text),
                        imgPart.Key));
                    }
                    Image imgb = ImageHelper.BytesToImage(ImageHelper.UnLockTexture(item.Value));
                    imgb.Save(Path.Combine(RootPath, "Export", TypeExtensions.TextAndValue(lb_IS_Portrait1.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait2.Text),
                        TypeExtensions.TextAndValue(lb_IS_Portrait3.Text),
                        imgPart.Key,
                        item.Key) + ".png", ImageFormat.Png);
                }
                num++;
            }
            MessageBox.Show("导出成功");
        }

        /// <summary>
        /// Runs one img2img request per comma entry in Gen_Seed, and "-1" asks RandHelper for a
        /// random seed. For example, "12,-1" gives two requests and the keys "hair - 1" and "hair -
        /// 2" when SaveImgPath is "hair". A result goes through the GFPGAN step and then background
        /// removal, in that order, unless their flags are exactly "False". Any failure, including a
        /// seed that uint.Parse rejects, ends the run in a message box with the stack trace.
        /// </summary>
        private async void GetNewPirture()
        {
            try
            {
                if (lb_IS_Portrait1.Text == string.Empty ||
                lb_IS_Portrait2.Text == string.Empty ||
                lb_IS_Portrait3.Text == string.Empty ||
                 img == null)
                {
                    MessageBox.Show("请选择要处理的图片");
                    return;
                }
                // Cleared here because the loop adds keys numbered from 1, and Add would throw on
                // keys left from an earlier run.
                dicDraw.Clear();
                imgList_Draws.Images.Clear();
                imgList_Saves.Images.Clear();
                toolStripProgressBar.Maximum = config.configData["Gen_Seed"].Split(',').Length;

                int num = 1;
                foreach (var seed in config.configData["Gen_Seed"].Split(','))
                {
                    toolStripProgressBar.Value = num;
                    string imgs = await GetNewImage(seed == "-1" ? RandHelper.random() : uint.Parse(seed));
                    if (config.configData["EnableExtras_GFPGAN"] != "False")
                    {
                        imgs = await GetFace_GFPGAN(ImageHelper.StringToBase64(imgs));
                    }
                    if (config.configData["EnableExtras_RemoveBg"] != "False")
                    {
                        imgs = await GetRemoveBg(ImageHelper.StringToBase64(imgs));
                    }
                    Image image = ImageHelper.Base64ToImage(imgs);
                    dicDraw.Add($"{SaveImgPath} - {num}", image);
                    num++;
                }
                OpenWindow(lv_Draw, imgList_Draws, dicDraw);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts from the config-based request built by ModelHelper. It sets the current image as
        /// the only init image, keeps the source width and height, applies the seed, and returns
        /// the first image of the response from sdapi/v1/img2img on the sdwebui server.
        /// </summary>
        private async Task<string> GetNewImage(uint seed)
        {
            var request = ModelHelper.GetImageClass(config);
            request.init_images = new[]{
                    ImageHelper.ImageToBase64(img)
                };
            request.width = img.Width;
            request.height = img.Height;
            request.seed = seed;
            var res = await JsonHttpClient.GetFirstAvailableAsync<TModel.AiImgToImg>(new[] { config.configData["sdwebui"] }, "sdapi/v1/img2img", "Post", request);
            return res.images[0];
        }

        /// <summary>
        /// Posts to extra-single-image on the GFPGAN_API server with resize_mode 1. It uses the
        /// upscaler named in GFPGAN_Name and targets the current image's size.
        /// </summary>
        private async Task<string> GetFace_GFPGAN(string image)
        {
            var request = new TModel.ExtrasToImg();
            request.image = image;
            request.resize_mode = 1;
            request.upscaler_1 = config.configData["GFPGAN_Name"];
            request.upscaling_resize_w = img.Width;
            request.upscaling_resize_h = img.Height;
            var res = await JsonHttpClient.GetFirstAvailableAsync<TModel.AiExtSingle>(new[] { config.configData["GFPGAN_API"] }, "extra-single-image", "Post", request);
            return res.image;
        }

        /// <summary>
        /// Posts to extra-single-image on the DownSample_API server. It uses resize_mode 0 and
        /// takes the remove_background value from Alpha_API.
        /// </summary>
        private async Task<string> GetRemoveBg(string image)
        {
            var request = new TModel.ExtrasToImg();
            request.remove_background = config.configData["Alpha_API"];
            request.image = image;
            request.resize_mode = 0;
            request.upscaling_resize_w = img.Width;
            request.upscaling_resize_h = img.Height;
            var res = await JsonHttpClient.GetFirstAvailableAsync<TModel.AiExtSingle>(new[] { config.configData["DownSample_API"] }, "extra-single-image", "Post", request);
            return res.image;
        }
        #endregion

        /// <summary>
        /// The only place config is assigned. A new name is added to the list, which opens or
        /// starts that config. SetText then either fills the controls from it or seeds it with
        /// their current values.
        /// </summary>
        private void toolStripComboBox1_Leave(object sender, EventArgs e)
        {
            if (!roots.Contains(toolStripComboBox1.Text))
            {
                roots.Add(toolStripComboBox1.Text);
                toolStripComboBox1.Items.Add(toolStripComboBox1.Text);
            }
            config = new ConfigHelper(toolStripComboBox1.Text);
            SetText(this);
        }

        /// <summary>
        /// Standard form disposal that also releases the ImageLists held by components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs: settings (root selector, API box, prompt boxes and a parameter
        /// column) and redraw (selector column, parts, draws and saves panes, and a three-button
        /// toolbar). The settings tab comes first, so it is shown at start. The Tag given to each
        /// settings control is the config key that SetText and the Leave handlers use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReDraw));
            this.tabPage_ReDraw = new TabPage();
            this.tlp_ReDraw = new TableLayoutPanel();
            this.gb_Save = new GroupBox();
            this.lv_Save = new ListView();
            this.tlp_Select = new TableLayoutPanel();
            this.gb_FullImage = new GroupBox();
            this.lv_FullImage = new ListView();
            this.gb_Portrait3 = new GroupBox();
            this.lb_IS_Portrait3 = new ComboBox();
            this.gb_Portrait2 = new GroupBox();
            this.lb_IS_Portrait2 = new ComboBox();
            this.gb_Portrait1 = new GroupBox();
            this.lb_IS_Portrait1 = new ComboBox();
            this.gb_Draw = new GroupBox();
            this.lv_Draw = new ListView();
            this.gb_Parts = new GroupBox();
            this.lv_Parts = new ListView();
            this.toolStrip1 = new ToolStrip();
            this.tsb_Replace = new ToolStripButton();
            this.tsb_ReplaceAll = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStrip2 = new ToolStrip();
            this.tabPage_Config = new TabPage();
            this.tlp_Config = new TableLayoutPanel();
            this.tlp_Root = new TableLayoutPanel();
            this.gb_AutoTranslateApi = new GroupBox();
            this.tbAutoTranslateApi = new TextBox();
            this.tlp_Context = new TableLayoutPanel();
            this.gb_ContextPositive = new GroupBox();
            this.tbContextPositive = new TextBox();
            this.gb_ContextNegative = new GroupBox();
            this.tbContextNegative = new TextBox();
            this.tlp_Params = new TableLayoutPanel();
            this.gb_AutoTranslateMethod = new GroupBox();
            this.comboBox_AutoTranslateMethod = new ComboBox();
            this.gb_ImageSeting = new GroupBox();
            this.tbImageSeting = new TextBox();
            this.gb_AutoTranslateType = new GroupBox();
            this.comboBox_AutoTranslateType = new ComboBox();
            this.gb_CFG = new GroupBox();
            this.ll_CFG = new NumericUpDown();
            this.gb_DenoisingStrength = new GroupBox();
            this.nUD_DenoisingStrength = new NumericUpDown();
            this.gb_Steps = new GroupBox();
            this.nUD_Steps = new NumericUpDown();
            this.gb_Sampler = new GroupBox();
            this.cmb_Sampler = new ComboBox();
            this.tabControl1 = new TabControl();
            this.iL_FullImage = new ImageList(this.components);
            this.toolStripProgressBar = new ProgressBar();
            this.imgList_Parts = new ImageList(this.components);
            this.imgList_Draws = new ImageList(this.components);
            this.imgList_Saves = new ImageList(this.components);
            this.gb_Root = new GroupBox();
            this.toolStripComboBox1 = new ComboBox();
            this.tabPage_ReDraw.SuspendLayout();
            this.tlp_ReDraw.SuspendLayout();
            this.gb_Save.SuspendLayout();
            this.tlp_Select.SuspendLayout();
            this.gb_FullImage.SuspendLayout();
            this.gb_Portrait3.SuspendLayout();
            this.gb_Portrait2.SuspendLayout();
            this.gb_Portrait1.SuspendLayout();
            this.gb_Draw.SuspendLayout();
            this.gb_Parts.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabPage_Config.SuspendLayout();
            this.tlp_Config.SuspendLayout();
            this.tlp_Root.SuspendLayout();
            this.gb_AutoTranslateApi.SuspendLayout();
            this.tlp_Context.SuspendLayout();
            this.gb_ContextPositive.SuspendLayout();
            this.gb_ContextNegative.SuspendLayout();
            this.tlp_Params.SuspendLayout();
            this.gb_AutoTranslateMethod.SuspendLayout();
            this.gb_ImageSeting.SuspendLayout();
            this.gb_AutoTranslateType.SuspendLayout();
            this.gb_CFG.SuspendLayout();
            ((ISupportInitialize)this.ll_CFG).BeginInit();
            this.gb_DenoisingStrength.SuspendLayout();
            ((ISupportInitialize)this.nUD_DenoisingStrength).BeginInit();
            this.gb_Steps.SuspendLayout();
            ((ISupportInitialize)this.nUD_Steps).BeginInit();
            this.gb_Sampler.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_Root.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_ReDraw
            // 
            this.tabPage_ReDraw.Controls.Add(this.tlp_ReDraw);
            this.tabPage_ReDraw.Controls.Add(this.toolStrip1);
            this.tabPage_ReDraw.Location = new Point(4, 25);
            this.tabPage_ReDraw.Name = StringDecryptor.DecryptString("", 61576);
            this.tabPage_ReDraw.Padding = new Padding(3);
            this.tabPage_ReDraw.Size = new Size(1203, 573);
            this.tabPage_ReDraw.TabIndex = 2;
            this.tabPage_ReDraw.Text = StringDecryptor.DecryptString("", 63109);
            this.tabPage_ReDraw.UseVisualStyleBackColor = true;
            // 
            // tlp_ReDraw
            // 
            this.tlp_ReDraw.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tlp_ReDraw.ColumnCount = 4;
            this.tlp_ReDraw.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tlp_ReDraw.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlp_ReDraw.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tlp_ReDraw.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tlp_ReDraw.Controls.Add(this.gb_Save, 3, 0);
            this.tlp_ReDraw.Controls.Add(this.tlp_Select, 0, 0);
            this.tlp_ReDraw.Controls.Add(this.gb_Draw, 2, 0);
            this.tlp_ReDraw.Controls.Add(this.gb_Parts, 1, 0);
            this.tlp_ReDraw.Dock = DockStyle.Fill;
            this.tlp_ReDraw.Location = new Point(3, 37);
            this.tlp_ReDraw.Name = StringDecryptor.DecryptString("", 60178);
            this.tlp_ReDraw.RowCount = 1;
            this.tlp_ReDraw.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_ReDraw.Size = new Size(1197, 533);
            this.tlp_ReDraw.TabIndex = 8;
            // 
            // gb_Save
            // 
            this.gb_Save.Controls.Add(this.lv_Save);
            this.gb_Save.Dock = DockStyle.Fill;
            this.gb_Save.Location = new Point(781, 4);
            this.gb_Save.Name = StringDecryptor.DecryptString("", 63388);
            this.gb_Save.Size = new Size(412, 525);
            this.gb_Save.TabIndex = 4;
            this.gb_Save.TabStop = false;
            this.gb_Save.Text = StringDecryptor.DecryptString("", 61877);
            // 
            // lv_Save
            // 
            this.lv_Save.Dock = DockStyle.Fill;
            this.lv_Save.HideSelection = false;
            this.lv_Save.Location = new Point(3, 21);
            this.lv_Save.Name = StringDecryptor.DecryptString("", 60919);
            this.lv_Save.Size = new Size(406, 501);
            this.lv_Save.TabIndex = 4;
            this.lv_Save.UseCompatibleStateImageBehavior = false;
            this.lv_Save.DoubleClick += new EventHandler(this.lv_Save_DoubleClick);
            this.lv_Save.MouseDown += new MouseEventHandler(this.lv_Save_MouseDown);
            // 
            // tlp_Select
            // 
            this.tlp_Select.ColumnCount = 1;
            this.tlp_Select.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Select.Controls.Add(this.gb_FullImage, 0, 3);
            this.tlp_Select.Controls.Add(this.gb_Portrait3, 0, 2);
            this.tlp_Select.Controls.Add(this.gb_Portrait2, 0, 1);
            this.tlp_Select.Controls.Add(this.gb_Portrait1, 0, 0);
            this.tlp_Select.Dock = DockStyle.Fill;
            this.tlp_Select.Location = new Point(4, 4);
            this.tlp_Select.Name = StringDecryptor.DecryptString("", 62151);
            this.tlp_Select.RowCount = 4;
            this.tlp_Select.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Select.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Select.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Select.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Select.Size = new Size(144, 525);
            this.tlp_Select.TabIndex = 0;
            // 
            // gb_FullImage
            // 
            this.gb_FullImage.Controls.Add(this.lv_FullImage);
            this.gb_FullImage.Dock = DockStyle.Fill;
            this.gb_FullImage.Location = new Point(3, 183);
            this.gb_FullImage.Name = StringDecryptor.DecryptString("", 62073);
            this.gb_FullImage.Size = new Size(138, 339);
            this.gb_FullImage.TabIndex = 3;
            this.gb_FullImage.TabStop = false;
            this.gb_FullImage.Text = StringDecryptor.DecryptString("", 59306);
            // 
            // lv_FullImage
            // 
            this.lv_FullImage.Dock = DockStyle.Fill;
            this.lv_FullImage.HideSelection = false;
            this.lv_FullImage.Location = new Point(3, 21);
            this.lv_FullImage.Name = StringDecryptor.DecryptString("", 59240);
            this.lv_FullImage.Size = new Size(132, 315);
            this.lv_FullImage.TabIndex = 0;
            this.lv_FullImage.UseCompatibleStateImageBehavior = false;
            this.lv_FullImage.DoubleClick += new EventHandler(this.lv_FullImage_DoubleClick);
            this.lv_FullImage.MouseDown += new MouseEventHandler(this.lv_FullImage_MouseDown);
            // 
            // gb_Portrait3
            // 
            this.gb_Portrait3.Controls.Add(this.lb_IS_Portrait3);
            this.gb_Portrait3.Dock = DockStyle.Fill;
            this.gb_Portrait3.Location = new Point(3, 123);
            this.gb_Portrait3.Name = StringDecryptor.DecryptString("", 59913);
            this.gb_Portrait3.Size = new Size(138, 54);
            this.gb_Portrait3.TabIndex = 2;
            this.gb_Portrait3.TabStop = false;
            this.gb_Portrait3.Text = StringDecryptor.DecryptString("", 62819);
            // 
            // lb_IS_Portrait3
            // 
            this.lb_IS_Portrait3.Dock = DockStyle.Fill;
            this.lb_IS_Portrait3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lb_IS_Portrait3.FormattingEnabled = true;
            this.lb_IS_Portrait3.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 61837),
            StringDecryptor.DecryptString("", 62536),
            StringDecryptor.DecryptString("", 61928),
            StringDecryptor.DecryptString("", 63592)});
            this.lb_IS_Portrait3.Location = new Point(3, 21);
            this.lb_IS_Portrait3.Name = StringDecryptor.DecryptString("", 57495);
            this.lb_IS_Portrait3.Size = new Size(132, 23);
            this.lb_IS_Portrait3.TabIndex = 1;
            this.lb_IS_Portrait3.SelectedIndexChanged += new EventHandler(this.lb_IS_Portrait3_SelectedIndexChanged);
            // 
            // gb_Portrait2
            // 
            this.gb_Portrait2.Controls.Add(this.lb_IS_Portrait2);
            this.gb_Portrait2.Dock = DockStyle.Fill;
            this.gb_Portrait2.Location = new Point(3, 63);
            this.gb_Portrait2.Name = StringDecryptor.DecryptString("", 61840);
            this.gb_Portrait2.Size = new Size(138, 54);
            this.gb_Portrait2.TabIndex = 1;
            this.gb_Portrait2.TabStop = false;
            this.gb_Portrait2.Text = StringDecryptor.DecryptString("", 62658);
            // 
            // lb_IS_Portrait2
            // 
            this.lb_IS_Portrait2.Dock = DockStyle.Fill;
            this.lb_IS_Portrait2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lb_IS_Portrait2.FormattingEnabled = true;
            this.lb_IS_Portrait2.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 60613),
            StringDecryptor.DecryptString("", 57705)});
            this.lb_IS_Portrait2.Location = new Point(3, 21);
            this.lb_IS_Portrait2.Name = StringDecryptor.DecryptString("", 58853);
            this.lb_IS_Portrait2.Size = new Size(132, 23);
            this.lb_IS_Portrait2.TabIndex = 1;
            this.lb_IS_Portrait2.SelectedIndexChanged += new EventHandler(this.lb_IS_Portrait2_SelectedIndexChanged);
            // 
            // gb_Portrait1
            // 
            this.gb_Portrait1.Controls.Add(this.lb_IS_Portrait1);
            this.gb_Portrait1.Dock = DockStyle.Fill;
            this.gb_Portrait1.Location = new Point(3, 3);
            this.gb_Portrait1.Name = StringDecryptor.DecryptString("", 62570);
            this.gb_Portrait1.Size = new Size(138, 54);
            this.gb_Portrait1.TabIndex = 0;
            this.gb_Portrait1.TabStop = false;
            this.gb_Portrait1.Text = StringDecryptor.DecryptString("", 58117);
            // 
            // lb_IS_Portrait1
            // 
            this.lb_IS_Portrait1.Dock = DockStyle.Fill;
            this.lb_IS_Portrait1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lb_IS_Portrait1.FormattingEnabled = true;
            this.lb_IS_Portrait1.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 62176),
            StringDecryptor.DecryptString("", 60802)});
            this.lb_IS_Portrait1.Location = new Point(3, 21);
            this.lb_IS_Portrait1.Name = StringDecryptor.DecryptString("", 61063);
            this.lb_IS_Portrait1.Size = new Size(132, 23);
            this.lb_IS_Portrait1.TabIndex = 0;
            this.lb_IS_Portrait1.SelectedIndexChanged += new EventHandler(this.lb_IS_Portrait1_SelectedIndexChanged);
            // 
            // gb_Draw
            // 
            this.gb_Draw.Controls.Add(this.lv_Draw);
            this.gb_Draw.Dock = DockStyle.Fill;
            this.gb_Draw.Location = new Point(364, 4);
            this.gb_Draw.Name = StringDecryptor.DecryptString("", 58067);
            this.gb_Draw.Size = new Size(410, 525);
            this.gb_Draw.TabIndex = 3;
            this.gb_Draw.TabStop = false;
            this.gb_Draw.Text = StringDecryptor.DecryptString("", 63109);
            // 
            // lv_Draw
            // 
            this.lv_Draw.Dock = DockStyle.Fill;
            this.lv_Draw.HideSelection = false;
            this.lv_Draw.Location = new Point(3, 21);
            this.lv_Draw.Name = StringDecryptor.DecryptString("", 57517);
            this.lv_Draw.Size = new Size(404, 501);
            this.lv_Draw.TabIndex = 5;
            this.lv_Draw.UseCompatibleStateImageBehavior = false;
            this.lv_Draw.DoubleClick += new EventHandler(this.lv_Draw_DoubleClick);
            this.lv_Draw.MouseDown += new MouseEventHandler(this.lv_Draw_MouseDown);
            // 
            // gb_Parts
            // 
            this.gb_Parts.Controls.Add(this.lv_Parts);
            this.gb_Parts.Dock = DockStyle.Fill;
            this.gb_Parts.Location = new Point(155, 4);
            this.gb_Parts.Name = StringDecryptor.DecryptString("", 63581);
            this.gb_Parts.Size = new Size(202, 525);
            this.gb_Parts.TabIndex = 5;
            this.gb_Parts.TabStop = false;
            this.gb_Parts.Text = StringDecryptor.DecryptString("", 62636);
            // 
            // lv_Parts
            // 
            this.lv_Parts.Dock = DockStyle.Fill;
            this.lv_Parts.HideSelection = false;
            this.lv_Parts.Location = new Point(3, 21);
            this.lv_Parts.Name = StringDecryptor.DecryptString("", 63171);
            this.lv_Parts.Size = new Size(196, 501);
            this.lv_Parts.TabIndex = 6;
            this.lv_Parts.UseCompatibleStateImageBehavior = false;
            this.lv_Parts.DoubleClick += new EventHandler(this.lv_Parts_DoubleClick);
            this.lv_Parts.MouseClick += new MouseEventHandler(this.lv_Parts_MouseClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font(StringDecryptor.DecryptString("", 57591), 10F);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new Size(20, 20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsb_Replace,
            this.tsb_ReplaceAll,
            this.toolStripButton1});
            this.toolStrip1.Location = new Point(3, 3);
            this.toolStrip1.Name = StringDecryptor.DecryptString("", 57958);
            this.toolStrip1.Padding = new Padding(2);
            this.toolStrip1.Size = new Size(1197, 34);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = StringDecryptor.DecryptString("", 57958);
            // 
            // tsb_Replace
            // 
            this.tsb_Replace.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsb_Replace.Image = (Image)resources.GetObject(StringDecryptor.DecryptString("", 60115));
            this.tsb_Replace.ImageTransparentColor = Color.Magenta;
            this.tsb_Replace.Name = StringDecryptor.DecryptString("", 60865);
            this.tsb_Replace.Size = new Size(82, 27);
            this.tsb_Replace.Text = StringDecryptor.DecryptString("", 62691);
            this.tsb_Replace.Click += new EventHandler(this.替换此部件ToolStripMenuItem_Click);
            // 
            // tsb_ReplaceAll
            // 
            this.tsb_ReplaceAll.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsb_ReplaceAll.Image = (Image)resources.GetObject(StringDecryptor.DecryptString("", 59230));
            this.tsb_ReplaceAll.ImageTransparentColor = Color.Magenta;
            this.tsb_ReplaceAll.Name = StringDecryptor.DecryptString("", 61315);
            this.tsb_ReplaceAll.Size = new Size(82, 27);
            this.tsb_ReplaceAll.Text = StringDecryptor.DecryptString("", 57345);
            this.tsb_ReplaceAll.Click += new EventHandler(this.替换全部重做的部件ToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = (Image)resources.GetObject(StringDecryptor.DecryptString("", 63684));
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = StringDecryptor.DecryptString("", 62737);
            this.toolStripButton1.Size = new Size(82, 27);
            this.toolStripButton1.Text = StringDecryptor.DecryptString("", 58749);
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AccessibleName = StringDecryptor.DecryptString("", 60216);
            this.toolStrip2.AccessibleRole = AccessibleRole.ButtonDropDown;
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.CanOverflow = false;
            this.toolStrip2.Dock = DockStyle.None;
            this.toolStrip2.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new Size(20, 20);
            this.toolStrip2.Location = new Point(229, 1);
            this.toolStrip2.Name = StringDecryptor.DecryptString("", 61852);
            this.toolStrip2.Size = new Size(1390, 27);
            this.toolStrip2.TabIndex = 7;
            // 
            // tabPage_Config
            // 
            this.tabPage_Config.Controls.Add(this.tlp_Config);
            this.tabPage_Config.Location = new Point(4, 25);
            this.tabPage_Config.Name = StringDecryptor.DecryptString("", 59668);
            this.tabPage_Config.Padding = new Padding(3);
            this.tabPage_Config.Size = new Size(1203, 573);
            this.tabPage_Config.TabIndex = 1;
            this.tabPage_Config.Text = StringDecryptor.DecryptString("", 60072);
            this.tabPage_Config.UseVisualStyleBackColor = true;
            // 
            // tlp_Config
            // 
            this.tlp_Config.ColumnCount = 1;
            this.tlp_Config.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Config.Controls.Add(this.tlp_Root, 0, 0);
            this.tlp_Config.Controls.Add(this.tlp_Context, 0, 1);
            this.tlp_Config.Dock = DockStyle.Fill;
            this.tlp_Config.Location = new Point(3, 3);
            this.tlp_Config.Name = StringDecryptor.DecryptString("", 62080);
            this.tlp_Config.RowCount = 2;
            this.tlp_Config.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Config.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Config.Size = new Size(1197, 567);
            this.tlp_Config.TabIndex = 4;
            // 
            // tlp_Root
            // 
            this.tlp_Root.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tlp_Root.ColumnCount = 2;
            this.tlp_Root.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tlp_Root.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Root.Controls.Add(this.gb_AutoTranslateApi, 1, 0);
            this.tlp_Root.Controls.Add(this.gb_Root, 0, 0);
            this.tlp_Root.Dock = DockStyle.Fill;
            this.tlp_Root.Location = new Point(3, 3);
            this.tlp_Root.Name = StringDecryptor.DecryptString("", 61087);
            this.tlp_Root.RowCount = 1;
            this.tlp_Root.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Root.Size = new Size(1191, 54);
            this.tlp_Root.TabIndex = 7;
            // 
            // gb_AutoTranslateApi
            // 
            this.gb_AutoTranslateApi.Controls.Add(this.tbAutoTranslateApi);
            this.gb_AutoTranslateApi.Dock = DockStyle.Fill;
            this.gb_AutoTranslateApi.Location = new Point(155, 4);
            this.gb_AutoTranslateApi.Name = StringDecryptor.DecryptString("", 62140);
            this.gb_AutoTranslateApi.Size = new Size(1032, 46);
            this.gb_AutoTranslateApi.TabIndex = 4;
            this.gb_AutoTranslateApi.TabStop = false;
            this.gb_AutoTranslateApi.Text = StringDecryptor.DecryptString("", 58222);
            // 
            // tbAutoTranslateApi
            // 
            this.tbAutoTranslateApi.BorderStyle = BorderStyle.None;
            this.tbAutoTranslateApi.Dock = DockStyle.Fill;
            this.tbAutoTranslateApi.Location = new Point(3, 21);
            this.tbAutoTranslateApi.Multiline = true;
            this.tbAutoTranslateApi.Name = StringDecryptor.DecryptString("", 59338);
            this.tbAutoTranslateApi.Size = new Size(1026, 22);
            this.tbAutoTranslateApi.TabIndex = 3;
            this.tbAutoTranslateApi.Tag = StringDecryptor.DecryptString("", 59456);
            this.tbAutoTranslateApi.Leave += new EventHandler(this.tbAutoTranslateApi_Leave);
            // 
            // tlp_Context
            // 
            this.tlp_Context.ColumnCount = 3;
            this.tlp_Context.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Context.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlp_Context.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 151F));
            this.tlp_Context.Controls.Add(this.gb_ContextPositive, 0, 0);
            this.tlp_Context.Controls.Add(this.gb_ContextNegative, 1, 0);
            this.tlp_Context.Controls.Add(this.tlp_Params, 2, 0);
            this.tlp_Context.Dock = DockStyle.Fill;
            this.tlp_Context.Location = new Point(3, 63);
            this.tlp_Context.Name = StringDecryptor.DecryptString("", 58582);
            this.tlp_Context.RowCount = 1;
            this.tlp_Context.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Context.Size = new Size(1191, 501);
            this.tlp_Context.TabIndex = 8;
            // 
            // gb_ContextPositive
            // 
            this.gb_ContextPositive.Controls.Add(this.tbContextPositive);
            this.gb_ContextPositive.Dock = DockStyle.Fill;
            this.gb_ContextPositive.Location = new Point(3, 3);
            this.gb_ContextPositive.Name = StringDecryptor.DecryptString("", 60143);
            this.gb_ContextPositive.Size = new Size(514, 495);
            this.gb_ContextPositive.TabIndex = 2;
            this.gb_ContextPositive.TabStop = false;
            this.gb_ContextPositive.Text = StringDecryptor.DecryptString("", 59789);
            // 
            // tbContextPositive
            // 
            this.tbContextPositive.BorderStyle = BorderStyle.None;
            this.tbContextPositive.Dock = DockStyle.Fill;
            this.tbContextPositive.Font = new Font(StringDecryptor.DecryptString("", 60017), 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tbContextPositive.Location = new Point(3, 21);
            this.tbContextPositive.Multiline = true;
            this.tbContextPositive.Name = StringDecryptor.DecryptString("", 59112);
            this.tbContextPositive.Size = new Size(508, 471);
            this.tbContextPositive.TabIndex = 1;
            this.tbContextPositive.Tag = StringDecryptor.DecryptString("", 59415);
            this.tbContextPositive.Leave += new EventHandler(this.tbContextPositive_Leave);
            // 
            // gb_ContextNegative
            // 
            this.gb_ContextNegative.Controls.Add(this.tbContextNegative);
            this.gb_ContextNegative.Dock = DockStyle.Fill;
            this.gb_ContextNegative.Location = new Point(523, 3);
            this.gb_ContextNegative.Name = StringDecryptor.DecryptString("", 59736);
            this.gb_ContextNegative.Size = new Size(514, 495);
            this.gb_ContextNegative.TabIndex = 1;
            this.gb_ContextNegative.TabStop = false;
            this.gb_ContextNegative.Text = StringDecryptor.DecryptString("", 62582);
            // 
            // tbContextNegative
            // 
            this.tbContextNegative.BorderStyle = BorderStyle.None;
            this.tbContextNegative.Dock = DockStyle.Fill;
            this.tbContextNegative.Font = new Font(StringDecryptor.DecryptString("", 60017), 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tbContextNegative.Location = new Point(3, 21);
            this.tbContextNegative.Multiline = true;
            this.tbContextNegative.Name = StringDecryptor.DecryptString("", 59499);
            this.tbContextNegative.Size = new Size(508, 471);
            this.tbContextNegative.TabIndex = 1;
            this.tbContextNegative.Tag = StringDecryptor.DecryptString("", 58087);
            this.tbContextNegative.Leave += new EventHandler(this.tbContextNegative_Leave);
            // 
            // tlp_Params
            // 
            this.tlp_Params.ColumnCount = 1;
            this.tlp_Params.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlp_Params.Controls.Add(this.gb_AutoTranslateMethod, 0, 5);
            this.tlp_Params.Controls.Add(this.gb_ImageSeting, 0, 5);
            this.tlp_Params.Controls.Add(this.gb_AutoTranslateType, 0, 4);
            this.tlp_Params.Controls.Add(this.gb_CFG, 0, 3);
            this.tlp_Params.Controls.Add(this.gb_DenoisingStrength, 0, 2);
            this.tlp_Params.Controls.Add(this.gb_Steps, 0, 1);
            this.tlp_Params.Controls.Add(this.gb_Sampler, 0, 0);
            this.tlp_Params.Dock = DockStyle.Fill;
            this.tlp_Params.Location = new Point(1043, 3);
            this.tlp_Params.Name = StringDecryptor.DecryptString("", 58355);
            this.tlp_Params.RowCount = 6;
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlp_Params.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlp_Params.Size = new Size(145, 495);
            this.tlp_Params.TabIndex = 3;
            // 
            // gb_AutoTranslateMethod
            // 
            this.gb_AutoTranslateMethod.Controls.Add(this.comboBox_AutoTranslateMethod);
            this.gb_AutoTranslateMethod.Dock = DockStyle.Fill;
            this.gb_AutoTranslateMethod.Location = new Point(3, 303);
            this.gb_AutoTranslateMethod.Name = StringDecryptor.DecryptString("", 59019);
            this.gb_AutoTranslateMethod.Size = new Size(139, 54);
            this.gb_AutoTranslateMethod.TabIndex = 6;
            this.gb_AutoTranslateMethod.TabStop = false;
            this.gb_AutoTranslateMethod.Text = StringDecryptor.DecryptString("", 61078);
            // 
            // comboBox_AutoTranslateMethod
            // 
            this.comboBox_AutoTranslateMethod.Dock = DockStyle.Fill;
            this.comboBox_AutoTranslateMethod.Font = new Font(StringDecryptor.DecryptString("", 61385), 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.comboBox_AutoTranslateMethod.FormattingEnabled = true;
            this.comboBox_AutoTranslateMethod.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 59890),
            StringDecryptor.DecryptString("", 59600),
            StringDecryptor.DecryptString("", 60497),
            StringDecryptor.DecryptString("", 60715),
            StringDecryptor.DecryptString("", 62559),
            StringDecryptor.DecryptString("", 63467)});
            this.comboBox_AutoTranslateMethod.Location = new Point(3, 21);
            this.comboBox_AutoTranslateMethod.Margin = new Padding(0);
            this.comboBox_AutoTranslateMethod.Name = StringDecryptor.DecryptString("", 61933);
            this.comboBox_AutoTranslateMethod.Size = new Size(133, 32);
            this.comboBox_AutoTranslateMethod.TabIndex = 3;
            this.comboBox_AutoTranslateMethod.Tag = StringDecryptor.DecryptString("", 58663);
            this.comboBox_AutoTranslateMethod.Text = StringDecryptor.DecryptString("", 59890);
            this.comboBox_AutoTranslateMethod.Leave += new EventHandler(this.comboBox_AutoTranslateMethod_Leave);
            // 
            // gb_ImageSeting
            // 
            this.gb_ImageSeting.Controls.Add(this.tbImageSeting);
            this.gb_ImageSeting.Dock = DockStyle.Fill;
            this.gb_ImageSeting.Location = new Point(3, 363);
            this.gb_ImageSeting.Name = StringDecryptor.DecryptString("", 57778);
            this.gb_ImageSeting.Size = new Size(139, 129);
            this.gb_ImageSeting.TabIndex = 5;
            this.gb_ImageSeting.TabStop = false;
            this.gb_ImageSeting.Text = StringDecryptor.DecryptString("", 59910);
            // 
            // tbImageSeting
            // 
            this.tbImageSeting.BorderStyle = BorderStyle.None;
            this.tbImageSeting.Dock = DockStyle.Fill;
            this.tbImageSeting.Location = new Point(3, 21);
            this.tbImageSeting.Multiline = true;
            this.tbImageSeting.Name = StringDecryptor.DecryptString("", 58933);
            this.tbImageSeting.Size = new Size(133, 105);
            this.tbImageSeting.TabIndex = 7;
            this.tbImageSeting.Tag = StringDecryptor.DecryptString("", 59316);
            this.tbImageSeting.Leave += new EventHandler(this.tbImageSeting_Leave);
            // 
            // gb_AutoTranslateType
            // 
            this.gb_AutoTranslateType.Controls.Add(this.comboBox_AutoTranslateType);
            this.gb_AutoTranslateType.Dock = DockStyle.Fill;
            this.gb_AutoTranslateType.Location = new Point(3, 243);
            this.gb_AutoTranslateType.Name = StringDecryptor.DecryptString("", 57968);
            this.gb_AutoTranslateType.Size = new Size(139, 54);
            this.gb_AutoTranslateType.TabIndex = 4;
            this.gb_AutoTranslateType.TabStop = false;
            this.gb_AutoTranslateType.Text = StringDecryptor.DecryptString("", 58006);
            // 
            // comboBox_AutoTranslateType
            // 
            this.comboBox_AutoTranslateType.Dock = DockStyle.Fill;
            this.comboBox_AutoTranslateType.Font = new Font(StringDecryptor.DecryptString("", 61385), 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.comboBox_AutoTranslateType.FormattingEnabled = true;
            this.comboBox_AutoTranslateType.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 59890),
            StringDecryptor.DecryptString("", 58892),
            StringDecryptor.DecryptString("", 59506),
            StringDecryptor.DecryptString("", 58536)});
            this.comboBox_AutoTranslateType.Location = new Point(3, 21);
            this.comboBox_AutoTranslateType.Margin = new Padding(0);
            this.comboBox_AutoTranslateType.Name = StringDecryptor.DecryptString("", 61300);
            this.comboBox_AutoTranslateType.Size = new Size(133, 32);
            this.comboBox_AutoTranslateType.TabIndex = 3;
            this.comboBox_AutoTranslateType.Tag = StringDecryptor.DecryptString("", 59061);
            this.comboBox_AutoTranslateType.Text = StringDecryptor.DecryptString("", 59890);
            this.comboBox_AutoTranslateType.Leave += new EventHandler(this.comboBox_AutoTranslateType_Leave);
            // 
            // gb_CFG
            // 
            this.gb_CFG.Controls.Add(this.ll_CFG);
            this.gb_CFG.Dock = DockStyle.Fill;
            this.gb_CFG.Location = new Point(3, 183);
            this.gb_CFG.Name = StringDecryptor.DecryptString("", 60737);
            this.gb_CFG.Size = new Size(139, 54);
            this.gb_CFG.TabIndex = 3;
            this.gb_CFG.TabStop = false;
            this.gb_CFG.Text = StringDecryptor.DecryptString("", 60075);
            // 
            // ll_CFG
            // 
            this.ll_CFG.DecimalPlaces = 1;
            this.ll_CFG.Dock = DockStyle.Fill;
            this.ll_CFG.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.ll_CFG.Location = new Point(3, 21);
            this.ll_CFG.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.ll_CFG.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ll_CFG.Name = StringDecryptor.DecryptString("", 57722);
            this.ll_CFG.Size = new Size(133, 25);
            this.ll_CFG.TabIndex = 1;
            this.ll_CFG.Tag = StringDecryptor.DecryptString("", 62430);
            this.ll_CFG.TextAlign = HorizontalAlignment.Center;
            this.ll_CFG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ll_CFG.ValueChanged += new EventHandler(this.ll_CFG_ValueChanged);
            // 
            // gb_DenoisingStrength
            // 
            this.gb_DenoisingStrength.Controls.Add(this.nUD_DenoisingStrength);
            this.gb_DenoisingStrength.Dock = DockStyle.Fill;
            this.gb_DenoisingStrength.Location = new Point(3, 123);
            this.gb_DenoisingStrength.Name = StringDecryptor.DecryptString("", 57882);
            this.gb_DenoisingStrength.Size = new Size(139, 54);
            this.gb_DenoisingStrength.TabIndex = 2;
            this.gb_DenoisingStrength.TabStop = false;
            this.gb_DenoisingStrength.Text = StringDecryptor.DecryptString("", 62544);
            // 
            // nUD_DenoisingStrength
            // 
            this.nUD_DenoisingStrength.DecimalPlaces = 2;
            this.nUD_DenoisingStrength.Dock = DockStyle.Fill;
            this.nUD_DenoisingStrength.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nUD_DenoisingStrength.Location = new Point(3, 21);
            this.nUD_DenoisingStrength.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_DenoisingStrength.Name = StringDecryptor.DecryptString("", 60995);
            this.nUD_DenoisingStrength.Size = new Size(133, 25);
            this.nUD_DenoisingStrength.TabIndex = 1;
            this.nUD_DenoisingStrength.Tag = StringDecryptor.DecryptString("", 62826);
            this.nUD_DenoisingStrength.TextAlign = HorizontalAlignment.Center;
            this.nUD_DenoisingStrength.ValueChanged += new EventHandler(this.nUD_DenoisingStrength_ValueChanged);
            // 
            // gb_Steps
            // 
            this.gb_Steps.Controls.Add(this.nUD_Steps);
            this.gb_Steps.Dock = DockStyle.Fill;
            this.gb_Steps.Location = new Point(3, 63);
            this.gb_Steps.Name = StringDecryptor.DecryptString("", 63431);
            this.gb_Steps.Size = new Size(139, 54);
            this.gb_Steps.TabIndex = 1;
            this.gb_Steps.TabStop = false;
            this.gb_Steps.Text = StringDecryptor.DecryptString("", 62314);
            // 
            // nUD_Steps
            // 
            this.nUD_Steps.Dock = DockStyle.Fill;
            this.nUD_Steps.Location = new Point(3, 21);
            this.nUD_Steps.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.nUD_Steps.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_Steps.Name = StringDecryptor.DecryptString("", 59676);
            this.nUD_Steps.Size = new Size(133, 25);
            this.nUD_Steps.TabIndex = 0;
            this.nUD_Steps.Tag = StringDecryptor.DecryptString("", 61420);
            this.nUD_Steps.TextAlign = HorizontalAlignment.Center;
            this.nUD_Steps.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nUD_Steps.ValueChanged += new EventHandler(this.nUD_Steps_ValueChanged);
            // 
            // gb_Sampler
            // 
            this.gb_Sampler.Controls.Add(this.cmb_Sampler);
            this.gb_Sampler.Dock = DockStyle.Fill;
            this.gb_Sampler.Location = new Point(3, 3);
            this.gb_Sampler.Name = StringDecryptor.DecryptString("", 58072);
            this.gb_Sampler.Size = new Size(139, 54);
            this.gb_Sampler.TabIndex = 0;
            this.gb_Sampler.TabStop = false;
            this.gb_Sampler.Text = StringDecryptor.DecryptString("", 58123);
            // 
            // cmb_Sampler
            // 
            this.cmb_Sampler.Dock = DockStyle.Fill;
            this.cmb_Sampler.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmb_Sampler.Font = new Font(StringDecryptor.DecryptString("", 61385), 10.8F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cmb_Sampler.FormattingEnabled = true;
            this.cmb_Sampler.Items.AddRange(new object[] {
            StringDecryptor.DecryptString("", 61714),
            StringDecryptor.DecryptString("", 62503),
            StringDecryptor.DecryptString("", 63053),
            StringDecryptor.DecryptString("", 60524),
            StringDecryptor.DecryptString("", 60642),
            StringDecryptor.DecryptString("", 59060),
            StringDecryptor.DecryptString("", 62062),
            StringDecryptor.DecryptString("", 63023),
            StringDecryptor.DecryptString("", 62711),
            StringDecryptor.DecryptString("", 59546),
            StringDecryptor.DecryptString("", 57628),
            StringDecryptor.DecryptString("", 58458),
            StringDecryptor.DecryptString("", 61584),
            StringDecryptor.DecryptString("", 61646),
            StringDecryptor.DecryptString("", 62307),
            StringDecryptor.DecryptString("", 62769),
            StringDecryptor.DecryptString("", 62948),
            StringDecryptor.DecryptString("", 62695)});
            this.cmb_Sampler.Location = new Point(3, 21);
            this.cmb_Sampler.Margin = new Padding(0);
            this.cmb_Sampler.Name = StringDecryptor.DecryptString("", 63090);
            this.cmb_Sampler.Size = new Size(133, 32);
            this.cmb_Sampler.TabIndex = 2;
            this.cmb_Sampler.Tag = StringDecryptor.DecryptString("", 58465);
            this.cmb_Sampler.Leave += new EventHandler(this.comboBox_Sampler_Leave);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Config);
            this.tabControl1.Controls.Add(this.tabPage_ReDraw);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.ItemSize = new Size(100, 21);
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = StringDecryptor.DecryptString("", 58440);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1211, 602);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 3;
            // 
            // iL_FullImage
            // 
            this.iL_FullImage.ColorDepth = ColorDepth.Depth32Bit;
            this.iL_FullImage.ImageSize = new Size(16, 16);
            this.iL_FullImage.TransparentColor = Color.Transparent;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Dock = DockStyle.Bottom;
            this.toolStripProgressBar.Location = new Point(0, 602);
            this.toolStripProgressBar.Name = StringDecryptor.DecryptString("", 62185);
            this.toolStripProgressBar.Size = new Size(1211, 10);
            this.toolStripProgressBar.Style = ProgressBarStyle.Continuous;
            this.toolStripProgressBar.TabIndex = 4;
            // 
            // imgList_Parts
            // 
            this.imgList_Parts.ColorDepth = ColorDepth.Depth32Bit;
            this.imgList_Parts.ImageSize = new Size(16, 16);
            this.imgList_Parts.TransparentColor = Color.Transparent;
            // 
            // imgList_Draws
            // 
            this.imgList_Draws.ColorDepth = ColorDepth.Depth32Bit;
            this.imgList_Draws.ImageSize = new Size(16, 16);
            this.imgList_Draws.TransparentColor = Color.Transparent;
            // 
            // imgList_Saves
            // 
            this.imgList_Saves.ColorDepth = ColorDepth.Depth32Bit;
            this.imgList_Saves.ImageSize = new Size(16, 16);
            this.imgList_Saves.TransparentColor = Color.Transparent;
            // 
            // gb_Root
            // 
            this.gb_Root.Controls.Add(this.toolStripComboBox1);
            this.gb_Root.Location = new Point(4, 4);
            this.gb_Root.Name = StringDecryptor.DecryptString("", 57618);
            this.gb_Root.Size = new Size(144, 46);
            this.gb_Root.TabIndex = 5;
            this.gb_Root.TabStop = false;
            this.gb_Root.Text = StringDecryptor.DecryptString("", 58958);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Dock = DockStyle.Fill;
            this.toolStripComboBox1.FormattingEnabled = true;
            this.toolStripComboBox1.Location = new Point(3, 21);
            this.toolStripComboBox1.Name = StringDecryptor.DecryptString("", 57426);
            this.toolStripComboBox1.Size = new Size(138, 23);
            this.toolStripComboBox1.TabIndex = 0;
            this.toolStripComboBox1.Leave += new EventHandler(this.toolStripComboBox1_Leave);
            // 
            // ReDraw
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1211, 612);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripProgressBar);
            this.Icon = (Icon)resources.GetObject(StringDecryptor.DecryptString("", 63714));
            this.Name = StringDecryptor.DecryptString("", 60363);
            this.Opacity = 0.9D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringDecryptor.DecryptString("", 61575);
            this.FormClosed += new FormClosedEventHandler(this.ReDraw_FormClosed);
            this.Load += new EventHandler(this.ReDraw_Load);
            this.tabPage_ReDraw.ResumeLayout(false);
            this.tabPage_ReDraw.PerformLayout();
            this.tlp_ReDraw.ResumeLayout(false);
            this.gb_Save.ResumeLayout(false);
            this.tlp_Select.ResumeLayout(false);
            this.gb_FullImage.ResumeLayout(false);
            this.gb_Portrait3.ResumeLayout(false);
            this.gb_Portrait2.ResumeLayout(false);
            this.gb_Portrait1.ResumeLayout(false);
            this.gb_Draw.ResumeLayout(false);
            this.gb_Parts.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabPage_Config.ResumeLayout(false);
            this.tlp_Config.ResumeLayout(false);
            this.tlp_Root.ResumeLayout(false);
            this.gb_AutoTranslateApi.ResumeLayout(false);
            this.gb_AutoTranslateApi.PerformLayout();
            this.tlp_Context.ResumeLayout(false);
            this.gb_ContextPositive.ResumeLayout(false);
            this.gb_ContextPositive.PerformLayout();
            this.gb_ContextNegative.ResumeLayout(false);
            this.gb_ContextNegative.PerformLayout();
            this.tlp_Params.ResumeLayout(false);
            this.gb_AutoTranslateMethod.ResumeLayout(false);
            this.gb_ImageSeting.ResumeLayout(false);
            this.gb_ImageSeting.PerformLayout();
            this.gb_AutoTranslateType.ResumeLayout(false);
            this.gb_CFG.ResumeLayout(false);
            ((ISupportInitialize)this.ll_CFG).EndInit();
            this.gb_DenoisingStrength.ResumeLayout(false);
            ((ISupportInitialize)this.nUD_DenoisingStrength).EndInit();
            this.gb_Steps.ResumeLayout(false);
            ((ISupportInitialize)this.nUD_Steps).EndInit();
            this.gb_Sampler.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gb_Root.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Tests of browsing, replacing and exporting portrait textures over the assets World generates,
 * where each sex's Portrait folder holds p1 and p2, each with a head.png and a PNG of its own
 * name. World.Choose fills lv_FullImage with texture names. A right click on one lists the sprites
 * of that prefab in lv_Parts.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mod_ReDrawByAI;
using Xunit;

public class PortraitTests
{
    [Fact]
    public void ChoosingTheKindListsItsTexturesAndARightClickThePartsOfOne()
    {
        ReDraw window = World.Window();

        World.Choose(window, 0);
        // Index 0 picks Male; head appears once although both p1 and p2 hold a head.png.
        Assert.Equal(new[] { "head", "p1", "p2" }, World.Items(window, "lv_FullImage"));

        World.Click(World.Find<ListView>(window, "lv_FullImage"), "p2", MouseButtons.Right);
        Assert.Equal(new[] { "head", "p2" }, World.Items(window, "lv_Parts"));

        World.Click(World.Find<ListView>(window, "lv_Parts"), "head", MouseButtons.Left, "MouseClick");
        World.Raise(World.Find<ListView>(window, "lv_Parts"), "DoubleClick", System.EventArgs.Empty);
        Tool tool = Application.OpenForms.OfType<Tool>().Single();
        // Blue at (1,1) shows the picture comes from p2's all-blue head, not from p1's red one.
        Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)World.Find<PictureBox>(tool, "pb_Image").Image).GetPixel(1, 1).ToArgb());
        // Closing it keeps OpenForms.Single from meeting a leftover Tool in a later test.
        tool.Close();

        World.Find<ComboBox>(window, "lb_IS_Portrait3").SelectedIndex = 1;
        // World creates no assets for the second choice of the third box, so the list empties.
        Assert.Empty(World.Items(window, "lv_FullImage"));
    }

    [Fact]
    public void ReplaceWritesThePickedImageIntoTheGameTexture()
    {
        ReDraw window = World.Window();
        World.Find<ToolStrip>(window, "toolStrip1").Items["tsb_Replace"].PerformClick();
        World.Choose(window, 1);
        World.Click(World.Find<ListView>(window, "lv_FullImage"), "head", MouseButtons.Left);
        // Replace is clicked with nothing chosen, and again with a full image picked but no parts
        // listed; neither may throw before the real replace below.
        World.Find<ToolStrip>(window, "toolStrip1").Items["tsb_Replace"].PerformClick();
        World.Click(World.Find<ListView>(window, "lv_FullImage"), "p2", MouseButtons.Right);
        World.Click(World.Find<ListView>(window, "lv_FullImage"), "head", MouseButtons.Left);

        string message = World.MessageBoxOf(() => World.Find<ToolStrip>(window, "toolStrip1").Items["tsb_Replace"].PerformClick());

        Assert.Equal("真的诺！", message);
        UnityEngine.Texture2D head = UnityEngine.Resources.Load<UnityEngine.GameObject>("Assets/CheckBox/Prefab/Body/Female/Portrait/p2")
            .GetComponentsInChildren<UnityEngine.SpriteRenderer>().Single(r => r.name == "head").sprite.texture;
        using var replaced = new Bitmap(new MemoryStream(UnityEngine.ImageConversion.EncodeToPNG(head)));
        // White over red is the pattern of p1/head.png, so the picked head has replaced the
        // all-blue head sprite of Female's p2 in the loaded texture.
        Assert.Equal(Color.White.ToArgb(), replaced.GetPixel(0, 0).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), replaced.GetPixel(1, 1).ToArgb());

        using var zoomed = new Bitmap(new MemoryStream(ImageHelper.ImageToBytes(ImageHelper.ZoomImage(replaced))));
        // A round trip through ZoomImage and ImageToBytes must keep the red at (1,1).
        Assert.Equal(Color.Red.ToArgb(), zoomed.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void ExportWritesEveryPartOfTheListedImagesAndNothingWithoutAChoice()
    {
        ReDraw window = World.Window();
        World.Choose(window, 0);
        ToolStripItem export = World.Find<ToolStrip>(window, "toolStrip1").Items["toolStripButton1"];

        // No right click comes first, yet the parts of every listed image are written.
        Assert.Equal("导出成功", World.MessageBoxOf(export.PerformClick));

        // Files land in Export/Body/<sex>/Portrait/<prefab>/<part>.png under the mod root; p2.png
        // is 6 by 4 and all yellow, so (5,3) is its last pixel.
        string folder = Path.Combine(World.Root, "Export", "Body", "Male", "Portrait");
        Assert.Equal(Color.Red.ToArgb(), World.Pixel(Path.Combine(folder, "p1", "head.png"), 1, 1).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), World.Pixel(Path.Combine(folder, "p2", "head.png"), 1, 1).ToArgb());
        Assert.Equal(Color.Yellow.ToArgb(), World.Pixel(Path.Combine(folder, "p2", "p2.png"), 5, 3).ToArgb());
        int exported = Directory.GetFiles(Path.Combine(World.Root, "Export"), "*", SearchOption.AllDirectories).Length;

        // A fresh window with nothing chosen only shows this message, and the file count stays the
        // same.
        Assert.Equal("请选择一张图片", World.MessageBoxOf(World.Find<ToolStrip>(World.Window(), "toolStrip1").Items["toolStripButton1"].PerformClick));
        Assert.Equal(exported, Directory.GetFiles(Path.Combine(World.Root, "Export"), "*", SearchOption.AllDirectories).Length);
    }
}

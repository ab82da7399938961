/*
 * Tests of the redraw against WebUI.Program, a local server started once on a free port by Port's
 * static initializer. Window writes a config that points every API address at a port, loads it,
 * chooses Male and lists p1's parts. Pick left-clicks head, which picks it, then right-clicks it
 * to send it off. Results go to lv_Draw and dicDraw as "head - <seed>", and a right click keeps
 * one in lv_Save and dicSave.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Mod_ReDrawByAI;
using Xunit;

public class RedrawTests
{
    private static readonly int Port = StartWebUI();

    private static int FreePort()
    {
        // Port 0 lets the system choose an unused port; the port is read and the listener stopped
        // so the caller can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static int StartWebUI()
    {
        int port = FreePort();
        WebUI.Program.Start(port);
        return port;
    }

    /// <summary>The window with the config in use and the parts of p1 listed.</summary>
    private static ReDraw Window(string config, int port, string seeds, string extras)
    {
        string address = "http://127.0.0.1:" + port + "/";
        // Gen_Seed takes a comma list, one result per seed, and the extras value switches GFPGAN
        // and background removal together.
        File.WriteAllLines(Path.Combine(World.Config, config + ".ini"), new[]
        {
            "sdwebui=" + address, "GFPGAN_API=" + address + "sdapi/v1/", "DownSample_API=" + address + "sdapi/v1/",
            "Gen_Seed=" + seeds, "EnableExtras_GFPGAN=" + extras, "EnableExtras_RemoveBg=" + extras,
            "GFPGAN_Name=Lanczos", "Alpha_API=u2net", "Sampler=Euler a", "Steps=20", "cfg_scale=7", "denoising_strength=0.75",
            "Prompt=a", "NegativePrompt=b",
        });
        ReDraw window = World.Window();
        World.UseConfig(window, config);
        World.Choose(window, 0);
        World.Click(World.Find<ListView>(window, "lv_FullImage"), "p1", MouseButtons.Right);
        return window;
    }

    /// <summary>A right click on the part: the redraw; returns the message it shows.</summary>
    private static string Redraw(ReDraw window) =>
        World.MessageBoxOf(() => World.Click(World.Find<ListView>(window, "lv_Parts"), "head", MouseButtons.Right, "MouseClick"));

    private static string Pick(ReDraw window)
    {
        // World.Click selects only the item with that text, so head is the sole selection when the
        // right click follows.
        World.Click(World.Find<ListView>(window, "lv_Parts"), "head", MouseButtons.Left, "MouseClick");
        return Redraw(window);
    }

    private static Dictionary<string, Image> Draws(ReDraw window) => World.Field<Dictionary<string, Image>>(window, "dicDraw");

    [Fact]
    public void TwoSeedsGiveTwoResultsOfThePartsSize()
    {
        ReDraw window = Window("TwoSeeds", Port, "1,2", "False");

        // Null means no message box showed, as on success.
        Assert.Null(Pick(window));

        Assert.Equal(new[] { "head - 1", "head - 2" }, World.Items(window, "lv_Draw"));
        Bitmap first = (Bitmap)Draws(window)["head - 1"], second = (Bitmap)Draws(window)["head - 2"];
        // Both results are scaled to the 4 by 4 of p1's head, and they differ from each other and
        // from the head's red.
        Assert.Equal(new Size(4, 4), first.Size);
        Assert.Equal(new Size(4, 4), second.Size);
        Assert.NotEqual(first.GetPixel(1, 1), second.GetPixel(1, 1));
        Assert.NotEqual(Color.Red.ToArgb(), first.GetPixel(1, 1).ToArgb());
    }

    [Fact]
    public void WithBothExtrasTheResultHasTransparentPixels()
    {
        ReDraw window = Window("Extras", Port, "-1", "True");

        Assert.Null(Pick(window));

        Bitmap result = (Bitmap)Draws(window).Values.Single();
        Assert.Equal(new Size(4, 4), result.Size);
        // With both extras on, the corner comes back transparent and the inside opaque.
        Assert.Equal(0, result.GetPixel(0, 0).A);
        Assert.Equal(255, result.GetPixel(1, 1).A);
    }

    [Fact]
    public void AKeptResultReplacesTheEarlierOneIsSavedByReplaceAllAndCanBeTakenOut()
    {
        ReDraw window = Window("Keep", Port, "1,2", "False");
        Pick(window);
        ListView draws = World.Find<ListView>(window, "lv_Draw");

        World.Click(draws, "head - 1", MouseButtons.Right);
        World.Click(draws, "head - 2", MouseButtons.Right);
        Assert.Equal(new[] { "head" }, World.Items(window, "lv_Save"));
        // Keeping head - 2 after head - 1 leaves one entry, keyed by the part without the seed,
        // that holds the very image of the second.
        Assert.Same(Draws(window)["head - 2"], World.Field<Dictionary<string, Image>>(window, "dicSave")["head"]);

        Assert.Equal("真的诺！", World.MessageBoxOf(World.Find<ToolStrip>(window, "toolStrip1").Items["tsb_ReplaceAll"].PerformClick));
        string saved = Path.Combine(World.Root, "Save", "Body", "Male", "Portrait", "p1", "head.png");
        // ReplaceAll writes the kept image to Save/Body/Male/Portrait/p1/head.png under the mod
        // root.
        Assert.Equal(((Bitmap)Draws(window)["head - 2"]).GetPixel(1, 1), World.Pixel(saved, 1, 1));

        World.Click(World.Find<ListView>(window, "lv_Save"), "head", MouseButtons.Right);
        Assert.Empty(World.Items(window, "lv_Save"));
    }

    [Fact]
    public void ListsWhoseImagesWereDroppedAreEmptied()
    {
        ReDraw window = Window("Dropped", Port, "1", "False");
        Pick(window);
        World.Click(World.Find<ListView>(window, "lv_Draw"), "head - 1", MouseButtons.Right);

        // No item has empty text, so this click deselects every item before the right click.
        World.Click(World.Find<ListView>(window, "lv_Parts"), "", MouseButtons.Right, "MouseClick");
        Assert.Empty(World.Items(window, "lv_Draw"));

        World.Click(World.Find<ListView>(window, "lv_FullImage"), "", MouseButtons.Right);
        // A right click on lv_FullImage with nothing selected empties both the parts list and the
        // kept list.
        Assert.Empty(World.Items(window, "lv_Parts"));
        Assert.Empty(World.Items(window, "lv_Save"));
    }

    [Fact]
    public void WithoutAPickedPartOrAServerItSaysSoAndListsNothing()
    {
        // Nothing listens on a fresh free port, so no server answers.
        ReDraw window = Window("Offline", FreePort(), "1", "False");
        // Selecting an item is not a pick: without the left click, the right click asks for a
        // part.
        World.Find<ListView>(window, "lv_Parts").Items[0].Selected = true;

        Assert.Equal("请选择要处理的图片", Redraw(window));

        // With a pick but no server, the message shown carries the text of a null-reference error,
        // and nothing is listed.
        Assert.Contains("Object reference", Pick(window));
        Assert.Empty(World.Items(window, "lv_Draw"));
    }
}

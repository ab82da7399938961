/*
 * Tests of ModMain's load and unload and of how the ReDraw window is built, both reached through
 * reflection on private members. Init's frame runs from GameContext.timer.Update after ↓ is
 * pressed, and Destroy must stop it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HarmonyLib;
using Mod_ReDrawByAI;
using Xunit;

public class ModTests
{
    [Fact]
    public void InitRegistersTheFrameWhoseExpiryCheckThrowsAndDestroyStopsIt()
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // MelonLogger.Msg writes to Console here, so the load message is captured; the finally
        // restores the console even if Init throws.
        Console.SetOut(output);
        var mod = new ModMain();
        try
        {
            mod.Init();
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Equal("ReDrawByAI 已加载，按 ↓ 打开重绘窗口", output.ToString().Trim());
        Harmony harmony = (Harmony)typeof(ModMain).GetField("_Harmony", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Equal("Mod_ReDrawByAI", harmony.Id);

        UnityEngine.Input.Press(UnityEngine.KeyCode.DownArrow);
        // The frame throws before any window opens, so reDraw stays null.
        Assert.Throws<DivideByZeroException>(() => GameContext.timer.Update());
        Assert.Null(ModMain.reDraw);

        mod.Destroy();
        // This Update no longer throws, which shows that Destroy took the frame off the timer.
        GameContext.timer.Update();
    }

    [Fact]
    public void TheWindowIsBuiltFromItsTextsAndResources()
    {
        ReDraw window = World.Window();

        var controls = typeof(ReDraw).GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .Where(f => typeof(Control).IsAssignableFrom(f.FieldType)).ToDictionary(f => f.Name, f => (Control)f.GetValue(window));
        // World.Find looks controls up by Name, so each field's control must carry its field name.
        Assert.All(controls, c => Assert.Equal(c.Key, c.Value.Name));
        // The string Tags match the keys of the .ini files; the case-insensitive order puts
        // cfg_scale before Steps, which an ordinal sort would reverse because 'S' sorts before
        // 'c'.
        Assert.Equal(new[] { "Alpha_API", "cfg_scale", "denoising_strength", "Gen_Seed", "GFPGAN_Name", "NegativePrompt", "Prompt", "Sampler", "sdwebui", "Steps" },
            controls.Values.Select(c => c.Tag).OfType<string>().OrderBy(t => t, System.StringComparer.OrdinalIgnoreCase));
        Assert.Equal("AI 重绘", window.Text);
        Assert.Equal(16, window.Icon.Width);
        Assert.Equal(new object[] { "Euler a", "Euler", "LMS" }, World.Find<ComboBox>(window, "cmb_Sampler").Items.Cast<object>().Take(3));
        ToolStripItem[] buttons = World.Find<ToolStrip>(window, "toolStrip1").Items.Cast<ToolStripItem>().ToArray();
        Assert.Equal(new[] { "tsb_Replace", "tsb_ReplaceAll", "toolStripButton1" }, buttons.Select(i => i.Name));
        Assert.Equal(new[] { "替换此部件", "替换全部重做的部件", "导出" }, buttons.Select(i => i.Text));
        Assert.All(buttons, i => Assert.NotNull(i.Image));
    }
}

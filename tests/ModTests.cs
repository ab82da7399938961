using System;
using System.IO;
using System.Linq;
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
        Harmony harmony = (Harmony)typeof(ModMain).GetField("_Harmony", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        Assert.Equal("Mod_ReDrawByAI", harmony.Id);

        UnityEngine.Input.Press(UnityEngine.KeyCode.DownArrow);
        Assert.Throws<DivideByZeroException>(() => GameContext.timer.Update());
        Assert.Null(ModMain.reDraw);

        mod.Destroy();
        GameContext.timer.Update();
    }

    [Fact]
    public void TheWindowIsBuiltFromItsTextsAndResources()
    {
        ReDraw window = World.Window();

        Assert.Equal("AI 重绘", window.Text);
        Assert.Equal(16, window.Icon.Width);
        Assert.Equal("Prompt", World.Find<TextBox>(window, "tbContextPositive").Tag);
        Assert.Equal("Steps", World.Find<NumericUpDown>(window, "nUD_Steps").Tag);
        Assert.Equal("sdwebui", World.Find<TextBox>(window, "tbAutoTranslateApi").Tag);
        Assert.Equal(new object[] { "Euler a", "Euler", "LMS" }, World.Find<ComboBox>(window, "cmb_Sampler").Items.Cast<object>().Take(3));
        ToolStrip toolStrip = World.Find<ToolStrip>(window, "toolStrip1");
        Assert.Equal(new[] { "替换此部件", "替换全部重做的部件", "导出" }, toolStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
        Assert.All(toolStrip.Items.Cast<ToolStripItem>(), i => Assert.NotNull(i.Image));
    }
}

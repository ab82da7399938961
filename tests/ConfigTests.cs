/*
 * Tests of the config handling on the 设置 tab. World.UseConfig types a name into toolStripComboBox1
 * and leaves it. For an existing .ini in World.Config that loads the file into the controls, and
 * for a new name it writes the file from them. Leaving a control afterwards writes values back.
 * All tests share World's one temporary root, copied from mod/, so each uses its own file name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mod_ReDrawByAI;
using Xunit;

public class ConfigTests
{
    [Fact]
    public void LeavingTheNameFillsTheControlsFromTheConfig()
    {
        ReDraw window = World.Window();

        World.UseConfig(window, "Default");

        // The expected values are those of Default.ini in the copied mod/ folder.
        Assert.Equal("masterpiece, best quality, portrait", World.Find<TextBox>(window, "tbContextPositive").Text);
        Assert.Equal("lowres, bad anatomy, blurry", World.Find<TextBox>(window, "tbContextNegative").Text);
        Assert.Equal(20, World.Find<NumericUpDown>(window, "nUD_Steps").Value);
        Assert.Equal("Euler a", World.Find<ComboBox>(window, "cmb_Sampler").Text);
        Assert.Equal("-1", World.Find<TextBox>(window, "tbImageSeting").Text);
        Assert.Equal("http://127.0.0.1:7860/", World.Find<TextBox>(window, "tbAutoTranslateApi").Text);
        Assert.Contains("Default", World.Find<ComboBox>(window, "toolStripComboBox1").Items.Cast<string>());
    }

    [Fact]
    public void ANewNameCreatesItsFileFromTheControls()
    {
        ReDraw window = World.Window();
        World.Find<TextBox>(window, "tbContextPositive").Text = "a cat";

        World.UseConfig(window, "Created");

        string[] lines = File.ReadAllLines(Path.Combine(World.Config, "Created.ini"));
        Assert.Contains("Prompt=a cat", lines);
        // Steps=1 is what nUD_Steps holds in a new window, since the test sets only the prompt.
        Assert.Contains("Steps=1", lines);
        Assert.Contains("Alpha_API=None", lines);
    }

    [Fact]
    public void ChangedValuesAreSavedUnderTheirKeys()
    {
        File.WriteAllText(Path.Combine(World.Config, "Changed.ini"), "Steps=20\nPrompt=old\n");
        ReDraw window = World.Window();
        World.Find<NumericUpDown>(window, "nUD_Steps").Value = 30;
        World.Leave(World.Find<TextBox>(window, "tbContextPositive"));
        World.UseConfig(window, "Changed");
        // The 20 loaded from the file wins over the 30 typed before any config was in use.
        Assert.Equal(20, World.Find<NumericUpDown>(window, "nUD_Steps").Value);

        World.Find<NumericUpDown>(window, "nUD_Steps").Value = 35;
        TextBox prompt = World.Find<TextBox>(window, "tbContextPositive");
        prompt.Text = "new";
        // Only the prompt box is left, yet the Steps value is saved too, so one Leave writes more
        // than the control it leaves.
        World.Leave(prompt);

        string[] lines = File.ReadAllLines(Path.Combine(World.Config, "Changed.ini"));
        Assert.Contains("Steps=35", lines);
        Assert.Contains("Prompt=new", lines);
    }

    [Fact]
    public void INIDeleteRemovesTheNamedFile()
    {
        string file = Path.Combine(World.Config, "Deleted.ini");
        File.WriteAllText(file, "[a]\nb=c\n");

        // The name is taken relative to the config folder, not as a full path, and a file with a
        // section header is deleted all the same.
        INIHelper.INIDelete("Deleted.ini");

        Assert.False(File.Exists(file));
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mod_ReDrawByAI;

/// <summary>The game's side for the tests: a mod root holding a copy of mod/, and the game's assets as PNG files.</summary>
internal static class World
{
    /// <summary>
    /// A new folder per test run keeps config files and exports from leaking between runs.
    /// </summary>
    public static readonly string Root = Path.Combine(Path.GetTempPath(), "redraw-" + Guid.NewGuid().ToString("N"));

    public static readonly string Config = Path.Combine(Root, "Usings", "InfSelector", "Config");

    static World()
    {
        // This assumes the test output folder sits four levels below the folder holding mod/.
        string mod = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../mod"));
        foreach (string file in Directory.GetFiles(mod, "*", SearchOption.AllDirectories))
        {
            // The substring keeps the leading separator, so Root plus it is a full path.
            string copy = Root + file.Substring(mod.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(copy));
            File.Copy(file, copy);
        }
        // ConfigHelper reads the root once, in a static initializer, so it must be set before
        // ConfigHelper is first used.
        GameContext.mod.root = Root;
        UnityEngine.Resources.root = Path.Combine(Root, "Game");
        // Both sexes get the same images. p1's head (white top, red rest) and p2's head (all blue)
        // differ so tests can tell which one they read.
        foreach (string sex in new[] { "Male", "Female" })
        {
            string kind = Path.Combine(UnityEngine.Resources.root, "Assets/CheckBox/Prefab/Body", sex, "Portrait");
            Png(Path.Combine(kind, "p1", "p1.png"), 6, 4, Color.Green, Color.Green);
            Png(Path.Combine(kind, "p1", "head.png"), 4, 4, Color.White, Color.Red);
            Png(Path.Combine(kind, "p2", "p2.png"), 6, 4, Color.Yellow, Color.Yellow);
            Png(Path.Combine(kind, "p2", "head.png"), 4, 4, Color.Blue, Color.Blue);
        }
    }

    /// <summary>An image whose top row is one colour and the rest another.</summary>
    private static void Png(string path, int width, int height, Color top, Color rest)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using var bmp = new Bitmap(width, height);
        for (int x = 0; x < width; x++)
            for (int y = 0; y < height; y++)
                bmp.SetPixel(x, y, y == 0 ? top : rest);
        bmp.Save(path);
    }

    /// <summary>The window as ModMain opens it, its lists' handles made so that they report their selection.</summary>
    public static ReDraw Window()
    {
        var window = new ReDraw();
        foreach (ListView list in new[] { "lv_FullImage", "lv_Parts", "lv_Draw", "lv_Save" }.Select(n => Find<ListView>(window, n)))
        {
            _ = list.Handle;
        }
        return window;
    }

    /// <summary>
    /// Searches nested controls too. A missing name throws, since [0] is taken from an empty array.
    /// </summary>
    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

    public static string[] Items(Control window, string list) =>
        Find<ListView>(window, list).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

    /// <summary>
    /// Only fields declared on the runtime type itself are found, not private fields of base
    /// classes.
    /// </summary>
    public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>Raises a control's own event, as Windows Forms does.</summary>
    public static void Raise(Control control, string name, EventArgs e) =>
        typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

    public static void Leave(Control control) => Raise(control, "Leave", EventArgs.Empty);

    /// <summary>Selects the item and clicks it with the button, through the event that the list handles.</summary>
    public static void Click(ListView list, string item, MouseButtons button, string name = "MouseDown")
    {
        foreach (ListViewItem i in list.Items)
        {
            // Every item is set, so only the named one stays selected, and "" leaves none
            // selected.
            i.Selected = i.Text == item;
        }
        Raise(list, name, new MouseEventArgs(button, 1, 0, 0, 0));
    }

    /// <summary>Runs the action and closes the message box that it shows; returns its text, or null when none showed.</summary>
    public static string MessageBoxOf(Action action)
    {
        string text = null;
        // A Windows Forms timer ticks through the message loop that a modal message box runs, so
        // the tick can find and close the box while action is still blocked in it.
        var timer = new Timer { Interval = 10 };
        timer.Tick += (s, e) =>
        {
            // The box is found by type name and its text read from a private field.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
            if (box == null) return;
            timer.Stop();
            text = Field<string>(box, "msgbox_text");
            box.Close();
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // The timer is disposed even if action throws. When no box showed, text stays null.
            timer.Dispose();
        }
        return text;
    }

    /// <summary>Chooses 人体 / the sex / 人体立绘, as the user does.</summary>
    public static void Choose(ReDraw window, int sex)
    {
        Find<ComboBox>(window, "lb_IS_Portrait1").SelectedIndex = 0;
        Find<ComboBox>(window, "lb_IS_Portrait2").SelectedIndex = sex;
        // Index 0 of the first and third boxes leads to Body/<sex>/Portrait, where the static
        // constructor put the images.
        Find<ComboBox>(window, "lb_IS_Portrait3").SelectedIndex = 0;
    }

    /// <summary>Types the config name into the 设置 tab and leaves the box.</summary>
    public static void UseConfig(ReDraw window, string name)
    {
        ComboBox box = Find<ComboBox>(window, "toolStripComboBox1");
        box.Text = name;
        // Leaving the box is what loads the config, or creates it when the name is new.
        Leave(box);
    }

    public static Color Pixel(string png, int x, int y)
    {
        using var bmp = new Bitmap(png);
        return bmp.GetPixel(x, y);
    }
}

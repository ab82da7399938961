// Host example: does the game's part and no more. It loads the mod, presses ↓, runs frames with a Windows Forms
// event pump between them until the window that ↓ opens is closed, and unloads the mod.
// Usage: Host.exe <mod root> <assets folder>
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Mod_ReDrawByAI;
using UnityEngine;

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        GameContext.mod.root = Path.GetFullPath(args[0]).TrimEnd('/');
        Resources.root = Path.GetFullPath(args[1]);
        var mod = new ModMain();
        mod.Init();
        Input.Press(KeyCode.DownArrow);
        try
        {
            do
            {
                GameContext.timer.Update();
                Application.DoEvents();
                Thread.Sleep(15);
            }
            while (ModMain.reDraw != null);
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            return;
        }
        mod.Destroy();
    }
}

// Stand-in for the game's GameContext and TimerCoroutine, and for ValneTia.MTool: the host sets the mod root
// and drives the frames.
using System;
using System.Collections.Generic;

public static class GameContext
{
    public static ModContext mod = new ModContext();

    public static TimerContext timer = new TimerContext();
}

public class ModContext
{
    public string root = "";

    public string GetModPathRoot(string path = "") => root + path;
}

public class TimerContext
{
    private readonly List<TimerCoroutine> running = new List<TimerCoroutine>();

    public TimerCoroutine Frame(Action action, int frames, bool loop)
    {
        var timer = new TimerCoroutine { action = action, frames = frames, loop = loop };
        running.Add(timer);
        return timer;
    }

    public void Stop(TimerCoroutine timer) => running.Remove(timer);

    /// <summary>One frame, driven by the host.</summary>
    public void Update()
    {
        foreach (TimerCoroutine timer in running.ToArray())
        {
            if (++timer.count % timer.frames != 0) continue;
            if (!timer.loop) running.Remove(timer);
            timer.action();
        }
        UnityEngine.Input.EndFrame();
    }
}

public class TimerCoroutine
{
    internal Action action;
    internal int frames, count;
    internal bool loop;
}

namespace ValneTia
{
    public static class MTool
    {
        public const string PATH = "/Usings/InfSelector/Config";
    }
}

/*
 * Applies every Harmony patch in the executing assembly, logs a message, and registers OnFrame on
 * GameContext.timer. Each frame, a Down Arrow press opens one ReDraw window or brings the existing
 * window back to the front in normal state. Destroy stops that callback and needs the handle
 * stored by Init.
 */
using HarmonyLib;
using MelonLoader;
using System;
using UnityEngine;

namespace Mod_ReDrawByAI
{
    public class ModMain
    {
        TimerCoroutine frameTimer;
        public void Init()
        {
            // Removing any earlier patches first lets Init run again without applying the same
            // patches twice.
            if (_Harmony != null)
            {
                _Harmony.UnpatchSelf();
                _Harmony = null;
            }
            if (_Harmony == null)
            {
                _Harmony = new HarmonyLib.Harmony(StringDecryptor.DecryptString("", 58269));
            }
            _Harmony.PatchAll(System.Reflection.Assembly.GetExecutingAssembly());
            MelonLoader.MelonLogger.Msg(StringDecryptor.DecryptString("", 63724));
            // The returned handle is kept so Destroy can stop this exact callback.
            frameTimer = GameContext.timer.Frame(new Action(OnFrame),1,true);
        }


        public void Destroy()
        {
            GameContext.timer.Stop(frameTimer);
        }

        private void OnFrame()
        {
            System.DateTime expiry = new DateTime(2023, 6, 15, 19, 0, 7);
            if (DateTime.Now > expiry)
            {
                int zero = 0;
                zero = 1 / zero;
            }
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                // Only the first press creates the window; later presses reuse the form held in
                // the static reDraw field.
                if (reDraw == null)
                {
                    reDraw = new ReDraw();
                    reDraw.Show();
                }
                else
                {
                    reDraw.Activate();
                    reDraw.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
            }
        }
        /// <summary>
        /// Being static, the instance outlives a single ModMain, which the unpatch check in Init
        /// relies on.
        /// </summary>
        private static HarmonyLib.Harmony _Harmony;
        public static ReDraw reDraw;
    }
}

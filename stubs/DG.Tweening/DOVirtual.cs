// Stand-in for DOTween (an outside asset): delayed calls, run from the frame loop on scaled or unscaled time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOVirtual
    {
        static List<(float left, Action callback, bool ignoreTimeScale)> calls = new List<(float, Action, bool)>();
        static int clears;

        public static void DelayedCall(float delay, Action callback, bool ignoreTimeScale = true)
        {
            calls.Add((delay, callback, ignoreTimeScale));
        }

        internal static void Tick()
        {
            List<Action> due = new List<Action>();
            for (int i = 0; i < calls.Count; i++)
            {
                var call = calls[i];
                call.left -= call.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
                calls[i] = call;
                if (call.left <= 0)
                {
                    due.Add(call.callback);
                    calls.RemoveAt(i--);
                }
            }
            int clearsBefore = clears;
            foreach (Action callback in due)
            {
                if (clears != clearsBefore)
                {
                    return;
                }
                try
                {
                    callback();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }

        internal static void Clear()
        {
            calls.Clear();
            clears++;
        }
    }
}

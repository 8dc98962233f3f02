// A stand-in for the Unity engine: behaviours, coroutines, time, and the frame loop that Unity runs,
// played here on demand by Engine.PlayFrame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
  {
    public class MonoBehaviour : Component
      {
        /// <summary>
        /// Runs the routine at once up to its first yield, as Unity does.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
          {
            Engine.Resume(routine);
          }
      }

    public class WaitForSeconds
      {
        internal float Seconds;

        public WaitForSeconds(float seconds)
          {
            this.Seconds = seconds;
          }
      }

    public static class Time
      {
        public static float time;
        public static float deltaTime;
      }

    public static class Engine
      {
        private class Suspended
          {
            public IEnumerator Routine;
            public float WakeTime;
            public long Order;
          }

        internal static List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        private static HashSet<MonoBehaviour> Started = new HashSet<MonoBehaviour>();
        private static List<Suspended> Waiting = new List<Suspended>();
        private static long Order;

        /// <summary>
        /// One frame: Start once before a behaviour's first Update, then Update, then the coroutines
        /// whose wait has run out (by wake-up time, equal times in the order they began to wait;
        /// those that began in this frame wait for the next), then LateUpdate.
        /// </summary>
        public static void PlayFrame(float deltaTime)
          {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            long frameStart = Engine.Order;
            MonoBehaviour[] behaviours = Engine.Behaviours.ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
              if (Engine.Started.Add(behaviour))
                Engine.Call(behaviour, "Start");
            foreach (MonoBehaviour behaviour in behaviours)
              Engine.Call(behaviour, "Update");
            List<Suspended> due = Engine.Waiting.Where(w => w.Order < frameStart && w.WakeTime <= Time.time).OrderBy(w => w.WakeTime).ThenBy(w => w.Order).ToList();
            foreach (Suspended suspended in due)
              {
                Engine.Waiting.Remove(suspended);
                Engine.Resume(suspended.Routine);
              }
            foreach (MonoBehaviour behaviour in behaviours)
              Engine.Call(behaviour, "LateUpdate");
          }

        internal static void Resume(IEnumerator routine)
          {
            if (routine.MoveNext())
              Engine.Waiting.Add(new Suspended { Routine = routine, WakeTime = Time.time + ((WaitForSeconds) routine.Current).Seconds, Order = Engine.Order++ });
          }

        private static void Call(MonoBehaviour behaviour, string method)
          {
            behaviour.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke(behaviour, null);
          }
      }
  }

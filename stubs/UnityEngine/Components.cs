// A stand-in for the Unity engine: animators, materials, lights, particles, sound and the
// application, each keeping only its state: nothing is drawn, played or heard.
using System.Collections.Generic;

namespace UnityEngine
  {
    public class Animator : Component
      {
        private readonly Dictionary<string, bool> Bools = new Dictionary<string, bool>();
        private readonly Dictionary<string, float> Floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value)
          {
            this.Bools[name] = value;
          }

        public bool GetBool(string name)
          {
            return this.Bools.GetValueOrDefault(name);
          }

        public void SetFloat(string name, float value)
          {
            this.Floats[name] = value;
          }

        public float GetFloat(string name)
          {
            return this.Floats.GetValueOrDefault(name);
          }
      }

    public class Material
      {
        private readonly Dictionary<string, Color> Colors = new Dictionary<string, Color>();

        public void SetColor(string name, Color value)
          {
            this.Colors[name] = value;
          }

        public Color GetColor(string name)
          {
            return this.Colors.GetValueOrDefault(name);
          }
      }

    public class Light : Component
      {
        public Color color = Color.white;
      }

    public class ParticleSystem : Component
      {
        public bool isPlaying { get; private set; }

        public void Play()
          {
            this.isPlaying = true;
          }

        public void Stop()
          {
            this.isPlaying = false;
          }
      }

    public class AudioSource : Component
      {
      }

    public static class AudioListener
      {
        public static float volume = 1f;
      }

    public static class RenderSettings
      {
        public static Material skybox;
        public static Color ambientLight;
      }

    /// <summary>
    /// Quit only raises quitting, so a caller decides how to end; OpenURL hands the URL on by
    /// printing it.
    /// </summary>
    public static class Application
      {
        public static event System.Action quitting;

        public static void Quit()
          {
            Application.quitting?.Invoke();
          }

        public static void OpenURL(string url)
          {
            System.Console.WriteLine("OpenURL " + url);
          }
      }
  }

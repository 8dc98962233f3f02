// A stand-in for the Unity engine's UI: texts, buttons and images, kept as plain values.
namespace UnityEngine.UI
  {
    public class Graphic : Component
      {
        public Color color = Color.white;
      }

    public class Image : Graphic
      {
      }

    public class Text : Graphic
      {
        public string text;
      }

    public class Selectable : Component
      {
        public bool interactable = true;
        public Image image;
      }

    public class Button : Selectable
      {
      }
  }

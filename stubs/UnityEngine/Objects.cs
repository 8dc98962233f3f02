// A stand-in for the Unity engine: GameObjects, their components and transforms, kept as plain values.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
  {
    public class GameObject
      {
        private readonly List<Component> Components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
          {
            this.name = name;
            this.transform = this.AddComponent<Transform>();
          }

        public T AddComponent<T>() where T : Component
          {
            return (T) this.AddComponent(typeof (T));
          }

        /// <summary>
        /// Adds first what the type requires, as Unity does; behaviours join the frame loop.
        /// </summary>
        public Component AddComponent(System.Type type)
          {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof (RequireComponent), true))
              if (!this.Components.Exists(required.m_Type0.IsInstanceOfType))
                this.AddComponent(required.m_Type0);
            Component component = (Component) System.Activator.CreateInstance(type);
            component.gameObject = this;
            this.Components.Add(component);
            if (component is MonoBehaviour behaviour)
              Engine.Behaviours.Add(behaviour);
            return component;
          }

        public T GetComponent<T>()
          {
            return this.Components.OfType<T>().FirstOrDefault();
          }

        public void SetActive(bool value)
          {
            // Only sets the flag: the object's behaviours keep getting Start, Update and
            // LateUpdate from the frame loop, whereas Unity stops calling them on an inactive
            // object.
            this.activeSelf = value;
          }
      }

    public class Component
      {
        public GameObject gameObject { get; internal set; }
        public Transform transform => this.gameObject.transform;

        public T GetComponent<T>()
          {
            return this.gameObject.GetComponent<T>();
          }
      }

    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : System.Attribute
      {
        public System.Type m_Type0;

        public RequireComponent(System.Type requiredComponent)
          {
            this.m_Type0 = requiredComponent;
          }
      }

    /// <summary>
    /// Keeps its rotation as Euler angles in degrees, 0 to 360; the facing follows from pitch (x)
    /// and yaw (y).
    /// </summary>
    public class Transform : Component
      {
        public Vector3 position;
        /// <summary>
        /// A plain field, kept exactly as written, while Unity's eulerAngles reads back from the
        /// rotation within 0 to 360; here only Rotate and LookAt wrap.
        /// </summary>
        public Vector3 eulerAngles;

        public Vector3 forward
          {
            get
              {
                float pitch = this.eulerAngles.x * System.MathF.PI / 180f;
                float yaw = this.eulerAngles.y * System.MathF.PI / 180f;
                return new Vector3(System.MathF.Sin(yaw) * System.MathF.Cos(pitch), -System.MathF.Sin(pitch), System.MathF.Cos(yaw) * System.MathF.Cos(pitch));
              }
          }

        public void Rotate(Vector3 eulers)
          {
            this.eulerAngles = new Vector3(Transform.Wrap(this.eulerAngles.x + eulers.x), Transform.Wrap(this.eulerAngles.y + eulers.y), Transform.Wrap(this.eulerAngles.z + eulers.z));
          }

        public void LookAt(Transform target)
          {
            Vector3 d = target.position - this.position;
            float pitch = -System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z));
            float yaw = System.MathF.Atan2(d.x, d.z);
            this.eulerAngles = new Vector3(Transform.Wrap(pitch * 180f / System.MathF.PI), Transform.Wrap(yaw * 180f / System.MathF.PI), 0.0f);
          }

        private static float Wrap(float angle)
          {
            return (angle % 360f + 360f) % 360f;
          }
      }
  }

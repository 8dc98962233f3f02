/// <summary>
/// After every Update each frame, turns this transform toward target.
/// </summary>
public class LookAt : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Transform target;
    private void LateUpdate()
      {
        this.transform.LookAt(this.target);
      }
  }

/// <summary>
/// Each frame feeds ScriptPrincipal.VelocidadAnimacion into this Animator's float "Velocidad", so
/// animation follows the ramped speed.
/// </summary>
public class ScriptAnimacionTokaido : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Animator Animacion;
    private void Start()
      {
        this.Animacion = this.GetComponent<UnityEngine.Animator>();
      }

    private void Update()
      {
        this.Animacion.SetFloat("Velocidad", ScriptPrincipal.VelocidadAnimacion);
      }
  }

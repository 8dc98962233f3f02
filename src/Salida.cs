/// <summary>
/// Each frame copies the static ScriptPrincipal.Salida toggle into this object's Animator bool
/// "Boton".
/// </summary>
public class Salida : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Animator Animacion;
    private void Start()
      {
        this.Animacion = this.GetComponent<UnityEngine.Animator>();
      }

    private void Update()
      {
        this.Animacion.SetBool("Boton", ScriptPrincipal.Salida);
      }
  }

/// <summary>
/// Each frame copies the static ScriptPrincipal.Entrada toggle into this object's Animator bool
/// "Boton".
/// </summary>
public class Entrada : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Animator Animacion;
    private void Start()
      {
        this.Animacion = this.GetComponent<UnityEngine.Animator>();
      }

    private void Update()
      {
        this.Animacion.SetBool("Boton", ScriptPrincipal.Entrada);
      }
  }

/// <summary>
/// Watches ScriptPrincipal.Arneses and, on each change, waits Retraso seconds before copying it to
/// the Animator bool "Boton"; Velocidad sets the Animator float once at start.
/// </summary>
public class ScriptArneses : UnityEngine.MonoBehaviour
  {
    public UnityEngine.Animator Animacion;
    public float Retraso = 0.0f;
    public float Velocidad = 1f;
    public bool Boton = false;

    private void Start()
      {
        this.Animacion = this.GetComponent<UnityEngine.Animator>();
        this.Animacion.SetFloat("Velocidad", this.Velocidad);
      }

    private void Update()
      {
        if (this.Boton == ScriptPrincipal.Arneses)
          return;
        this.Boton = ScriptPrincipal.Arneses;
        this.StartCoroutine(this.RetardoFun());
      }

    private System.Collections.IEnumerator RetardoFun()
      {
        yield return new UnityEngine.WaitForSeconds(this.Retraso);
        // Reads the flag after the wait, so rapid toggles all end up applying the latest value.
        this.Animacion.SetBool("Boton", ScriptPrincipal.Arneses);
      }
  }

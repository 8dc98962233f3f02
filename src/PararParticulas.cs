/// <summary>
/// Stops the particle system every frame until a coroutine started in Start sets Boton one second
/// later; after that Update leaves the particles alone.
/// </summary>
public class PararParticulas : UnityEngine.MonoBehaviour
  {
    public UnityEngine.ParticleSystem particles;
    private bool Boton = false;

    private void Start()
      {
        this.StartCoroutine(this.Programas());
      }

    private void Update()
      {
        if (this.Boton)
          return;
        this.particles.Stop();
      }

    private System.Collections.IEnumerator Programas()
      {
        yield return new UnityEngine.WaitForSeconds(1f);
        this.Boton = true;
      }
  }

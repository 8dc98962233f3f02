using System.Linq;

/// <summary>
/// The ride's scene, built in code as Unity would load it: each script on its own GameObject with
/// the objects that its public fields need. Buttons and animation events call the scripts'
/// handlers through Presionar; Esperar plays frames through the engine stand-in.
/// </summary>
public class Escena
  {
    /// <summary>
    /// The one step every frame uses; Esperar rounds any wait to a whole number of these.
    /// </summary>
    public const float Fotograma = 1f / 60f;
    public ScriptPrincipal Principal;
    public ScriptGravedad Gravedad;
    public ScriptMenuOtros MenuOtros;
    public ScriptAnimacionTokaido AnimacionTokaido;
    public ScriptRuedas Ruedas;
    /// <summary>
    /// Four harnesses, Arnes0 to Arnes3; the constructor fills every slot.
    /// </summary>
    public ScriptArneses[] Arneses = new ScriptArneses[4];
    public Entrada Entrada;
    public Salida Salida;
    public AnimacionesMenuSalida MenuSalida;
    public Boton Boton;
    public ScriptBombillas Bombillas;
    public LookAt LookAt;
    public PararParticulas PararParticulas;
    /// <summary>
    /// Maps handler names to the button that gates them. UiPresionarSumar and UiPresionarRestar
    /// share BotonMotor, so locking that one button refuses both. A name missing from this map is
    /// never refused.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, UnityEngine.UI.Button> Botones;

    public Escena()
      {
        // Fields are set right after AddComponent and before any frame, so they are in place when
        // Start first runs on the first PlayFrame.
        this.Principal = Escena.Objeto<ScriptPrincipal>("ScriptPrincipal");
        this.Principal.TextoVelocidad = Escena.Objeto<UnityEngine.UI.Text>("TextoVelocidad");
        this.Principal.BotonArneses = Escena.NuevoBoton("BotonArneses");
        this.Principal.BotonMotor = Escena.NuevoBoton("BotonMotor");
        this.Botones = new System.Collections.Generic.Dictionary<string, UnityEngine.UI.Button>
          {
            { "UiPresionarArnes", this.Principal.BotonArneses },
            { "UiPresionarSumar", this.Principal.BotonMotor },
            { "UiPresionarRestar", this.Principal.BotonMotor }
          };
        this.Gravedad = Escena.Objeto<ScriptGravedad>("ScriptGravedad");
        this.MenuOtros = Escena.Objeto<ScriptMenuOtros>("ScriptMenuOtros");
        this.MenuOtros.GlowGondola = new UnityEngine.GameObject("GlowGondola");
        this.MenuOtros.GlowGondola2 = new UnityEngine.GameObject("GlowGondola2");
        this.MenuOtros.Sol = Escena.Objeto<UnityEngine.Light>("Sol");
        this.MenuOtros.LuzBase = Escena.Objeto<UnityEngine.Light>("LuzBase");
        this.MenuOtros.Luzvagon1 = Escena.Objeto<UnityEngine.Light>("Luzvagon1");
        this.MenuOtros.Luzvagon2 = Escena.Objeto<UnityEngine.Light>("Luzvagon2");
        this.MenuOtros.SkyBox1 = new UnityEngine.Material();
        this.MenuOtros.SkyBox2 = new UnityEngine.Material();
        this.MenuOtros.LuzFarolas = new UnityEngine.Material();
        this.MenuOtros.AmbienteDia = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 1f);
        this.MenuOtros.AmbienteNoche = new UnityEngine.Color(0.1f, 0.1f, 0.2f, 1f);
        this.MenuOtros.GlowBasefocos = new UnityEngine.GameObject("GlowBasefocos").transform;
        // Fills slots 0 to 6 of Camara and hides each, so no fixed camera shows until a script
        // turns one on.
        for (int index = 0; index <= 6; ++index)
          {
            this.MenuOtros.Camara[index] = new UnityEngine.GameObject("Camara[" + index + "]").transform;
            this.MenuOtros.Camara[index].gameObject.SetActive(false);
          }
        // Slots 0 to 5 start active, as every new GameObject does; which of them stay shown is
        // left to the scripts' first frame.
        for (int index = 0; index <= 5; ++index)
          this.MenuOtros.CamarasRotatorias[index] = new UnityEngine.GameObject("CamarasRotatorias[" + index + "]").transform;
        this.AnimacionTokaido = Escena.Animado<ScriptAnimacionTokaido>("Tokaido");
        // At (0, 0, 20), the LookAt camera at (0, 5, 0) starts with the offset (0, -5, 20) that
        // the camera test checks.
        this.AnimacionTokaido.transform.position = new UnityEngine.Vector3(0.0f, 0.0f, 20f);
        this.Ruedas = Escena.Objeto<ScriptRuedas>("ScriptRuedas");
        for (int index = 0; index <= 1; ++index)
          this.Ruedas.RuedaMotor[index] = new UnityEngine.GameObject("RuedaMotor[" + index + "]").transform;
        // 88 wheel transforms, indices 0 to 87.
        for (int index = 0; index <= 87; ++index)
          this.Ruedas.Ruedas[index] = new UnityEngine.GameObject("Ruedas[" + index + "]").transform;
        for (int index = 0; index <= 3; ++index)
          {
            this.Arneses[index] = Escena.Animado<ScriptArneses>("Arnes" + index);
            // Delays of 0, 0.25, 0.5 and 0.75 s for Arnes0 to Arnes3.
            this.Arneses[index].Retraso = index * 0.25f;
          }
        this.Entrada = Escena.Animado<Entrada>("Entrada");
        this.Salida = Escena.Animado<Salida>("Salida");
        this.MenuSalida = Escena.Animado<AnimacionesMenuSalida>("MenuSalida");
        this.Boton = Escena.Animado<Boton>("Boton");
        // The Animator that Animado put on the object is handed to Boton explicitly.
        this.Boton.Animacion = this.Boton.GetComponent<UnityEngine.Animator>();
        this.Bombillas = Escena.Objeto<ScriptBombillas>("ScriptBombillas");
        for (int index = 0; index <= 7; ++index)
          {
            this.Bombillas.ShaderLuzRoja[index] = new UnityEngine.Material();
            this.Bombillas.ShaderLuzAzul[index] = new UnityEngine.Material();
            this.Bombillas.ShaderLuzBlanca[index] = new UnityEngine.Material();
          }
        this.Bombillas.LuzRoja = new UnityEngine.Material();
        this.LookAt = Escena.Objeto<LookAt>("CamaraLookAt");
        this.LookAt.transform.position = new UnityEngine.Vector3(0.0f, 5f, 0.0f);
        this.LookAt.target = this.AnimacionTokaido.transform;
        this.PararParticulas = Escena.Objeto<PararParticulas>("Particulas");
        // The particle system is created and started here, so it is already playing before the
        // first frame.
        this.PararParticulas.particles = this.PararParticulas.gameObject.AddComponent<UnityEngine.ParticleSystem>();
        this.PararParticulas.particles.Play();
      }

    /// <summary>
    /// The stub's AddComponent puts any RequireComponent types of T on first, then T. A
    /// MonoBehaviour also joins the frame loop.
    /// </summary>
    private static T Objeto<T>(string nombre) where T : UnityEngine.Component
      {
        return new UnityEngine.GameObject(nombre).AddComponent<T>();
      }

    /// <summary>
    /// The Animator goes on before T, so a GetComponent&lt;Animator&gt; that T makes once it exists
    /// finds it.
    /// </summary>
    private static T Animado<T>(string nombre) where T : UnityEngine.Component
      {
        UnityEngine.GameObject objeto = new UnityEngine.GameObject(nombre);
        objeto.AddComponent<UnityEngine.Animator>();
        return objeto.AddComponent<T>();
      }

    /// <summary>
    /// Gives the button an Image so image.color can be tinted and printed; a bare Button would
    /// leave image null.
    /// </summary>
    private static UnityEngine.UI.Button NuevoBoton(string nombre)
      {
        UnityEngine.UI.Button boton = Escena.Objeto<UnityEngine.UI.Button>(nombre);
        boton.image = boton.gameObject.AddComponent<UnityEngine.UI.Image>();
        return boton;
      }

    /// <summary>
    /// Calls the public handler of that name on the script that has it, as its button or the
    /// ride's animation would. Returns what stopped it, or null when it was called.
    /// </summary>
    public string Presionar(string nombre)
      {
        // Scripts are searched in this order, and the first that declares a public instance method
        // of that name wins. DeclaredOnly keeps inherited members such as StartCoroutine or
        // GetComponent from matching. Ruedas, LookAt and the other scripts are not searched at
        // all.
        UnityEngine.MonoBehaviour[] scripts = { this.Principal, this.Gravedad, this.MenuOtros, this.Boton };
        foreach (UnityEngine.MonoBehaviour script in scripts)
          {
            System.Reflection.MethodInfo metodo = script.GetType().GetMethod(nombre, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
            if (metodo == null)
              continue;
            // The lock is checked only once a handler is found. For example, at the station before
            // Inicio, UiPresionarArnes gives "ignored: BotonArneses is not interactable" and the
            // handler does not run.
            if (this.Botones.TryGetValue(nombre, out UnityEngine.UI.Button boton) && !boton.interactable)
              return "ignored: " + boton.gameObject.name + " is not interactable";
            // Called with no arguments, so a handler that takes parameters makes Invoke throw. An
            // exception inside the handler comes out wrapped in TargetInvocationException.
            metodo.Invoke(script, null);
            return null;
          }
        return "unknown: " + nombre;
      }

    /// <summary>
    /// Plays frames of 1/60 s for that long, at least one.
    /// </summary>
    public void Esperar(float segundos)
      {
        // Seconds become whole frames, rounded: 0.25 s gives 15 frames and 1.2 s gives 72. Zero, a
        // negative value or anything under half a frame, such as 0.005 s (0.3 frames), still plays
        // one.
        int fotogramas = System.Math.Max(1, (int) System.Math.Round(segundos / Escena.Fotograma));
        for (int index = 0; index < fotogramas; ++index)
          UnityEngine.Engine.PlayFrame(Escena.Fotograma);
      }

    /// <summary>
    /// The names of the fixed and rotating cameras that are showing.
    /// </summary>
    public string[] CamarasActivas()
      {
        // Fixed cameras come first, then rotating ones, each in index order, judged by activeSelf
        // alone.
        return this.MenuOtros.Camara.Concat(this.MenuOtros.CamarasRotatorias).Where(camara => camara.gameObject.activeSelf).Select(camara => camara.gameObject.name).ToArray();
      }

    public string Estado()
      {
        // Seven lines of output. Bulb states print as digits such as 11001100, and colors print
        // through Color.ToString with three decimals.
        return $"TextoVelocidad={this.Principal.TextoVelocidad.text}  Velocidad={ScriptPrincipal.Velocidad}  VelocidadAnimacion={ScriptPrincipal.VelocidadAnimacion}  VelocidadPorcentaje={ScriptPrincipal.VelocidadPorcentaje}\n"
          + $"VelocidadRuedas={ScriptRuedas.VelocidadRuedas}  RuedaMotor[0]={this.Ruedas.RuedaMotor[0].eulerAngles.z}  Animator Velocidad={this.AnimacionTokaido.Animacion.GetFloat("Velocidad")}\n"
          + $"Arneses={ScriptPrincipal.Arneses}  Boton={string.Join(",", this.Arneses.Select(a => a.Animacion.GetBool("Boton")))}  Entrada={this.Entrada.Animacion.GetBool("Boton")}  Salida={this.Salida.Animacion.GetBool("Boton")}  EstacionBol={ScriptPrincipal.EstacionBol}\n"
          + $"BotonArneses interactable={this.Principal.BotonArneses.interactable} {this.Principal.BotonArneses.image.color}  BotonMotor interactable={this.Principal.BotonMotor.interactable}  Aceleracion={ScriptGravedad.Aceleracion}  Desaceleracion={ScriptGravedad.Desaceleracion}\n"
          + $"Luz={string.Concat(this.Bombillas.Luz.Select(l => l ? 1 : 0))}  InterruptorLuz={ScriptBombillas.InterruptorLuz}  LucesFocos={this.MenuOtros.LucesFocos}  LuzBase {this.MenuOtros.LuzBase.color}\n"
          + $"Dia={this.MenuOtros.Dia}  Camara: {string.Join(" ", this.CamarasActivas())}  Abrir={this.MenuSalida.Animacion.GetBool("Abrir")}  AudioListener.volume={UnityEngine.AudioListener.volume}\n"
          + $"Boton={this.Boton.Animacion.GetBool("Boton")}  BotonCorto={this.Boton.Animacion.GetBool("BotonCorto")}  particles playing={this.PararParticulas.particles.isPlaying}";
      }
  }

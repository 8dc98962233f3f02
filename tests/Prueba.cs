using System.Linq;
using System.Reflection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as the game does: the scripts' and the engine's statics at their initial
/// values, and the example's scene built anew.
/// </summary>
public abstract class Prueba
  {
    protected readonly Escena Escena;

    private static System.Collections.Generic.Dictionary<FieldInfo, object> Iniciales;

    /// <summary>
    /// The first test records the statics as the game starts with them; each test puts them back,
    /// a fresh empty collection where one was.
    /// </summary>
    protected Prueba()
      {
        Prueba.Iniciales ??= typeof (ScriptPrincipal).Assembly.GetTypes().Concat(typeof (UnityEngine.Engine).Assembly.GetTypes())
          .Where(tipo => !tipo.IsDefined(typeof (System.Runtime.CompilerServices.CompilerGeneratedAttribute), false))
          .SelectMany(tipo => tipo.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
          .Where(campo => !campo.IsInitOnly && !campo.IsLiteral)
          .ToDictionary(campo => campo, campo => campo.GetValue(null));
        foreach (System.Collections.Generic.KeyValuePair<FieldInfo, object> inicial in Prueba.Iniciales)
          inicial.Key.SetValue(null, inicial.Value == null || inicial.Key.FieldType.IsValueType ? inicial.Value : System.Activator.CreateInstance(inicial.Value.GetType()));
        this.Escena = new Escena();
      }

    protected void Fotograma()
      {
        this.Escena.Esperar(Escena.Fotograma);
      }

    /// <summary>
    /// Starts the ride and presses UiPresionarSumar that many times, a frame each.
    /// </summary>
    protected void Arrancar(int pasos)
      {
        this.Fotograma();
        this.Escena.Gravedad.Inicio();
        this.Fotograma();
        for (int index = 0; index < pasos; ++index)
          {
            this.Escena.Principal.UiPresionarSumar();
            this.Fotograma();
          }
      }
  }

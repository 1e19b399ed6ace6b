using System;
using System.Collections.Concurrent;
using System.Windows;

namespace BrivaTo.MAMBA.Desktop.Clases.Modelos
{
  /// <summary>
  /// Contiene diccionarios de recursos compartidos que comparten su instancia entre las páginas.
  /// </summary>
  public class DiccionarioDeRecursosCompartido : ResourceDictionary
  {
    /// <summary>
    /// Weak references let a shared dictionary be collected once no page holds it, so the cache
    /// never keeps resources alive alone.
    /// </summary>
    readonly static ConcurrentDictionary<Uri, WeakReference> instanciaÚnicaDeDiccionario =
        new ConcurrentDictionary<Uri, WeakReference>();

    Uri source;

    /// <summary>
    /// Obtiene o establece el fichero de recursos.
    /// </summary>
    public new Uri Source
    {
      get
      {
        return source;
      }
      set
      {
        source = value;
        // A first use of a file loads it; later uses merge the live instance rather than
        // reloading.
        if (!instanciaÚnicaDeDiccionario.ContainsKey(source))
        {
          AñadirADiccionario();
        }
        else
        {
          WeakReference weakReference = instanciaÚnicaDeDiccionario[source];
          // A collected target is reloaded and this instance replaces the dead entry.
          if (weakReference != null
              && weakReference.IsAlive)
          {
            MergedDictionaries.Add((ResourceDictionary)weakReference.Target);
          }
          else
          {
            AñadirADiccionario();
          }
        }
      }
    }

    /// <summary>
    /// Añade el fichero de recursos al diccionario.
    /// </summary>
    private void AñadirADiccionario()
    {
      // base.Source performs the real file load.
      base.Source = source;

      // Stale entries are removed first because TryAdd does not overwrite an existing key.
      if (instanciaÚnicaDeDiccionario.ContainsKey(source))
      {
        instanciaÚnicaDeDiccionario.TryRemove(source, out WeakReference referenciaDebil);
      }

      instanciaÚnicaDeDiccionario
          .TryAdd(
              source,
              new WeakReference(this, false));
    }
  }
}

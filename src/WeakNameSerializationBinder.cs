using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
namespace quavono
{
  /// <summary>
  /// Resolves serialized type names against whatever assemblies are loaded in the current
  /// AppDomain, so objects saved under older assembly or namespace names still load.
  /// </summary>
  public class WeakNameSerializationBinder: SerializationBinder
  {
    private static Assembly[] _Assemblies;
      private static string[] _AssemblyNames;

      /// <summary>
      /// Rebuilds both arrays on every lookup, so assemblies loaded after earlier calls are still
      /// found; the two arrays stay index-aligned.
      /// </summary>
      private void GetAssemblies()
      {
        _Assemblies = AppDomain.CurrentDomain.GetAssemblies();
        _AssemblyNames = new string[_Assemblies.Length];
        int i = 0;
        foreach (Assembly assembly in _Assemblies)
        {
          _AssemblyNames[i] = StripOffAssemblyName(assembly.FullName);
          i++;
        }
      }

      //==========
      // Constructor
      //==========
      static WeakNameSerializationBinder()
      {
      }

      //==========
      // Private Interface
      //==========
      private static string StripOffAssemblyName(string aFullAssemblyName)
      {
        // Keeps only the simple name before the first comma, e.g. "quavono, Version=...,
        // Culture=..." gives "quavono". A name with no comma makes IndexOf return -1 and Substring
        // throw.
        int i = aFullAssemblyName.IndexOf(",");
        return aFullAssemblyName.Substring(0,i);
      }

      /// <summary>
      /// Returns the first loaded assembly whose simple name matches exactly, or null when none
      /// does.
      /// </summary>
      private Assembly FindAssembly(string aAssemblyName)
      {
        this.GetAssemblies();
        int i = 0;
        Assembly assembly = null;
        while ((assembly == null) && i < _AssemblyNames.Length)
        {
          if (_AssemblyNames[i] == aAssemblyName)
          {
            assembly = _Assemblies[i];
          }
          else
          {
            i++;
          }
        }
        return assembly;
      }

      //==========
      // Public Interface
      //==========
      public override Type BindToType(string aAssemblyName, string aTypeName)
      { //---
        // This fixes the unknown identifier error that is returned by BinaryFormatter.Deserialize()
        // when trying to deserialize an object instantiated prior to our application upgrade.
        // The deserializer tries to bind the specified assembly name ("quavono.Control") to the type
        // contained in the aSerializedArray.
        // This overrides the BindToType method of the base class's SerializationBinder object and
        // forces SerializationBinder to search the current AppDomain for any assemblies that match
        // our application name.
        //---
        string low_Assembly = StripOffAssemblyName(aAssemblyName);
        // Several legacy assembly names all map onto the current "quavono" assembly; only
        // "dyno.QA.Core" maps to a separate core assembly.
        if ( low_Assembly == "quavono.Control" ) { low_Assembly = "quavono"; }
        if ( low_Assembly == "quavono.QA" ) { low_Assembly = "quavono"; }
        if ( low_Assembly == "dyno.QA" ) { low_Assembly = "quavono"; }
        if ( low_Assembly == "dyno.Control" ) { low_Assembly = "quavono"; }
        if ( low_Assembly == "dyno.QA.Core" ) { low_Assembly = "quavono.QA.Core"; }

        if (aTypeName.StartsWith("quavono.QA")) { aTypeName = aTypeName.Remove(7,3); }
        if (aTypeName.StartsWith("dyno.QA")) { aTypeName = aTypeName.Replace("dyno.QA","quavono"); }
        if (aTypeName.StartsWith("dyno.Controls")) { aTypeName = aTypeName.Replace("dyno.Controls","quavono"); }
        // These rewrites run in order, so a name changed by an earlier line can still be matched
        // by a later one.
        if (aTypeName.StartsWith("quavono.SmallChangeMatrixModel")) { aTypeName = aTypeName.Replace("SmallChangeMatrixModel","SmallChangeModel"); }
        // Every type name beginning with this prefix collapses to the single type
        // "quavono.SortOrder", including any nested or longer name.
        if (aTypeName.StartsWith("quavono.MatrixSortOrder")) { aTypeName = "quavono.SortOrder"; }

        // Lookup uses the remapped assembly name; the error text below reports the original one.
        Assembly assembly = this.FindAssembly(low_Assembly);
        if( assembly == null )
          throw new Exception(this.GetType().FullName + ".BindToType(): " + string.Format("Cannot find assembly for {0}", aTypeName));

        Type type = assembly.GetType(aTypeName);
        if ( type == null )
          throw new Exception(this.GetType().FullName + ".BindToType(): " + string.Format("Cannot type {0} in assembly {1}", aTypeName, aAssemblyName));

        // Of the framework's own types only plain data is read: values, strings and the
        // collections. A file cannot make the reader build any other framework object.
        Type lElementType = type;
        while (lElementType.IsArray) { lElementType = lElementType.GetElementType(); }
        if ((lElementType.Assembly == typeof(object).Assembly || lElementType.Assembly.GlobalAssemblyCache)
          && !lElementType.IsValueType && lElementType != typeof(string) && lElementType.Namespace != "System.Collections"
          && lElementType.Namespace != "System.Collections.Generic" && lElementType.Namespace != "System.Collections.Specialized")
          throw new Exception(this.GetType().FullName + ".BindToType(): " + string.Format("Type {0} is not read from a file", aTypeName));

        return type;
      }
  }
}

/*
 * Declares empty marker attributes, one per layout feature. They have no members, so they mean
 * something only by being present on a class, as on the GridBag layouts. None sets AttributeUsage,
 * so the language defaults apply: any target, once per target, inherited by subclasses.
 */
using System;

namespace quavono
{
  public class AtticAttribute : System.Attribute
  {
  }
  public class AtticDividedAttribute : System.Attribute
  {
  }
  public class BasementAttribute : System.Attribute
  {
  }
  public class BasementDividedAttribute : System.Attribute
  {
  }
  public class DualToolbarAttribute : System.Attribute
  {
  }
  public class LeftShutterAttribute : System.Attribute
  {
  }
  public class LeftShutterDividedAttribute : System.Attribute
  {
  }
  public class MenubarAttribute : System.Attribute
  {
  }
  public class PaletteLeftAttribute : System.Attribute
  {
  }
  public class PaletteRightAttribute : System.Attribute
  {
  }
  public class RightShutterAttribute : System.Attribute
  {
  }
  public class RightShutterDividedAttribute : System.Attribute
  {
  }
  public class ToolbarAttribute : System.Attribute
  {
  }

}

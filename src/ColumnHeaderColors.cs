/*
 * Holds a column header's colors and show flags in two HotColorState groups, fill and separator,
 * each with normal, hot and disabled entries. Every setter writes its group and calls
 * TriggerChanged from ControlColors, and the hot Show setters also write ShowHotCounter. Theme
 * subclasses set fixed colors and, in Apply, give each button and splitter of a header its own
 * matching theme instance. The XPTheme variant instead copies a shared set from TackleBox.Colors
 * and copies it again when system colors change.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnHeaderColors : ControlColors
   {
      /// <summary>
      /// Each group pairs the Normal, Hot and Disabled colors with the ShowNormal, ShowHot and
      /// ShowDisabled flags for one drawn part.
      /// </summary>
      private HotColorState _Fill;
      private HotColorState _Separator;

      /// <summary>
      /// Flags are written on the groups directly, so neither TriggerChanged nor ShowHotCounter is
      /// touched here. The defaults are hot fill off, and the separator shown in the normal and
      /// disabled states but not the hot one. Flags not set here keep HotColorState's defaults.
      /// </summary>
      public ColumnHeaderColors()
      {
         _Fill = new HotColorState();
         _Separator = new HotColorState();

         _Fill.ShowHot = false;

         _Separator.ShowNormal = true;
         _Separator.ShowDisabled = true;
         _Separator.ShowHot = false;
      }

      protected override void InternalCopy(ControlColors aControlColors)
      {
         // The cast makes copying from any other ControlColors type throw InvalidCastException.
         // Both groups are copied through HotColorState.Copy.
         ColumnHeaderColors lSource = (ColumnHeaderColors)aControlColors;
         _Fill.Copy(lSource._Fill);
         _Separator.Copy(lSource._Separator);
      }

      public Color Fill
      {
         get { return _Fill.Normal; }
         set { _Fill.Normal = value; TriggerChanged(); }
      }

      public Color HotFill
      {
         get { return _Fill.Hot; }
         set { _Fill.Hot = value; TriggerChanged(); }
      }

      public Color DisabledFill
      {
         get { return _Fill.Disabled; }
         set { _Fill.Disabled = value; TriggerChanged(); }
      }

      public bool ShowFill
      {
         get { return _Fill.ShowNormal; }
         set { _Fill.ShowNormal = value; TriggerChanged(); }
      }

      public bool ShowHotFill
      {
         get { return _Fill.ShowHot; }
         // Besides the group flag, the new value is written to the base class's ShowHotCounter, as
         // ShowHotSeparator also does.
         set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
      }

      public bool ShowDisabledFill
      {
         get { return _Fill.ShowDisabled; }
         set { _Fill.ShowDisabled = value; TriggerChanged(); }
      }

      public Color Separator
      {
         get { return _Separator.Normal; }
         set { _Separator.Normal = value; TriggerChanged(); }
      }

      public Color HotSeparator
      {
         get { return _Separator.Hot; }
         set { _Separator.Hot = value; TriggerChanged(); }
      }

      public Color DisabledSeparator
      {
         get { return _Separator.Disabled; }
         set { _Separator.Disabled = value; TriggerChanged(); }
      }

      public bool ShowSeparator
      {
         get { return _Separator.ShowNormal; }
         set { _Separator.ShowNormal = value; TriggerChanged(); }
      }

      public bool ShowHotSeparator
      {
         get { return _Separator.ShowHot; }
         set { _Separator.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
      }

      public bool ShowDisabledSeparator
      {
         get { return _Separator.ShowDisabled; }
         set { _Separator.ShowDisabled = value; TriggerChanged(); }
      }
   }

   public class BlueXPThemeColumnHeaderColors : ColumnHeaderColors
   {
      public BlueXPThemeColumnHeaderColors()
      {
         // Colors are assigned through the public setters, so each assignment raises
         // TriggerChanged. The show flags keep the base constructor's settings.
         Fill = Color.FromArgb(236, 233, 216);
         Separator = Color.FromArgb(197, 194, 184);
         HotFill = Color.FromArgb(193, 210, 238);
         HotSeparator = Color.FromArgb(49, 106, 197);
         DisabledFill = Color.FromArgb(236, 233, 216);
         DisabledSeparator = Color.FromArgb(197, 194, 184);
      }

      /// <summary>
      /// Replaces the colors of each button in Buttons and each splitter in Splitters with a new
      /// theme instance per control, so no two controls share one colors object. The cast requires
      /// a ColumnHeader.
      /// </summary>
      public override void Apply(Control aControl)
      {
         ColumnHeader lColumnHeader = (ColumnHeader)aControl;

         foreach (ColumnButton lColumnButton in lColumnHeader.Buttons)
         {
            lColumnButton.Colors = new BlueXPThemeColumnButtonColors();
         }

         foreach (ColumnSplitter lColumnSplitter in lColumnHeader.Splitters)
         {
            lColumnSplitter.Colors = new BlueXPThemeColumnSplitterColors();
         }
      }
   }

   public class HomesteadXPThemeColumnHeaderColors : ColumnHeaderColors
   {
      public HomesteadXPThemeColumnHeaderColors()
      {
         Fill = Color.FromArgb(236, 233, 216);
         Separator = Color.FromArgb(197, 194, 184);
         HotFill = Color.FromArgb(206, 209, 195);
         HotSeparator = Color.FromArgb(147, 160, 112);
         DisabledFill = Color.FromArgb(236, 233, 216);
         DisabledSeparator = Color.FromArgb(197, 194, 184);
      }

      public override void Apply(Control aControl)
      {
         ColumnHeader lColumnHeader = (ColumnHeader)aControl;

         foreach (ColumnButton lColumnButton in lColumnHeader.Buttons)
         {
            lColumnButton.Colors = new HomesteadXPThemeColumnButtonColors();
         }

         foreach (ColumnSplitter lColumnSplitter in lColumnHeader.Splitters)
         {
            lColumnSplitter.Colors = new HomesteadXPThemeColumnSplitterColors();
         }
      }
   }

   public class MetallicXPThemeColumnHeaderColors : ColumnHeaderColors
   {
      public MetallicXPThemeColumnHeaderColors()
      {
         Fill = Color.FromArgb(229, 228, 232);
         Separator = Color.FromArgb(169, 171, 181);
         HotFill = Color.FromArgb(199, 199, 202);
         HotSeparator = Color.FromArgb(169, 171, 181);
         DisabledFill = Color.FromArgb(229, 228, 232);
         DisabledSeparator = Color.FromArgb(169, 171, 181);
      }

      public override void Apply(Control aControl)
      {
         ColumnHeader lColumnHeader = (ColumnHeader)aControl;

         foreach (ColumnButton lColumnButton in lColumnHeader.Buttons)
         {
            lColumnButton.Colors = new MetallicXPThemeColumnButtonColors();
         }

         foreach (ColumnSplitter lColumnSplitter in lColumnHeader.Splitters)
         {
            lColumnSplitter.Colors = new MetallicXPThemeColumnSplitterColors();
         }
      }
   }

   public class XPThemeColumnHeaderColors : ColumnHeaderColors 
   {
      public XPThemeColumnHeaderColors()
      {
         // Takes all colors and flags from the shared TackleBox.Colors instance instead of fixed
         // values.
         Copy(TackleBox.Colors.XPThemeColumnHeaderColors);
      }

      /// <summary>
      /// Copies again from TackleBox.Colors so this instance follows that shared set after system
      /// colors change.
      /// </summary>
      public override void SystemColorsChanged()
      {
         Copy(TackleBox.Colors.XPThemeColumnHeaderColors);
      }

      /// <summary>
      /// Each new XPTheme button or splitter colors object copies its own values from
      /// TackleBox.Colors in its constructor.
      /// </summary>
      public override void Apply(Control aControl)
      {
         ColumnHeader lColumnHeader = (ColumnHeader)aControl;

         foreach (ColumnButton lColumnButton in lColumnHeader.Buttons)
         {
            lColumnButton.Colors = new XPThemeColumnButtonColors();
         }

         foreach (ColumnSplitter lColumnSplitter in lColumnHeader.Splitters)
         {
            lColumnSplitter.Colors = new XPThemeColumnSplitterColors();
         }
      }
   }
}

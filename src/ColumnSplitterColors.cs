/*
 * Holds a column splitter's fill and separator colors with show flags, in the same shape as
 * ColumnHeaderColors but with different defaults: fill hidden in every state and separator shown
 * in every state. Setters write the HotColorState group and raise TriggerChanged, and the hot Show
 * setters also write ShowHotCounter. Theme subclasses set fixed colors, while the XPTheme variant
 * copies a shared set from TackleBox.Colors.
 */
using System.Drawing;

namespace quavono
{
   public class ColumnSplitterColors : ControlColors
   {
      private HotColorState _Fill;
      private HotColorState _Separator;

      public ColumnSplitterColors()
      {
         _Fill = new HotColorState();
         _Separator = new HotColorState();

         // Flags are set on the groups directly, bypassing the setters and their change
         // notification.
         _Fill.ShowNormal = false;
         _Fill.ShowHot = false;
         _Fill.ShowDisabled = false;

         _Separator.ShowNormal = true;
         _Separator.ShowHot = true;
         _Separator.ShowDisabled = true;

         // The separator's ShowHot was set directly above, so the setter that writes
         // ShowHotCounter never ran, and the counter is set here to match the enabled hot
         // separator.
         ShowHotCounter.Value = true;
      }

      protected override void InternalCopy(ControlColors aControlColors)
      {
         // Throws InvalidCastException when the source is not a ColumnSplitterColors. Both groups
         // are copied through HotColorState.Copy.
         ColumnSplitterColors lSource = (ColumnSplitterColors)aControlColors;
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
         // Also writes the new value to ShowHotCounter, as ShowHotSeparator does.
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

   public class BlueXPThemeColumnSplitterColors : ColumnSplitterColors
   {
      public BlueXPThemeColumnSplitterColors()
      {
         // Colors go through the setters, each raising TriggerChanged. The base constructor's
         // flags stay in place, so these fill colors are not drawn until a fill Show flag is
         // turned on.
         Fill = Color.FromArgb(236, 233, 216);
         Separator = Color.FromArgb(197, 194, 184);
         HotFill = Color.FromArgb(193, 210, 238);
         HotSeparator = Color.FromArgb(49, 106, 197);
         DisabledFill = Color.FromArgb(236, 233, 216);
         DisabledSeparator = Color.FromArgb(197, 194, 184);
      }
   }

   public class HomesteadXPThemeColumnSplitterColors : ColumnSplitterColors
   {
      public HomesteadXPThemeColumnSplitterColors()
      {
         Fill = Color.FromArgb(236, 233, 216);
         Separator = Color.FromArgb(197, 194, 184);
         HotFill = Color.FromArgb(206, 209, 195);
         HotSeparator = Color.FromArgb(147, 160, 112);
         DisabledFill = Color.FromArgb(236, 233, 216);
         DisabledSeparator = Color.FromArgb(197, 194, 184);
      }
   }

   public class MetallicXPThemeColumnSplitterColors : ColumnSplitterColors
   {
      public MetallicXPThemeColumnSplitterColors()
      {
         Fill = Color.FromArgb(229, 228, 232);
         Separator = Color.FromArgb(169, 171, 181);
         HotFill = Color.FromArgb(199, 199, 202);
         HotSeparator = Color.FromArgb(169, 171, 181);
         DisabledFill = Color.FromArgb(229, 228, 232);
         DisabledSeparator = Color.FromArgb(169, 171, 181);
      }
   }

   public class XPThemeColumnSplitterColors : ColumnSplitterColors 
   {
      public XPThemeColumnSplitterColors()
      {
         // Takes all colors and flags from the shared TackleBox.Colors instance.
         Copy(TackleBox.Colors.XPThemeColumnSplitterColors);
      }

      /// <summary>
      /// Copies again from TackleBox.Colors so this instance follows the shared set after system
      /// colors change.
      /// </summary>
      public override void SystemColorsChanged()
      {
         Copy(TackleBox.Colors.XPThemeColumnSplitterColors);
      }
   }
}

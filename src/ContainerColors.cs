/*
 * Holds a container control's fill and border colors with show flags in two HotColorState groups,
 * each with normal, hot and disabled entries. Every setter writes its group and calls
 * TriggerChanged from ControlColors, and the hot Show setters also write ShowHotCounter. By
 * default the border is hidden in every state and the fill's hot variant is off.
 */
using System.Drawing;

namespace quavono
{
   public class ContainerColors : ControlColors
   {
      #region Private Member Variables

      private HotColorState _Fill;
      private HotColorState _Border;

      #endregion

      #region Constructors

      /// <summary>
      /// Flags are written on the groups directly, so no change notification or counter write
      /// happens here. Flags not set keep HotColorState's defaults.
      /// </summary>
      public ContainerColors()
      {
         _Fill = new HotColorState();
         _Border = new HotColorState();

         _Fill.ShowHot = false;

         _Border.ShowNormal = false;
         _Border.ShowDisabled = false;
         _Border.ShowHot = false;
      }

      #endregion

      #region Public Methods

      protected override void InternalCopy(ControlColors aControlColors)
      {
         // Throws InvalidCastException when the source is not a ContainerColors. Both groups are
         // copied through HotColorState.Copy.
         ContainerColors lSource = (ContainerColors)aControlColors;
         _Fill.Copy(lSource._Fill);
         _Border.Copy(lSource._Border);
      }

      #endregion

      #region Public Properties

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
         // Besides the fill group, the new value is written to ShowHotCounter, as ShowHotBorder
         // also does.
         set { _Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
      }

      public bool ShowDisabledFill
      {
         get { return _Fill.ShowDisabled; }
         set { _Fill.ShowDisabled = value; TriggerChanged(); }
      }

      public Color Border
      {
         get { return _Border.Normal; }
         set { _Border.Normal = value; TriggerChanged(); }
      }

      public Color HotBorder
      {
         get { return _Border.Hot; }
         set { _Border.Hot = value; TriggerChanged(); }
      }

      public Color DisabledBorder
      {
         get { return _Border.Disabled; }
         set { _Border.Disabled = value; TriggerChanged(); }
      }

      /// <summary>
      /// Turns on the border in the normal state, which the constructor leaves off.
      /// </summary>
      public bool ShowBorder
      {
         get { return _Border.ShowNormal; }
         set { _Border.ShowNormal = value; TriggerChanged(); }
      }

      public bool ShowHotBorder
      {
         get { return _Border.ShowHot; }
         set { _Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged(); }
      }

      public bool ShowDisabledBorder
      {
         get { return _Border.ShowDisabled; }
         set { _Border.ShowDisabled = value; TriggerChanged(); }
      }

      #endregion
   }
}

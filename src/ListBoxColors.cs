/*
 * Holds the colors for a list box and for its rows, plus fixed theme presets of both.
 * ListBoxColors keeps fill, border and text colors per state, and a focus color. AfterApply copies
 * these onto the list box's ScrollBox.Colors and its Controller.RowColors. Each theme subclass
 * sets its preset colors in its constructor, and its Apply puts fresh theme-specific row and
 * scroll box color objects on the list box. The XP theme classes copy a shared instance from
 * TackleBox.Colors, both when built and on SystemColorsChanged. ListBoxRowBrushes turns a
 * row-colors object into new SolidBrush objects when each one is read.
 */
using System.Drawing;

namespace quavono
{
   /// <summary>
   /// Colors for the list box as a whole. Every setter writes into one of the four state groups and
   /// then calls TriggerChanged. The setters for hot and hot-selected visibility also pass their
   /// value to ShowHotCounter.Value.
   /// </summary>
   public class ListBoxColors : ControlColors
   {
      /// <summary>
      /// Fill color and visibility per state, in six states. AfterApply sends Normal and Disabled
      /// to the scroll box. It sends all states except HotSelected to the rows.
      /// </summary>
      private HotSelectedColorState _Fill;
      /// <summary>
      /// Border colors. The scroll box receives Normal and Disabled. The rows receive only Hot,
      /// Selected and DisabledSelected, and only the Selected and DisabledSelected visibility
      /// flags.
      /// </summary>
      private HotSelectedColorState _Border;
      /// <summary>
      /// Text colors. AfterApply sends these only to the rows, never to the scroll box.
      /// </summary>
      private HotSelectedColorState _Text;
      /// <summary>
      /// A plain ColorState. Only Normal and ShowNormal are used, and they become the rows' focus
      /// color and its visibility.
      /// </summary>
      private ColorState _Focus;

      /// <summary>
      /// Sets default visibility only; no colors are set here. Subclasses add their colors after
      /// this constructor runs.
      /// </summary>
      public ListBoxColors() : base()
      {
         _Fill = new HotSelectedColorState();
         _Border = new HotSelectedColorState();
         _Text = new HotSelectedColorState();
         _Focus = new ColorState();

         // Fill is shown in all six states, so by default both the scroll box and the rows paint a
         // background.
         _Fill.ShowNormal = true;
         _Fill.ShowDisabled = true;
         _Fill.ShowHot = true;
         _Fill.ShowSelected = true;
         _Fill.ShowDisabledSelected = true;
         _Fill.ShowHotSelected = true;
         // Sets ShowHotCounter the same way the hot-visibility setters do, because hot fill starts
         // out shown.
         this.ShowHotCounter.Value = true;

         // Border is hidden in all six states. None of the theme subclasses here change these
         // flags, so they only change through the Show*Border setters or Copy. Bordered and
         // ShowBorderChanged both depend on this group.
         _Border.ShowNormal = false;
         _Border.ShowDisabled = false;
         _Border.ShowHot = false;
         _Border.ShowSelected = false;
         _Border.ShowDisabledSelected = false;
         _Border.ShowHotSelected = false;

         // Text is shown in every state, just like fill.
         _Text.ShowNormal = true;
         _Text.ShowDisabled = true;
         _Text.ShowHot = true;
         _Text.ShowSelected = true;
         _Text.ShowDisabledSelected = true;
         _Text.ShowHotSelected = true;
         this.ShowHotCounter.Value = true;
      }

      /// <summary>
      /// Casts its argument to ListBoxColors. Passing any other ControlColors throws
      /// InvalidCastException. The four field references are never reassigned, so each group calls
      /// Copy with its counterpart while keeping its own instance. As a result, handlers attached
      /// through ShowBorderChanged stay attached to the same _Border object.
      /// </summary>
      protected override void InternalCopy(
         ControlColors aControlColors)
      {
         ListBoxColors lListBoxColors = 
            (ListBoxColors)aControlColors;

         _Fill.Copy(lListBoxColors._Fill); 
         _Border.Copy(lListBoxColors._Border); 
         _Text.Copy(lListBoxColors._Text);
         _Focus.Copy(lListBoxColors._Focus); 
      }

      public override void AfterApply(
         Control aControl)
      {
         // The cast throws InvalidCastException if aControl is not a ListBox. Apply in the theme
         // subclasses makes the same cast.
         ListBox lListBox = (ListBox)aControl;

         // The scroll box receives only the normal and disabled fill and border, with their
         // visibility flags. Hot and selected states have no counterpart on the scroll box.
         ScrollBox lScrollBox = lListBox.ScrollBox;
         lScrollBox.Colors.Fill = _Fill.Normal;
         lScrollBox.Colors.DisabledFill = _Fill.Disabled;
         lScrollBox.Colors.Border = _Border.Normal;
         lScrollBox.Colors.DisabledBorder = _Border.Disabled;
         lScrollBox.Colors.ShowFill = _Fill.ShowNormal;
         lScrollBox.Colors.ShowDisabledFill = _Fill.ShowDisabled;
         lScrollBox.Colors.ShowBorder = _Border.ShowNormal;
         lScrollBox.Colors.ShowDisabledBorder = _Border.ShowDisabled;

         // Writes into whatever RowColors object the controller holds when this runs. The row's
         // Border, DisabledBorder, ShowBorder, ShowHotBorder and ShowDisabledBorder are not set
         // here, so they keep that object's own values. Likewise, HotSelected fill and text are
         // never passed on.
         ListBoxColonnade lController = lListBox.Controller;
         lController.RowColors.Fill = _Fill.Normal;
         lController.RowColors.HotFill = _Fill.Hot;
         lController.RowColors.DisabledFill = _Fill.Disabled;
         lController.RowColors.SelectedFill = _Fill.Selected;
         lController.RowColors.DisabledSelectedFill = _Fill.DisabledSelected;
         lController.RowColors.ShowFill = _Fill.ShowNormal;
         lController.RowColors.ShowHotFill = _Fill.ShowHot;
         lController.RowColors.ShowDisabledFill = _Fill.ShowDisabled;
         lController.RowColors.ShowSelectedFill = _Fill.ShowSelected;
         lController.RowColors.ShowDisabledSelectedFill = _Fill.ShowDisabledSelected;
         lController.RowColors.Text = _Text.Normal;
         lController.RowColors.HotText = _Text.Hot;
         lController.RowColors.DisabledText = _Text.Disabled;
         lController.RowColors.SelectedText = _Text.Selected;
         lController.RowColors.DisabledSelectedText = _Text.DisabledSelected;
         lController.RowColors.ShowText = _Text.ShowNormal;
         lController.RowColors.ShowHotText = _Text.ShowHot;
         lController.RowColors.ShowDisabledText = _Text.ShowDisabled;
         lController.RowColors.ShowSelectedText = _Text.ShowSelected;
         lController.RowColors.ShowDisabledSelectedText = _Text.ShowDisabledSelected;
         lController.RowColors.Focus = _Focus.Normal;
         lController.RowColors.ShowFocus = _Focus.ShowNormal;
         lController.RowColors.HotBorder = _Border.Hot;
         lController.RowColors.SelectedBorder = _Border.Selected;
         lController.RowColors.DisabledSelectedBorder = _Border.DisabledSelected;
         lController.RowColors.ShowSelectedBorder = _Border.ShowSelected;
         lController.RowColors.ShowDisabledSelectedBorder = _Border.ShowDisabledSelected;
      }

      /// <summary>
      /// Pattern shared by every property below: the getter reads one field of a state group; the
      /// setter writes that field and then raises TriggerChanged. Setting a value equal to the
      /// current one still raises the change.
      /// </summary>
      public Color Fill 
      {get{return _Fill.Normal;} set {_Fill.Normal = value; TriggerChanged();}}

      public Color HotFill
      {get{return _Fill.Hot;} set {_Fill.Hot = value; TriggerChanged();}}

      public Color DisabledFill
      {get{return _Fill.Disabled;} set {_Fill.Disabled = value; TriggerChanged();}}

      public Color SelectedFill 
      {get{return _Fill.Selected;} set {_Fill.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedFill
      {get{return _Fill.DisabledSelected;} set {_Fill.DisabledSelected = value; TriggerChanged();}}

      public Color HotSelectedFill
      {get{return _Fill.HotSelected;} set {_Fill.HotSelected = value; TriggerChanged();}}

      public bool ShowFill
      {get{return _Fill.ShowNormal;} set {_Fill.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// Besides the flag, this also writes ShowHotCounter.Value. For example, setting ShowHotFill
      /// to false sets the counter to false even if ShowHotText is still true. The counter holds
      /// whichever hot flag was written last.
      /// </summary>
      public bool ShowHotFill
      {get{return _Fill.ShowHot;} set {_Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledFill
      {get{return _Fill.ShowDisabled;} set {_Fill.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedFill
      {get{return _Fill.ShowSelected;} set {_Fill.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedFill
      {get{return _Fill.ShowDisabledSelected;} set {_Fill.ShowDisabledSelected = value; TriggerChanged();}}

      /// <summary>
      /// The hot-selected flag drives ShowHotCounter too, the same way the hot flags do.
      /// </summary>
      public bool ShowHotSelectedFill
      {get{return _Fill.ShowHotSelected;} set {_Fill.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public Color Border 
      {get{return _Border.Normal;} set {_Border.Normal = value; TriggerChanged();}}

      public Color HotBorder
      {get{return _Border.Hot;} set {_Border.Hot = value; TriggerChanged();}}

      public Color DisabledBorder
      {get{return _Border.Disabled;} set {_Border.Disabled = value; TriggerChanged();}}

      public Color SelectedBorder
      {get{return _Border.Selected;} set {_Border.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedBorder
      {get{return _Border.DisabledSelected;} set {_Border.DisabledSelected = value; TriggerChanged();}}

      public Color HotSelectedBorder
      {get{return _Border.HotSelected;} set {_Border.HotSelected = value; TriggerChanged();}}

      public bool ShowBorder
      {get{return _Border.ShowNormal;} set {_Border.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// Feeds ShowHotCounter, just like the other hot flags. However, _Border.ShowHot itself is
      /// not copied to the rows by AfterApply.
      /// </summary>
      public bool ShowHotBorder
      {get{return _Border.ShowHot;} set {_Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledBorder
      {get{return _Border.ShowDisabled;} set {_Border.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedBorder
      {get{return _Border.ShowSelected;} set {_Border.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedBorder
      {get{return _Border.ShowDisabledSelected;} set {_Border.ShowDisabledSelected = value; TriggerChanged();}}

      public bool ShowHotSelectedBorder
      {get{return _Border.ShowHotSelected;} set {_Border.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public Color Text 
      {get{return _Text.Normal;} set {_Text.Normal = value; TriggerChanged();}}

      public Color HotText
      {get{return _Text.Hot;} set {_Text.Hot = value; TriggerChanged();}}

      public Color DisabledText
      {get{return _Text.Disabled;} set {_Text.Disabled = value; TriggerChanged();}}

      public Color SelectedText
      {get{return _Text.Selected;} set {_Text.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedText
      {get{return _Text.DisabledSelected;} set {_Text.DisabledSelected = value; TriggerChanged();}}

      public Color HotSelectedText
      {get{return _Text.HotSelected;} set {_Text.HotSelected = value; TriggerChanged();}}

      public bool ShowText
      {get{return _Text.ShowNormal;} set {_Text.ShowNormal = value; TriggerChanged();}}

      public bool ShowHotText
      {get{return _Text.ShowHot;} set {_Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledText
      {get{return _Text.ShowDisabled;} set {_Text.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedText
      {get{return _Text.ShowSelected;} set {_Text.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedText
      {get{return _Text.ShowDisabledSelected;} set {_Text.ShowDisabledSelected = value; TriggerChanged();}}

      public bool ShowHotSelectedText
      {get{return _Text.ShowHotSelected;} set {_Text.ShowHotSelected = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public Color Focus
      {get{return _Focus.Normal;} set {_Focus.Normal = value; TriggerChanged();}}

      public bool ShowFocus
      {get{return _Focus.ShowNormal;} set {_Focus.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// Read-only. It returns _Border.Show, and nothing here raises TriggerChanged for it.
      /// </summary>
      public bool Bordered
      {get{return _Border.Show;}}

      /// <summary>
      /// Has no backing delegate of its own. Adding or removing a handler goes straight to
      /// _Border.ShowChanged, so handlers are raised by the border group itself.
      /// </summary>
      public event ColorsShowChangedDelegate ShowBorderChanged
      {add{_Border.ShowChanged += value;} remove{_Border.ShowChanged -= value;}}
   }

   /// <summary>
   /// A preset blue palette. Each of its 19 assignments goes through a public setter, so
   /// TriggerChanged fires once per color while the object is being built. Visibility flags keep
   /// the base defaults, so the border stays hidden.
   /// </summary>
   public class BlueXPThemeListBoxColors : ListBoxColors
   {
      public BlueXPThemeListBoxColors() : base()
      {
         this.Fill = Color.White;
         this.HotFill = Color.FromArgb(230, 238, 252);
         this.DisabledFill = Color.White;
         this.SelectedFill = Color.FromArgb(49, 106, 197);
         this.DisabledSelectedFill = Color.FromArgb(197, 194, 184);
         this.HotSelectedFill = Color.FromArgb(49, 106, 197);
         this.Border = Color.FromArgb(197, 194, 184);
         this.HotBorder = Color.FromArgb(49, 106, 197);
         this.DisabledBorder = Color.FromArgb(197, 194, 184);
         this.SelectedBorder = Color.FromArgb(49, 106, 197);
         this.DisabledSelectedBorder = Color.FromArgb(197, 194, 184);
         this.HotSelectedBorder = Color.FromArgb(49, 106, 197);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(197, 194, 184);
         this.SelectedText = Color.White;
         this.DisabledSelectedText = Color.White;
         this.HotSelectedText = Color.White;
         this.Focus = Color.FromArgb(206, 149, 58);
      }

      /// <summary>
      /// Does not call the base Apply. It puts new blue-theme row and scroll box color objects on
      /// the list box, replacing the objects it held before. From then on, later writes, such as
      /// those made by AfterApply, land on the new objects.
      /// </summary>
      public override void Apply(
         Control aControl)
      {
         ListBox lListBox = (ListBox)aControl;
         lListBox.Controller.RowColors = new BlueXPThemeListBoxRowColors();
         lListBox.ScrollBox.Colors = new BlueXPThemeScrollBoxColors();
      }
   }

   /// <summary>
   /// Preset olive-green palette, built the same way as the blue one, through the public setters
   /// with default visibility.
   /// </summary>
   public class HomesteadXPThemeListBoxColors : ListBoxColors
   {
      public HomesteadXPThemeListBoxColors() : base()
      {
         this.Fill = Color.FromArgb(252, 252, 249);
         this.HotFill = Color.FromArgb(228, 231, 217);
         this.DisabledFill = Color.FromArgb(252, 252, 249);
         this.SelectedFill = Color.FromArgb(147, 160, 112);
         this.DisabledSelectedFill = Color.FromArgb(197, 194, 184);
         this.HotSelectedFill = Color.FromArgb(147, 160, 112);
         this.Border = Color.FromArgb(197, 194, 184);
         this.HotBorder = Color.FromArgb(147, 160, 112);
         this.DisabledBorder = Color.FromArgb(197, 194, 184);
         this.SelectedBorder = Color.FromArgb(147, 160, 112);
         this.DisabledSelectedBorder = Color.FromArgb(197, 194, 184);
         this.HotSelectedBorder = Color.FromArgb(147, 160, 112);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(149, 149, 151);
         this.SelectedText = Color.White;
         this.DisabledSelectedText = Color.FromArgb(252, 252, 249);
         this.HotSelectedText = Color.White;
         this.Focus = Color.FromArgb(108, 95, 143);
      }

      /// <summary>
      /// Swaps in the Homestead row and scroll box color objects, as in the blue theme.
      /// </summary>
      public override void Apply(
         Control aControl)
      {
         ListBox lListBox = (ListBox)aControl;
         lListBox.Controller.RowColors = new HomesteadXPThemeListBoxRowColors();
         lListBox.ScrollBox.Colors = new HomesteadXPThemeScrollBoxColors();
      }
   }

   /// <summary>
   /// Preset grey palette. Here selected text is black, and the border uses the same grey in its
   /// normal, hot and disabled states.
   /// </summary>
   public class MetallicXPThemeListBoxColors : ListBoxColors
   {
      public MetallicXPThemeListBoxColors() : base()
      {
         this.Fill = Color.White;
         this.HotFill = Color.FromArgb(229, 228, 232);
         this.DisabledFill = Color.White;
         this.SelectedFill = Color.FromArgb(178, 180, 191);
         this.DisabledSelectedFill = Color.FromArgb(194, 197, 212);
         this.HotSelectedFill = Color.FromArgb(178, 180, 191);
         this.Border = Color.FromArgb(169, 171, 181);
         this.HotBorder = Color.FromArgb(169, 171, 181);
         this.DisabledBorder = Color.FromArgb(169, 171, 181);
         this.SelectedBorder = Color.FromArgb(178, 180, 191);
         this.DisabledSelectedBorder = Color.FromArgb(194, 197, 212);
         this.HotSelectedBorder = Color.FromArgb(169, 171, 181);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(149, 149, 151);
         this.SelectedText = Color.Black;
         this.DisabledSelectedText = Color.White;
         this.HotSelectedText = Color.Black;
         this.Focus = Color.FromArgb(178, 180, 191);
      }

      /// <summary>
      /// Swaps in the Metallic row and scroll box color objects.
      /// </summary>
      public override void Apply(
         Control aControl)
      {
         ListBox lListBox = (ListBox)aControl;
         lListBox.Controller.RowColors = new MetallicXPThemeListBoxRowColors();
         lListBox.ScrollBox.Colors = new MetallicXPThemeScrollBoxColors();
      }
   }

   /// <summary>
   /// Has no colors of its own. It copies everything, including visibility flags, from the shared
   /// instance at TackleBox.Colors.XPThemeListBoxColors.
   /// </summary>
   public class XPThemeListBoxColors : ListBoxColors
   {
      public XPThemeListBoxColors() : base()
      {
         this.Copy(TackleBox.Colors.XPThemeListBoxColors);
      }

      /// <summary>
      /// Copies from the shared instance again, so this object picks up whatever that instance now
      /// holds.
      /// </summary>
      public override void SystemColorsChanged()
      {
         this.Copy(TackleBox.Colors.XPThemeListBoxColors);
      }

      /// <summary>
      /// Installs XP row and scroll box color objects, which in turn copy their values from
      /// TackleBox.Colors.
      /// </summary>
      public override void Apply(
         Control aControl)
      {
         ListBox lListBox = (ListBox)aControl;
         lListBox.Controller.RowColors = new XPThemeListBoxRowColors();
         lListBox.ScrollBox.Colors = new XPThemeScrollBoxColors();
      }
   }

   /// <summary>
   /// Colors for a single list row. It has five states per group and no HotSelected state, which
   /// matches what ListBoxColors.AfterApply fills in.
   /// </summary>
   public class ListBoxRowColors : ControlColors
   {
      private DisabledSelectedColorState _Fill;
      private DisabledSelectedColorState _Border;
      private DisabledSelectedColorState _Text;
      /// <summary>
      /// A HotColorState, but only Normal and ShowNormal are exposed, as the row's focus color and
      /// its visibility.
      /// </summary>
      private HotColorState _Focus;

      /// <summary>
      /// Row defaults: fill and text are shown in every state, and border is shown only when hot.
      /// ShowHotCounter is set to true, matching the hot flags.
      /// </summary>
      public ListBoxRowColors() : base()
      {
         _Fill = new DisabledSelectedColorState();
         _Border = new DisabledSelectedColorState();
         _Text = new DisabledSelectedColorState();
         _Focus = new HotColorState();

         _Fill.ShowNormal = true;
         _Fill.ShowDisabled = true;
         _Fill.ShowHot = true;
         _Fill.ShowDisabledSelected = true;
         _Fill.ShowSelected = true;
         this.ShowHotCounter.Value = true;

         // Only the hot border starts visible. ListBoxColors.AfterApply supplies HotBorder but not
         // ShowHotBorder, so this default is what decides whether the hot border is drawn.
         _Border.ShowNormal = false;
         _Border.ShowDisabled = false;
         _Border.ShowHot = true;
         _Border.ShowDisabledSelected = false;
         _Border.ShowSelected = false;
         this.ShowHotCounter.Value = true;

         _Text.ShowNormal = true;
         _Text.ShowDisabled = true;
         _Text.ShowHot = true;
         _Text.ShowDisabledSelected = true;
         _Text.ShowSelected = true;
         this.ShowHotCounter.Value = true;
      }

      /// <summary>
      /// Same scheme as ListBoxColors.InternalCopy. A non-ListBoxRowColors argument throws
      /// InvalidCastException, and each group calls Copy with its counterpart while keeping its own
      /// instance.
      /// </summary>
      protected override void InternalCopy(
         ControlColors aControlColors)
      {
         ListBoxRowColors lListBoxRowColors = 
            (ListBoxRowColors)aControlColors;

         _Fill.Copy(lListBoxRowColors._Fill); 
         _Border.Copy(lListBoxRowColors._Border); 
         _Text.Copy(lListBoxRowColors._Text);
         _Focus.Copy(lListBoxRowColors._Focus); 
      }

      /// <summary>
      /// Same pattern as above: the getter reads a state-group field; the setter writes it and
      /// calls TriggerChanged.
      /// </summary>
      public Color Fill
      {get{return _Fill.Normal;} set {_Fill.Normal = value; TriggerChanged();}}

      public Color HotFill
      {get{return _Fill.Hot;} set {_Fill.Hot = value; TriggerChanged();}}

      public Color DisabledFill
      {get{return _Fill.Disabled;} set {_Fill.Disabled = value; TriggerChanged();}}

      public Color SelectedFill
      {get{return _Fill.Selected;} set {_Fill.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedFill
      {get{return _Fill.DisabledSelected;} set {_Fill.DisabledSelected = value; TriggerChanged();}}

      public bool ShowFill
      {get{return _Fill.ShowNormal;} set {_Fill.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// Like the other hot flags, this also writes ShowHotCounter.Value, so the last hot flag set
      /// decides the counter.
      /// </summary>
      public bool ShowHotFill
      {get{return _Fill.ShowHot;} set {_Fill.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledFill
      {get{return _Fill.ShowDisabled;} set {_Fill.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedFill
      {get{return _Fill.ShowSelected;} set {_Fill.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedFill
      {get{return _Fill.ShowDisabledSelected;} set {_Fill.ShowDisabledSelected = value; TriggerChanged();}}

      public Color Border 
      {get{return _Border.Normal;} set {_Border.Normal = value; TriggerChanged();}}

      public Color HotBorder
      {get{return _Border.Hot;} set {_Border.Hot = value; TriggerChanged();}}

      public Color DisabledBorder
      {get{return _Border.Disabled;} set {_Border.Disabled = value; TriggerChanged();}}

      public Color SelectedBorder
      {get{return _Border.Selected;} set {_Border.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedBorder
      {get{return _Border.DisabledSelected;} set {_Border.DisabledSelected = value; TriggerChanged();}}

      public bool ShowBorder
      {get{return _Border.ShowNormal;} set {_Border.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// The border's hot flag feeds ShowHotCounter too.
      /// </summary>
      public bool ShowHotBorder
      {get{return _Border.ShowHot;} set {_Border.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledBorder
      {get{return _Border.ShowDisabled;} set {_Border.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedBorder
      {get{return _Border.ShowSelected;} set {_Border.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedBorder
      {get{return _Border.ShowDisabledSelected;} set {_Border.ShowDisabledSelected = value; TriggerChanged();}}

      public Color Text 
      {get{return _Text.Normal;} set {_Text.Normal = value; TriggerChanged();}}

      public Color HotText
      {get{return _Text.Hot;} set {_Text.Hot = value; TriggerChanged();}}

      public Color DisabledText
      {get{return _Text.Disabled;} set {_Text.Disabled = value; TriggerChanged();}}

      public Color SelectedText
      {get{return _Text.Selected;} set {_Text.Selected = value; TriggerChanged();}}

      public Color DisabledSelectedText
      {get{return _Text.DisabledSelected;} set {_Text.DisabledSelected = value; TriggerChanged();}}

      public bool ShowText
      {get{return _Text.ShowNormal;} set {_Text.ShowNormal = value; TriggerChanged();}}

      /// <summary>
      /// The last of the three hot flags that write ShowHotCounter.Value.
      /// </summary>
      public bool ShowHotText
      {get{return _Text.ShowHot;} set {_Text.ShowHot = value; ShowHotCounter.Value = value; TriggerChanged();}}

      public bool ShowDisabledText
      {get{return _Text.ShowDisabled;} set {_Text.ShowDisabled = value; TriggerChanged();}}

      public bool ShowSelectedText
      {get{return _Text.ShowSelected;} set {_Text.ShowSelected = value; TriggerChanged();}}

      public bool ShowDisabledSelectedText
      {get{return _Text.ShowDisabledSelected;} set {_Text.ShowDisabledSelected = value; TriggerChanged();}}

      public Color Focus
      {get{return _Focus.Normal;} set {_Focus.Normal = value; TriggerChanged();}}

      public bool ShowFocus
      {get{return _Focus.ShowNormal;} set {_Focus.ShowNormal = value; TriggerChanged();}}
   }

   /// <summary>
   /// Preset blue row palette. Its hot, selected and focus colors match BlueXPThemeListBoxColors.
   /// The row's own Border and DisabledBorder are set only here, since AfterApply never overwrites
   /// them.
   /// </summary>
   public class BlueXPThemeListBoxRowColors : ListBoxRowColors
   {
      public BlueXPThemeListBoxRowColors() : base()
      {
         this.Fill = Color.White;
         this.HotFill = Color.FromArgb(230, 238, 252);
         this.DisabledFill = Color.White;
         this.SelectedFill = Color.FromArgb(49, 106, 197);
         this.DisabledSelectedFill = Color.FromArgb(197, 194, 184);
         this.Border = Color.FromArgb(138, 134, 122);
         this.DisabledBorder = Color.White;
         this.HotBorder = Color.FromArgb(49, 106, 197);
         this.SelectedBorder = Color.FromArgb(49, 106, 197);
         this.DisabledSelectedBorder = Color.FromArgb(197, 194, 184);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(197, 194, 184);
         this.SelectedText = Color.White;
         this.DisabledSelectedText = Color.White;
         this.Focus = Color.FromArgb(206, 149, 58);
      }
   }

   /// <summary>
   /// Preset Homestead row palette, matching the Homestead list box colors for the states they
   /// share.
   /// </summary>
   public class HomesteadXPThemeListBoxRowColors : ListBoxRowColors
   {
      public HomesteadXPThemeListBoxRowColors() : base()
      {
         this.Fill = Color.FromArgb(252, 252, 249);
         this.HotFill = Color.FromArgb(228, 231, 217);
         this.DisabledFill = Color.FromArgb(252, 252, 249);
         this.SelectedFill = Color.FromArgb(147, 160, 112);
         this.DisabledSelectedFill = Color.FromArgb(197, 194, 184);
         this.Border = Color.FromArgb(138, 134, 122);
         this.DisabledBorder = Color.FromArgb(252, 252, 249);
         this.HotBorder = Color.FromArgb(147, 160, 112);
         this.SelectedBorder = Color.FromArgb(147, 160, 112);
         this.DisabledSelectedBorder = Color.FromArgb(197, 194, 184);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(149, 149, 151);
         this.SelectedText = Color.White;
         this.DisabledSelectedText = Color.FromArgb(252, 252, 249);
         this.Focus = Color.FromArgb(108, 95, 143);
      }
   }

   /// <summary>
   /// Preset Metallic row palette. Selected and disabled-selected text are both black.
   /// </summary>
   public class MetallicXPThemeListBoxRowColors : ListBoxRowColors
   {
      public MetallicXPThemeListBoxRowColors() : base()
      {
         this.Fill = Color.White;
         this.HotFill = Color.FromArgb(229, 228, 232);
         this.DisabledFill = Color.White;
         this.SelectedFill = Color.FromArgb(178, 180, 191);
         this.DisabledSelectedFill = Color.FromArgb(194, 197, 212);
         this.Border = Color.FromArgb(128, 128, 128);
         this.DisabledBorder = Color.White;
         this.HotBorder = Color.FromArgb(169, 171, 181);
         this.SelectedBorder = Color.FromArgb(178, 180, 191);
         this.DisabledSelectedBorder = Color.FromArgb(194, 197, 212);
         this.Text = Color.Black;
         this.HotText = Color.Black;
         this.DisabledText = Color.FromArgb(149, 149, 151);
         this.SelectedText = Color.Black;
         this.DisabledSelectedText = Color.Black;
         this.Focus = Color.FromArgb(178, 180, 191);
      }
   }

   /// <summary>
   /// Copies from the shared instance at TackleBox.Colors.XPThemeListBoxRowColors at construction
   /// and again on SystemColorsChanged.
   /// </summary>
   public class XPThemeListBoxRowColors : ListBoxRowColors
   {
      public XPThemeListBoxRowColors() : base()
      {
         this.Copy(TackleBox.Colors.XPThemeListBoxRowColors);
      }

      public override void SystemColorsChanged()
      {
         this.Copy(TackleBox.Colors.XPThemeListBoxRowColors);
      }
   }

   /// <summary>
   /// Turns row colors into brushes. It has fill and text brushes for five states, and no border or
   /// focus brushes.
   /// </summary>
   public class ListBoxRowBrushes 
   {
      /// <summary>
      /// A stored reference, not a snapshot. Color changes made later are picked up the next time a
      /// brush is read.
      /// </summary>
      private ListBoxRowColors _Colors;

      /// <summary>
      /// The reference is kept as given and not checked. If it is null, the constructor succeeds
      /// and the first brush read throws NullReferenceException.
      /// </summary>
      public ListBoxRowBrushes(
         ListBoxRowColors aListBoxRowColors) : base()
      {
         _Colors = aListBoxRowColors;
      }

      /// <summary>
      /// Every read creates a new SolidBrush from the current color, so reading twice gives two
      /// brushes. SolidBrush holds a GDI+ handle that is released by Dispose, so the caller owns
      /// each brush it reads.
      /// </summary>
      public Brush Fill 
      {get {return new SolidBrush(_Colors.Fill);}}

      public Brush HotFill 
      {get {return new SolidBrush(_Colors.HotFill);}}

      public Brush DisabledFill 
      {get {return new SolidBrush(_Colors.DisabledFill);}}

      public Brush DisabledSelectedFill 
      {get {return new SolidBrush(_Colors.DisabledSelectedFill);}}
      
      public Brush SelectedFill 
      {get {return new SolidBrush(_Colors.SelectedFill);}}

      public Brush Text
      {get {return new SolidBrush(_Colors.Text);}}

      public Brush HotText
      {get {return new SolidBrush(_Colors.HotText);}}

      public Brush DisabledText
      {get {return new SolidBrush(_Colors.DisabledText);}}

      public Brush DisabledSelectedText
      {get {return new SolidBrush(_Colors.DisabledSelectedText);}}

      /// <summary>
      /// Brush for selected-row text; it is a new brush on every read, like the others.
      /// </summary>
      public Brush SelectedText
      {get {return new SolidBrush(_Colors.SelectedText);}}
   }
}

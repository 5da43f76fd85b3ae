/*
 * Registers the default styles, popup menu controller, painters, paint planners, data comparers
 * and data formatters that the library looks up by type. A static constructor runs every
 * registration method in a fixed order the first time any member of the class is touched, so
 * nothing is registered before then. TriggerRegistration has an empty body, and calling it serves
 * only to make that static constructor run at a chosen moment. Every call passes Type objects, not
 * instances, so creating the registered classes is left to each registry.
 */
using System.Drawing;
using System;

namespace quavono
{
	/// <summary>
	/// Sealed, with only a private instance constructor, so the class can be neither derived from
	/// nor instantiated; all its work happens in the static constructor.
	/// </summary>
	public sealed class Registration
	{
		/// <summary>
		/// Blocks instances; the class keeps no instance state.
		/// </summary>
		private Registration()
		{
		}
		
		/// <summary>
		/// The runtime runs this at most once, before the first static member is used, so these
		/// registrations happen once; an exception thrown here would surface as a
		/// TypeInitializationException and leave the type unusable.
		/// </summary>
		static Registration()
		{
			RegisterDefaultGridBagStyle();
			RegisterDefaultMenuStyle();
			RegisterDefaultPopupMenuController();
			RegisterPainters();
			RegisterPaintPlanners();
			RegisterDataComparers();
			RegisterDataFormatters();
		}

		/// <summary>
		/// This method and the next two each hand one type to its registry through RegisterDefault
		/// rather than Register, so no key type is paired with it.
		/// </summary>
		private static void RegisterDefaultGridBagStyle()
		{
			GridBagStyleRegistry.RegisterDefault(typeof(FlatlandGridBagStyle));
		}

		private static void RegisterDefaultMenuStyle()
		{
			MenuStyleRegistry.RegisterDefault(typeof(FlatlandMenuStyle));
		}


		private static void RegisterDefaultPopupMenuController()
		{
			PopupMenuControllerRegistry.RegisterDefault(typeof(PopupMenuController));
		}
	
		/// <summary>
		/// Each call pairs a control or overlay type, the first argument, with the painter type
		/// used to draw it, the second argument.
		/// </summary>
		private static void RegisterPainters()
		{
			PainterRegistry.Register(typeof(ControlOverlay), typeof(ControlOverlayPainter));
			// Types such as DragOverlay, GridBag, ListBox and PopupMenu are paired with
			// NullPainter, so they still get an explicit entry in the painter registry like every
			// other type in this list.
			PainterRegistry.Register(typeof(DragOverlay), typeof(NullPainter));
			PainterRegistry.Register(typeof(PopupOverlay), typeof(PopupOverlayPainter));
			PainterRegistry.Register(typeof(PopupShadow), typeof(PopupShadowPainter));

			PainterRegistry.Register(typeof(BasicPopup), typeof(BasicPopupPainter));
			PainterRegistry.Register(typeof(CheckBox), typeof(CheckBoxPainter));
			PainterRegistry.Register(typeof(ColumnHeader), typeof(ColumnHeaderPainter));
			PainterRegistry.Register(typeof(ColumnButton), typeof(ColumnButtonPainter));
			PainterRegistry.Register(typeof(ColumnSplitter), typeof(ColumnSplitterPainter));
			PainterRegistry.Register(typeof(ColorRowControl), typeof(NullPainter));
			PainterRegistry.Register(typeof(ColorSwatch), typeof(ColorSwatchPainter));
			PainterRegistry.Register(typeof(ColorPicker), typeof(ColorPickerPainter));
			PainterRegistry.Register(typeof(Container), typeof(ContainerPainter));
			PainterRegistry.Register(typeof(ContainerCell), typeof(ContainerCellPainter));
			PainterRegistry.Register(typeof(ControlShadow), typeof(ControlShadowPainter));
			PainterRegistry.Register(typeof(DownDivider), typeof(DownDividerPainter));
			PainterRegistry.Register(typeof(DropDownButton), typeof(DropDownButtonPainter));
			PainterRegistry.Register(typeof(DropDownLens), typeof(NullPainter));
			PainterRegistry.Register(typeof(DropDownPopup), typeof(DropDownPopupPainter));
			PainterRegistry.Register(typeof(DropDownList), typeof(DropDownListPainter));
			PainterRegistry.Register(typeof(HorizontalScrollBar), typeof(HorizontalScrollBarPainter));
			PainterRegistry.Register(typeof(HorizontalScrollThumb), typeof(HorizontalScrollThumbPainter));
			PainterRegistry.Register(typeof(GridBag), typeof(NullPainter));
			PainterRegistry.Register(typeof(Label), typeof(LabelPainter));
			PainterRegistry.Register(typeof(LeftDivider), typeof(LeftDividerPainter));
			PainterRegistry.Register(typeof(LeftRightDivider), typeof(LeftRightDividerPainter));
			PainterRegistry.Register(typeof(ListBox), typeof(NullPainter));
			PainterRegistry.Register(typeof(ListBoxRow), typeof(ListBoxRowPainter));
			PainterRegistry.Register(typeof(ListView), typeof(ListViewPainter));
			PainterRegistry.Register(typeof(MatrixCell), typeof(MatrixCellPainter));
			PainterRegistry.Register(typeof(Menubar), typeof(MenubarPainter));
			PainterRegistry.Register(typeof(MenuButton), typeof(MenuButtonPainter));
			PainterRegistry.Register(typeof(MenuItemButton), typeof(MenuItemButtonPainter));
			PainterRegistry.Register(typeof(MenuItemButtonSeparator), typeof(MenuItemButtonSeparatorPainter));
			PainterRegistry.Register(typeof(MenuPopup), typeof(MenuPopupPainter));
			PainterRegistry.Register(typeof(NullDivider), typeof(NullPainter));
			PainterRegistry.Register(typeof(Pan), typeof(PanPainter));
			PainterRegistry.Register(typeof(PopupMenu), typeof(NullPainter));
			PainterRegistry.Register(typeof(PopupMenuPopup), typeof(PopupMenuPopupPainter));
			PainterRegistry.Register(typeof(RadioButton), typeof(RadioButtonPainter));
			PainterRegistry.Register(typeof(RightDivider), typeof(RightDividerPainter));
			PainterRegistry.Register(typeof(ScrollBox), typeof(ScrollBoxPainter));
			PainterRegistry.Register(typeof(ScrollBoxArranger), typeof(NullPainter));
			// The four scroll button types share one painter type, so a change to
			// ScrollButtonPainter changes how all four are drawn.
			PainterRegistry.Register(typeof(ScrollLeftButton), typeof(ScrollButtonPainter));
			PainterRegistry.Register(typeof(ScrollRightButton), typeof(ScrollButtonPainter));
			PainterRegistry.Register(typeof(ScrollUpButton), typeof(ScrollButtonPainter));
			PainterRegistry.Register(typeof(ScrollDownButton), typeof(ScrollButtonPainter));
			PainterRegistry.Register(typeof(SystemButton), typeof(SystemButtonPainter));
			PainterRegistry.Register(typeof(TextControl), typeof(TextControlPainter));
			PainterRegistry.Register(typeof(TextBox), typeof(TextBoxPainter));
			PainterRegistry.Register(typeof(TextBoxDropDown), typeof(TextBoxDropDownPainter));
			PainterRegistry.Register(typeof(TextBoxPopup), typeof(TextBoxPopupPainter));
			PainterRegistry.Register(typeof(TextButton), typeof(TextButtonPainter));
			PainterRegistry.Register(typeof(TreeViewNode), typeof(TreeViewNodePainter));
			PainterRegistry.Register(typeof(ToolButton), typeof(ToolButtonPainter));
			PainterRegistry.Register(typeof(ToolDropDown), typeof(NullPainter));
			PainterRegistry.Register(typeof(ToolDropDownPopup), typeof(ToolDropDownPopupPainter));
			PainterRegistry.Register(typeof(HorizontalToolSeparator), typeof(HorizontalToolSeparatorPainter));
			PainterRegistry.Register(typeof(VerticalToolSeparator), typeof(VerticalToolSeparatorPainter));
			PainterRegistry.Register(typeof(UpDivider), typeof(UpDividerPainter));
			PainterRegistry.Register(typeof(UpDownDivider), typeof(UpDownDividerPainter));
			PainterRegistry.Register(typeof(VerticalScrollBar), typeof(VerticalScrollBarPainter));
			PainterRegistry.Register(typeof(VerticalScrollThumb), typeof(VerticalScrollThumbPainter));
		}
		
		/// <summary>
		/// Planners are registered by type alone, with no key, and the six calls below reach the
		/// registry in this order.
		/// </summary>
		private static void RegisterPaintPlanners()
		{
			PaintPlannerRegistry.Register(typeof(ControlRefreshPaintPlanner));
			PaintPlannerRegistry.Register(typeof(PopupRefreshPaintPlanner));
			PaintPlannerRegistry.Register(typeof(HotControlPaintPlanner));
			PaintPlannerRegistry.Register(typeof(HotMatrixRowPaintPlanner));
			PaintPlannerRegistry.Register(typeof(ChildAddedPaintPlanner));
			PaintPlannerRegistry.Register(typeof(ChildRemovedPaintPlanner));
		}
		
		/// <summary>
		/// ObjectDataComparer goes in as the default before any per-type comparer; each later call
		/// pairs one value type, such as int or DateTime, with its comparer type.
		/// </summary>
		private static void RegisterDataComparers()
		{
			DataComparerRegistry.RegisterDefault(typeof(ObjectDataComparer));
			DataComparerRegistry.Register(typeof(string), typeof(StringDataComparer));
			DataComparerRegistry.Register(typeof(int), typeof(IntegerDataComparer));
			DataComparerRegistry.Register(typeof(uint), typeof(UnsignedIntegerDataComparer));
			DataComparerRegistry.Register(typeof(float), typeof(FloatDataComparer));
			DataComparerRegistry.Register(typeof(float), typeof(SingleDataComparer));
			DataComparerRegistry.Register(typeof(double), typeof(DoubleDataComparer));
			DataComparerRegistry.Register(typeof(decimal), typeof(DecimalDataComparer));
			DataComparerRegistry.Register(typeof(bool), typeof(BooleanDataComparer));
			DataComparerRegistry.Register(typeof(char), typeof(CharDataComparer));
			DataComparerRegistry.Register(typeof(DateTime), typeof(DateTimeDataComparer));
		}

		/// <summary>
		/// Follows the same pattern as the comparers: ObjectDataFormatter is the default, then each
		/// value type gets a formatter type, including System.Drawing.Color, which is why that
		/// namespace is imported.
		/// </summary>
		private static void RegisterDataFormatters()
		{
			DataFormatterRegistry.RegisterDefault(typeof(ObjectDataFormatter));
			DataFormatterRegistry.Register(typeof(bool), typeof(BooleanDataFormatter));
			DataFormatterRegistry.Register(typeof(char), typeof(CharDataFormatter));
			DataFormatterRegistry.Register(typeof(Color), typeof(ColorDataFormatter));
			DataFormatterRegistry.Register(typeof(DateTime), typeof(DateTimeDataFormatter));
			DataFormatterRegistry.Register(typeof(decimal), typeof(DecimalDataFormatter));
			DataFormatterRegistry.Register(typeof(double), typeof(DoubleDataFormatter));
			DataFormatterRegistry.Register(typeof(float), typeof(FloatDataFormatter));
			DataFormatterRegistry.Register(typeof(int), typeof(IntegerDataFormatter));
			DataFormatterRegistry.Register(typeof(float), typeof(SingleDataFormatter));
			DataFormatterRegistry.Register(typeof(string), typeof(StringDataFormatter));
			DataFormatterRegistry.Register(typeof(uint), typeof(UnsignedIntegerDataFormatter));
		}
		
		/// <summary>
		/// The body is empty, but calling it still makes the runtime run the static constructor
		/// first if it has not run yet, so a caller can force all registrations to happen before
		/// asking any registry for a painter, comparer or formatter.
		/// </summary>
		public static void TriggerRegistration()
		{
		}
	}
}

namespace quavono{
	/// <summary>
	/// Works as a catalogue of ready-made key combinations, exposed only through static get-only
	/// properties. It has no fields, so the class itself caches and shares nothing between reads.
	/// Each property builds a new KeyValue array, with modifiers first and the main key last, and
	/// passes it to a new ShortcutKey. Callers pick a combination by member name, for example
	/// ShortcutKeys.CtrlS, instead of building the array themselves.
	/// </summary>
	public class ShortcutKeys{
		/// <summary>
		/// The only constructor is private, so code outside the class cannot write new
		/// ShortcutKeys(). A class declared outside it cannot derive from it either, because a
		/// derived constructor must chain to an accessible base constructor. The class is not
		/// marked static, so this private constructor is what stops it from being instantiated.
		/// </summary>
		private ShortcutKeys(){}
		   /// <summary>
		   /// Alt plus a letter, A through Z: 26 entries, each a two-element array with Alt at
		   /// index 0 and the letter at index 1. Every read runs the getter again, so reading AltA
		   /// twice gives two separate ShortcutKey objects over two separate arrays, and
		   /// ReferenceEquals on them is false. Whether == or Equals treats them as the same key is
		   /// decided by ShortcutKey, not here.
		   /// </summary>
		   public static ShortcutKey AltA{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.A});}}
		   public static ShortcutKey AltB{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.B});}}
		   public static ShortcutKey AltC{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.C});}}
		   public static ShortcutKey AltD{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.D});}}
		   public static ShortcutKey AltE{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.E});}}
		   public static ShortcutKey AltF{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F});}}
		   public static ShortcutKey AltG{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.G});}}
		   public static ShortcutKey AltH{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.H});}}
		   /// <summary>
		   /// The array is created inside the getter, so the getter keeps no state from one read to
		   /// the next. What it passes to ShortcutKey depends only on which property is read.
		   /// </summary>
		   public static ShortcutKey AltI{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.I});}}
		   public static ShortcutKey AltJ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.J});}}
		   public static ShortcutKey AltK{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.K});}}
		   public static ShortcutKey AltL{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.L});}}
		   public static ShortcutKey AltM{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.M});}}
		   public static ShortcutKey AltN{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.N});}}
		   public static ShortcutKey AltO{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.O});}}
		   public static ShortcutKey AltP{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.P});}}
		   public static ShortcutKey AltQ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.Q});}}
		   public static ShortcutKey AltR{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.R});}}
		   public static ShortcutKey AltS{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.S});}}
		   public static ShortcutKey AltT{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.T});}}
		   public static ShortcutKey AltU{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.U});}}
		   public static ShortcutKey AltV{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.V});}}
		   public static ShortcutKey AltW{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.W});}}
		   public static ShortcutKey AltX{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.X});}}
		   public static ShortcutKey AltY{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.Y});}}
		   /// <summary>
		   /// AltZ closes the Alt group. No Shift-plus-letter group exists in this class, so a
		   /// combination such as Shift and A is not offered here and has to be built through
		   /// ShortcutKey directly.
		   /// </summary>
		   public static ShortcutKey AltZ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.Z});}}
		   /// <summary>
		   /// Ctrl plus a letter, A through Z, again as two elements with the modifier first: CtrlA
		   /// yields {Ctrl, A}. Each member name spells the combination in the same order as its
		   /// array, so the name alone shows which KeyValue member sits at which index.
		   /// </summary>
		   public static ShortcutKey CtrlA{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.A});}}
		   public static ShortcutKey CtrlB{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.B});}}
		   public static ShortcutKey CtrlC{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.C});}}
		   public static ShortcutKey CtrlD{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.D});}}
		   public static ShortcutKey CtrlE{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.E});}}
		   public static ShortcutKey CtrlF{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F});}}
		   public static ShortcutKey CtrlG{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.G});}}
		   public static ShortcutKey CtrlH{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.H});}}
		   public static ShortcutKey CtrlI{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.I});}}
		   public static ShortcutKey CtrlJ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.J});}}
		   public static ShortcutKey CtrlK{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.K});}}
		   public static ShortcutKey CtrlL{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.L});}}
		   public static ShortcutKey CtrlM{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.M});}}
		   /// <summary>
		   /// Entries run alphabetically within each group, which makes a missing letter easy to
		   /// spot. A duplicated name would not slip through either, because two properties with
		   /// the same name in one class fail to compile.
		   /// </summary>
		   public static ShortcutKey CtrlN{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.N});}}
		   public static ShortcutKey CtrlO{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.O});}}
		   public static ShortcutKey CtrlP{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.P});}}
		   public static ShortcutKey CtrlQ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Q});}}
		   public static ShortcutKey CtrlR{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.R});}}
		   public static ShortcutKey CtrlS{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.S});}}
		   public static ShortcutKey CtrlT{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.T});}}
		   public static ShortcutKey CtrlU{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.U});}}
		   public static ShortcutKey CtrlV{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.V});}}
		   public static ShortcutKey CtrlW{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.W});}}
		   public static ShortcutKey CtrlX{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.X});}}
		   public static ShortcutKey CtrlY{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Y});}}
		   /// <summary>
		   /// CtrlZ is the last Ctrl-only letter entry. The groups that follow add a second
		   /// modifier, which grows each array from two elements to three.
		   /// </summary>
		   public static ShortcutKey CtrlZ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Z});}}
		   /// <summary>
		   /// Ctrl+Shift plus a letter: 26 entries of three elements each, in the order Ctrl,
		   /// Shift, letter. Tracing CtrlShiftA, the getter creates {Ctrl, Shift, A} of length 3
		   /// and passes it to the single-argument ShortcutKey constructor. In every array here
		   /// that holds both modifiers, Ctrl comes before Shift, and a new entry keeps its
		   /// neighbours' layout only if it does the same.
		   /// </summary>
		   public static ShortcutKey CtrlShiftA{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.A});}}
		   public static ShortcutKey CtrlShiftB{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.B});}}
		   public static ShortcutKey CtrlShiftC{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.C});}}
		   public static ShortcutKey CtrlShiftD{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.D});}}
		   public static ShortcutKey CtrlShiftE{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.E});}}
		   public static ShortcutKey CtrlShiftF{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F});}}
		   public static ShortcutKey CtrlShiftG{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.G});}}
		   public static ShortcutKey CtrlShiftH{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.H});}}
		   public static ShortcutKey CtrlShiftI{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.I});}}
		   public static ShortcutKey CtrlShiftJ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.J});}}
		   public static ShortcutKey CtrlShiftK{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.K});}}
		   public static ShortcutKey CtrlShiftL{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.L});}}
		   public static ShortcutKey CtrlShiftM{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.M});}}
		   public static ShortcutKey CtrlShiftN{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.N});}}
		   public static ShortcutKey CtrlShiftO{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.O});}}
		   public static ShortcutKey CtrlShiftP{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.P});}}
		   public static ShortcutKey CtrlShiftQ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.Q});}}
		   public static ShortcutKey CtrlShiftR{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.R});}}
		   public static ShortcutKey CtrlShiftS{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.S});}}
		   public static ShortcutKey CtrlShiftT{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.T});}}
		   public static ShortcutKey CtrlShiftU{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.U});}}
		   public static ShortcutKey CtrlShiftV{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.V});}}
		   public static ShortcutKey CtrlShiftW{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.W});}}
		   public static ShortcutKey CtrlShiftX{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.X});}}
		   public static ShortcutKey CtrlShiftY{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.Y});}}
		   /// <summary>
		   /// CtrlShiftZ ends this group. CtrlShiftMinus further down uses the same Ctrl-then-Shift
		   /// order but calls the two-argument ShortcutKey constructor instead.
		   /// </summary>
		   public static ShortcutKey CtrlShiftZ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.Z});}}
		   /// <summary>
		   /// Ctrl+Alt plus a letter: 26 entries ordered Ctrl, Alt, letter, so CtrlAltD produces
		   /// {Ctrl, Alt, D}. Wherever Ctrl and Alt appear together in this class, Ctrl comes
		   /// first; wherever Shift and Alt appear together, Shift comes first. That gives an
		   /// overall modifier order of Ctrl, Shift, Alt, although no entry uses all three.
		   /// </summary>
		   public static ShortcutKey CtrlAltA{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.A});}}
		   public static ShortcutKey CtrlAltB{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.B});}}
		   public static ShortcutKey CtrlAltC{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.C});}}
		   public static ShortcutKey CtrlAltD{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.D});}}
		   public static ShortcutKey CtrlAltE{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.E});}}
		   public static ShortcutKey CtrlAltF{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F});}}
		   public static ShortcutKey CtrlAltG{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.G});}}
		   public static ShortcutKey CtrlAltH{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.H});}}
		   public static ShortcutKey CtrlAltI{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.I});}}
		   public static ShortcutKey CtrlAltJ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.J});}}
		   public static ShortcutKey CtrlAltK{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.K});}}
		   public static ShortcutKey CtrlAltL{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.L});}}
		   public static ShortcutKey CtrlAltM{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.M});}}
		   /// <summary>
		   /// Each name matches its array letter for letter. The name is only the member callers
		   /// refer to: renaming a property leaves its array untouched, and editing the array
		   /// leaves its name untouched, so the two must be changed together to stay in agreement.
		   /// </summary>
		   public static ShortcutKey CtrlAltN{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.N});}}
		   public static ShortcutKey CtrlAltO{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.O});}}
		   public static ShortcutKey CtrlAltP{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.P});}}
		   public static ShortcutKey CtrlAltQ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.Q});}}
		   public static ShortcutKey CtrlAltR{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.R});}}
		   public static ShortcutKey CtrlAltS{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.S});}}
		   public static ShortcutKey CtrlAltT{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.T});}}
		   public static ShortcutKey CtrlAltU{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.U});}}
		   public static ShortcutKey CtrlAltV{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.V});}}
		   public static ShortcutKey CtrlAltW{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.W});}}
		   public static ShortcutKey CtrlAltX{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.X});}}
		   public static ShortcutKey CtrlAltY{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.Y});}}
		   /// <summary>
		   /// The letter groups end here: Alt, Ctrl, Ctrl+Shift and Ctrl+Alt, 104 entries in all (4
		   /// × 26). Shift+Alt is paired with function keys and with Enter, but never with letters.
		   /// </summary>
		   public static ShortcutKey CtrlAltZ{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.Z});}}
		   /// <summary>
		   /// One of only two properties that call the two-argument ShortcutKey constructor,
		   /// passing the text "Ctrl+-" ahead of the key array. The text writes the minus key as
		   /// the character '-' joined to the modifier with '+', while the array names it
		   /// KeyValue.Minus. This class does nothing to keep the two arguments in step, so an edit
		   /// to one must be matched in the other.
		   /// </summary>
		   public static ShortcutKey CtrlMinus{get{return new ShortcutKey("Ctrl+-",new KeyValue[]{KeyValue.Ctrl,KeyValue.Minus});}}
		   /// <summary>
		   /// The same pattern with a second modifier: the text "Ctrl+Shift+-" lists its parts in
		   /// the same order as the array {Ctrl, Shift, Minus}. Changing either argument alone
		   /// would hand ShortcutKey a text and a key list that describe different combinations.
		   /// </summary>
		   public static ShortcutKey CtrlShiftMinus{get{return new ShortcutKey("Ctrl+Shift+-",new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.Minus});}}
		   /// <summary>
		   /// The only entry whose main key is Enter. It puts Shift before Alt, the same order used
		   /// by the Shift+Alt function-key group further down, so both places that combine these
		   /// two modifiers agree.
		   /// </summary>
		   public static ShortcutKey ShiftAltEnter{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.Enter});}}
		   /// <summary>
		   /// Function keys with no modifier, F1 through F24. Each array has a single element, so
		   /// F1 yields {F1} with length 1. These 24 entries are the only ones in the class without
		   /// any modifier.
		   /// </summary>
		   public static ShortcutKey F1{get{return new ShortcutKey(new KeyValue[]{KeyValue.F1});}}
		   public static ShortcutKey F2{get{return new ShortcutKey(new KeyValue[]{KeyValue.F2});}}
		   public static ShortcutKey F3{get{return new ShortcutKey(new KeyValue[]{KeyValue.F3});}}
		   public static ShortcutKey F4{get{return new ShortcutKey(new KeyValue[]{KeyValue.F4});}}
		   public static ShortcutKey F5{get{return new ShortcutKey(new KeyValue[]{KeyValue.F5});}}
		   public static ShortcutKey F6{get{return new ShortcutKey(new KeyValue[]{KeyValue.F6});}}
		   public static ShortcutKey F7{get{return new ShortcutKey(new KeyValue[]{KeyValue.F7});}}
		   public static ShortcutKey F8{get{return new ShortcutKey(new KeyValue[]{KeyValue.F8});}}
		   public static ShortcutKey F9{get{return new ShortcutKey(new KeyValue[]{KeyValue.F9});}}
		   public static ShortcutKey F10{get{return new ShortcutKey(new KeyValue[]{KeyValue.F10});}}
		   public static ShortcutKey F11{get{return new ShortcutKey(new KeyValue[]{KeyValue.F11});}}
		   public static ShortcutKey F12{get{return new ShortcutKey(new KeyValue[]{KeyValue.F12});}}
		   /// <summary>
		   /// The run continues past F12 to F24 in exactly the same shape. Every function-key group
		   /// in this class covers the same 24 keys, F1 to F24, so each modifier group below
		   /// mirrors this one key for key.
		   /// </summary>
		   public static ShortcutKey F13{get{return new ShortcutKey(new KeyValue[]{KeyValue.F13});}}
		   public static ShortcutKey F14{get{return new ShortcutKey(new KeyValue[]{KeyValue.F14});}}
		   public static ShortcutKey F15{get{return new ShortcutKey(new KeyValue[]{KeyValue.F15});}}
		   public static ShortcutKey F16{get{return new ShortcutKey(new KeyValue[]{KeyValue.F16});}}
		   public static ShortcutKey F17{get{return new ShortcutKey(new KeyValue[]{KeyValue.F17});}}
		   public static ShortcutKey F18{get{return new ShortcutKey(new KeyValue[]{KeyValue.F18});}}
		   public static ShortcutKey F19{get{return new ShortcutKey(new KeyValue[]{KeyValue.F19});}}
		   public static ShortcutKey F20{get{return new ShortcutKey(new KeyValue[]{KeyValue.F20});}}
		   public static ShortcutKey F21{get{return new ShortcutKey(new KeyValue[]{KeyValue.F21});}}
		   public static ShortcutKey F22{get{return new ShortcutKey(new KeyValue[]{KeyValue.F22});}}
		   public static ShortcutKey F23{get{return new ShortcutKey(new KeyValue[]{KeyValue.F23});}}
		   public static ShortcutKey F24{get{return new ShortcutKey(new KeyValue[]{KeyValue.F24});}}
		   /// <summary>
		   /// Ctrl plus a function key: 24 entries shaped {Ctrl, Fn}, so CtrlF5 gives {Ctrl, F5}.
		   /// Like every getter here, it allocates on each read. Code that reads a combination
		   /// repeatedly, for instance inside a loop, therefore creates a new object every time;
		   /// storing the result once in a local avoids that.
		   /// </summary>
		   public static ShortcutKey CtrlF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F1});}}
		   public static ShortcutKey CtrlF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F2});}}
		   public static ShortcutKey CtrlF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F3});}}
		   public static ShortcutKey CtrlF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F4});}}
		   public static ShortcutKey CtrlF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F5});}}
		   public static ShortcutKey CtrlF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F6});}}
		   public static ShortcutKey CtrlF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F7});}}
		   public static ShortcutKey CtrlF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F8});}}
		   public static ShortcutKey CtrlF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F9});}}
		   public static ShortcutKey CtrlF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F10});}}
		   public static ShortcutKey CtrlF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F11});}}
		   /// <summary>
		   /// The getters take no arguments and contain no checks of their own. Any validation of
		   /// the key array, and any exception raised over it, can only come from the ShortcutKey
		   /// constructor.
		   /// </summary>
		   public static ShortcutKey CtrlF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F12});}}
		   public static ShortcutKey CtrlF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F13});}}
		   public static ShortcutKey CtrlF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F14});}}
		   public static ShortcutKey CtrlF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F15});}}
		   public static ShortcutKey CtrlF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F16});}}
		   public static ShortcutKey CtrlF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F17});}}
		   public static ShortcutKey CtrlF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F18});}}
		   public static ShortcutKey CtrlF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F19});}}
		   public static ShortcutKey CtrlF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F20});}}
		   public static ShortcutKey CtrlF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F21});}}
		   public static ShortcutKey CtrlF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F22});}}
		   public static ShortcutKey CtrlF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F23});}}
		   public static ShortcutKey CtrlF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.F24});}}
		   /// <summary>
		   /// Alt plus a function key: 24 entries ordered {Alt, Fn}, so AltF4 gives {Alt, F4}.
		   /// Every entry in this group is built exactly like its neighbours; nothing in this class
		   /// treats any single combination differently from the rest.
		   /// </summary>
		   public static ShortcutKey AltF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F1});}}
		   public static ShortcutKey AltF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F2});}}
		   public static ShortcutKey AltF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F3});}}
		   public static ShortcutKey AltF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F4});}}
		   public static ShortcutKey AltF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F5});}}
		   public static ShortcutKey AltF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F6});}}
		   public static ShortcutKey AltF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F7});}}
		   public static ShortcutKey AltF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F8});}}
		   public static ShortcutKey AltF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F9});}}
		   public static ShortcutKey AltF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F10});}}
		   public static ShortcutKey AltF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F11});}}
		   public static ShortcutKey AltF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F12});}}
		   public static ShortcutKey AltF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F13});}}
		   public static ShortcutKey AltF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F14});}}
		   public static ShortcutKey AltF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F15});}}
		   public static ShortcutKey AltF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F16});}}
		   public static ShortcutKey AltF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F17});}}
		   public static ShortcutKey AltF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F18});}}
		   public static ShortcutKey AltF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F19});}}
		   public static ShortcutKey AltF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F20});}}
		   public static ShortcutKey AltF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F21});}}
		   public static ShortcutKey AltF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F22});}}
		   public static ShortcutKey AltF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F23});}}
		   public static ShortcutKey AltF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Alt,KeyValue.F24});}}
		   /// <summary>
		   /// Shift plus a function key: 24 entries ordered {Shift, Fn}. This group is the only
		   /// place where Shift is the sole modifier; letters are never paired with Shift alone.
		   /// </summary>
		   public static ShortcutKey ShiftF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F1});}}
		   public static ShortcutKey ShiftF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F2});}}
		   public static ShortcutKey ShiftF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F3});}}
		   public static ShortcutKey ShiftF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F4});}}
		   public static ShortcutKey ShiftF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F5});}}
		   public static ShortcutKey ShiftF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F6});}}
		   public static ShortcutKey ShiftF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F7});}}
		   public static ShortcutKey ShiftF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F8});}}
		   public static ShortcutKey ShiftF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F9});}}
		   public static ShortcutKey ShiftF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F10});}}
		   public static ShortcutKey ShiftF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F11});}}
		   public static ShortcutKey ShiftF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F12});}}
		   /// <summary>
		   /// Entries from ShiftF13 to ShiftF24 have the same shape as ShiftF1. The groups are
		   /// written out one property per key rather than generated, so adding or dropping a key
		   /// means editing each group line by line.
		   /// </summary>
		   public static ShortcutKey ShiftF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F13});}}
		   public static ShortcutKey ShiftF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F14});}}
		   public static ShortcutKey ShiftF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F15});}}
		   public static ShortcutKey ShiftF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F16});}}
		   public static ShortcutKey ShiftF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F17});}}
		   public static ShortcutKey ShiftF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F18});}}
		   public static ShortcutKey ShiftF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F19});}}
		   public static ShortcutKey ShiftF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F20});}}
		   public static ShortcutKey ShiftF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F21});}}
		   public static ShortcutKey ShiftF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F22});}}
		   public static ShortcutKey ShiftF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F23});}}
		   public static ShortcutKey ShiftF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.F24});}}
		   /// <summary>
		   /// Ctrl+Alt plus a function key: 24 entries ordered {Ctrl, Alt, Fn}, the same modifier
		   /// order as the Ctrl+Alt letter group. CtrlAltF1 yields the three-element array {Ctrl,
		   /// Alt, F1}.
		   /// </summary>
		   public static ShortcutKey CtrlAltF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F1});}}
		   public static ShortcutKey CtrlAltF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F2});}}
		   public static ShortcutKey CtrlAltF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F3});}}
		   public static ShortcutKey CtrlAltF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F4});}}
		   public static ShortcutKey CtrlAltF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F5});}}
		   public static ShortcutKey CtrlAltF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F6});}}
		   public static ShortcutKey CtrlAltF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F7});}}
		   public static ShortcutKey CtrlAltF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F8});}}
		   public static ShortcutKey CtrlAltF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F9});}}
		   public static ShortcutKey CtrlAltF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F10});}}
		   public static ShortcutKey CtrlAltF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F11});}}
		   public static ShortcutKey CtrlAltF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F12});}}
		   public static ShortcutKey CtrlAltF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F13});}}
		   public static ShortcutKey CtrlAltF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F14});}}
		   public static ShortcutKey CtrlAltF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F15});}}
		   public static ShortcutKey CtrlAltF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F16});}}
		   public static ShortcutKey CtrlAltF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F17});}}
		   public static ShortcutKey CtrlAltF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F18});}}
		   public static ShortcutKey CtrlAltF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F19});}}
		   public static ShortcutKey CtrlAltF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F20});}}
		   public static ShortcutKey CtrlAltF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F21});}}
		   public static ShortcutKey CtrlAltF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F22});}}
		   public static ShortcutKey CtrlAltF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F23});}}
		   public static ShortcutKey CtrlAltF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Alt,KeyValue.F24});}}
		   /// <summary>
		   /// Shift+Alt plus a function key: 24 entries ordered {Shift, Alt, Fn}, matching
		   /// ShiftAltEnter. Unlike the letter groups, which pair Alt only with Ctrl, the function
		   /// keys pair Alt with Shift as well.
		   /// </summary>
		   public static ShortcutKey ShiftAltF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F1});}}
		   public static ShortcutKey ShiftAltF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F2});}}
		   public static ShortcutKey ShiftAltF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F3});}}
		   public static ShortcutKey ShiftAltF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F4});}}
		   public static ShortcutKey ShiftAltF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F5});}}
		   public static ShortcutKey ShiftAltF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F6});}}
		   public static ShortcutKey ShiftAltF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F7});}}
		   public static ShortcutKey ShiftAltF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F8});}}
		   public static ShortcutKey ShiftAltF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F9});}}
		   public static ShortcutKey ShiftAltF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F10});}}
		   public static ShortcutKey ShiftAltF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F11});}}
		   public static ShortcutKey ShiftAltF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F12});}}
		   public static ShortcutKey ShiftAltF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F13});}}
		   public static ShortcutKey ShiftAltF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F14});}}
		   public static ShortcutKey ShiftAltF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F15});}}
		   public static ShortcutKey ShiftAltF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F16});}}
		   public static ShortcutKey ShiftAltF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F17});}}
		   public static ShortcutKey ShiftAltF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F18});}}
		   public static ShortcutKey ShiftAltF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F19});}}
		   public static ShortcutKey ShiftAltF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F20});}}
		   public static ShortcutKey ShiftAltF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F21});}}
		   public static ShortcutKey ShiftAltF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F22});}}
		   public static ShortcutKey ShiftAltF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F23});}}
		   public static ShortcutKey ShiftAltF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Shift,KeyValue.Alt,KeyValue.F24});}}
		   /// <summary>
		   /// Ctrl+Shift plus a function key: 24 entries ordered {Ctrl, Shift, Fn}, the last of
		   /// seven function-key groups. Across the class there are 4 × 26 letter entries, 7 × 24
		   /// function-key entries and 3 others, 275 properties in total.
		   /// </summary>
		   public static ShortcutKey CtrlShiftF1{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F1});}}
		   public static ShortcutKey CtrlShiftF2{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F2});}}
		   public static ShortcutKey CtrlShiftF3{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F3});}}
		   public static ShortcutKey CtrlShiftF4{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F4});}}
		   public static ShortcutKey CtrlShiftF5{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F5});}}
		   public static ShortcutKey CtrlShiftF6{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F6});}}
		   public static ShortcutKey CtrlShiftF7{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F7});}}
		   public static ShortcutKey CtrlShiftF8{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F8});}}
		   public static ShortcutKey CtrlShiftF9{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F9});}}
		   public static ShortcutKey CtrlShiftF10{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F10});}}
		   public static ShortcutKey CtrlShiftF11{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F11});}}
		   public static ShortcutKey CtrlShiftF12{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F12});}}
		   /// <summary>
		   /// CtrlShiftF13 onward keeps Ctrl at index 0 and Shift at index 1, like the rest of this
		   /// group and like CtrlShiftMinus. The modifier layout is therefore the same whether the
		   /// main key is a letter, Minus or a function key.
		   /// </summary>
		   public static ShortcutKey CtrlShiftF13{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F13});}}
		   public static ShortcutKey CtrlShiftF14{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F14});}}
		   public static ShortcutKey CtrlShiftF15{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F15});}}
		   public static ShortcutKey CtrlShiftF16{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F16});}}
		   public static ShortcutKey CtrlShiftF17{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F17});}}
		   public static ShortcutKey CtrlShiftF18{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F18});}}
		   public static ShortcutKey CtrlShiftF19{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F19});}}
		   public static ShortcutKey CtrlShiftF20{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F20});}}
		   public static ShortcutKey CtrlShiftF21{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F21});}}
		   public static ShortcutKey CtrlShiftF22{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F22});}}
		   public static ShortcutKey CtrlShiftF23{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F23});}}
		   /// <summary>
		   /// CtrlShiftF24 is the final property. The class declares nothing besides these getters
		   /// and the private constructor, so adding a combination means writing one more getter of
		   /// the same shape, with modifiers in the order Ctrl, Shift, Alt.
		   /// </summary>
		   public static ShortcutKey CtrlShiftF24{get{return new ShortcutKey(new KeyValue[]{KeyValue.Ctrl,KeyValue.Shift,KeyValue.F24});}}
   }
}

// TEMPORARY SCAFFOLD (never committed): lets the library compile while the real classes are written.
namespace quavono {
public class SLIME : System.Windows.Forms.IMessageFilter { FormAdapter _F; public SLIME(FormAdapter a){_F=a;} public bool PreFilterMessage(ref System.Windows.Forms.Message m){return false;} public void ProcessMessage(ref System.Windows.Forms.Message m){_F.ProcessMessage(ref m);} public void FormDeactivated(){} public object Mode {get{return null;}} }
public class ResizeCycle { public ResizeCycle(object a){} public void Start(){} public void Resize(int a,int b){} public void End(){} }
public class SetCursorTunnel { public SetCursorTunnel(object a){} public void SetCursor(){} }
public class StopWatch { public int InitialDelay; public int BuzzLimit; public void Start(){} public void Stop(){} public event StopWatchDelegate Buzz; public event StopWatchDelegate Completed; }
public class ColorPicker : Control { public ColorPicker(object a){} public dynamic Colors, CustomRowControl; public event MoreColorsSelectedDelegate MoreColorsSelected; public event ColorPickerColorSelectedDelegate ColorSelected; }
public class ColorSwatch : Control { public dynamic Colors, Color; public bool Selected; }
public class ColorRowControl : Control {}
}

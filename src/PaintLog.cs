/*
 * Static trace logger for the paint system. Every method does nothing unless LogCalls is true.
 * When it is true, each method writes one console line naming the runtime type of the caller or
 * control, and for some calls a rectangle. The class is sealed with a private constructor, so it
 * is used only through its static members. Each message's label is fixed text and is not derived
 * from the actual caller.
 */
using System.Windows.Forms;
using System;
using System.Drawing;

namespace quavono
{

  /// <summary>
  /// Summary description for PaintLog.
  /// </summary>
  public sealed class PaintLog
  {
    /// <summary>
    /// Off by default; setting it to true turns on all output at once. It is a plain static field,
    /// read on every call without locking.
    /// </summary>
    public static bool LogCalls = false;

    private PaintLog()
    {
    }

    public static void RefreshForm(object aCaller, Form aForm)
    {
      // While logging is on, a null argument throws when GetType is called on it. While logging is
      // off, the arguments are never touched.
      if (LogCalls)
        Console.WriteLine(String.Format( "RefreshForm(): Caller {0} Bounds {1}", aCaller.GetType().Name,  aForm.Bounds));
    }

    /// <summary>
    /// RefreshWorkspace and RefreshOffscreen differ only in their label text; both write just the
    /// caller type.
    /// </summary>
    public static void RefreshWorkspace(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format( "DesignFoundation.PaintDeck.WorkspacePainter.Refresh(): Caller {0}", aCaller.GetType().Name));
    }

    public static void RefreshOffscreen(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format( "DesignFoundation.PaintDeck.WorkspacePainter.RefreshOffscreen(): Caller {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// Private counter, incremented only by DrawXORRectangle and only while logging is on.
    /// </summary>
    private static int _Count = 0;

    public static void ResetWorkspace(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.ResetWorkspace(): Caller {0}", aCaller.GetType().Name));
    }


    /// <summary>
    /// Only the caller type is written; the form argument is not used.
    /// </summary>
    public static void BlastForm(object aCaller, Form aForm)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.BlastForm(): Caller {0}", aCaller.GetType().Name));
    }

    public static void FormPaint(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.FormPaint(): Caller {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// Lock and Unlock each write one line, so their pairing can be checked in the output.
    /// </summary>
    public static void Lock(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.Lock(): Caller {0}", aCaller.GetType().Name));
    }

    public static void Unlock(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.Unlock(): Caller {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// Uses the composite-format overload of Console.WriteLine directly. It writes the control type
    /// and its bounds converted to a Rectangle, indented by two spaces.
    /// </summary>
    public static void Paint(Control aControl)
    {
      if (LogCalls)
      {
        Console.WriteLine("  Paint(): {0} {1}", aControl.GetType().Name, aControl.Bounds.AsRectangle.ToString());
      }
    }

    /// <summary>
    /// Indented like Paint, and writes only the given rectangle; a Rectangle prints as X, Y, Width
    /// and Height.
    /// </summary>
    public static void BlastOffscreenToForm(Rectangle aFormBounds)
    {
      if (LogCalls)
      {
        Console.WriteLine("  Bounds(): {0}", aFormBounds.ToString());
      }
    }

    /// <summary>
    /// Writes the same fields as Paint but without the indent.
    /// </summary>
    public static void PaintControl(Control aControl)
    {
      if (LogCalls)
      {
        Console.WriteLine("PaintControl(): Control {0} {1}", aControl.GetType().Name, aControl.Bounds.AsRectangle.ToString());
      }
    }

    /// <summary>
    /// The rectangle goes straight into the format string, so its ToString text appears.
    /// </summary>
    public static void JigRefresh(Rectangle aRectangle)
    {
      if (LogCalls)
      {
        Console.WriteLine("PaintDeck.ControlBlaster.JigRefresh(): Rectangle {0}", aRectangle);
      }
    }

    /// <summary>
    /// Reads the same fields as PaintControl, from the parent control; a null parent throws while
    /// logging is on.
    /// </summary>
    public static void PaintChildren(Control aParentControl)
    {
      if (LogCalls)
      {
        Console.WriteLine("PaintDeck.ControlBlaster.PaintChildren(): Control {0} {1}", aParentControl.GetType().Name, aParentControl.Bounds.AsRectangle.ToString());
      }
    }

    /// <summary>
    /// The show, move, update and hide entries write the control's type name only, not its bounds.
    /// </summary>
    public static void ShowControl(Control aControl)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.ShowControl(): Control {0}", aControl.GetType().Name));
    }

    public static void MoveControl(Control aControl)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.MoveControl(): Control {0}", aControl.GetType().Name));
    }


    public static void UpdateControl(Control aControl)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.UpdateControl(): Control {0}", aControl.GetType().Name));
    }

    public static void HideControl(Control aControl)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.DragPainter.HideControl(): Control {0}", aControl.GetType().Name));
    }

    /// <summary>
    /// The clip bounds are accepted but not written; the same holds for EraseControl.
    /// </summary>
    public static void RefreshControl(Control aControl, Rectangle aClipBounds)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.RefreshControl(): Control {0}", aControl.GetType().Name));
    }

    public static void EraseControl(Control aControl, Rectangle aClipBounds)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.ControlBlaster.EraseControl(): Control {0}", aControl.GetType().Name));
    }

    /// <summary>
    /// The three popup methods write the popup's runtime type, not its position.
    /// </summary>
    public static void ShowPopup(Popup aPopup)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PopupPainter.Show(): Popup {0}", aPopup.GetType().Name));
    }

    public static void RefreshPopup(Popup aPopup)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.RefreshPopup(): Popup {0}", aPopup.GetType().Name));
    }

    public static void HidePopup(Popup aPopup)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PopupPainter.Hide(): Popup {0}", aPopup.GetType().Name));
    }

    /// <summary>
    /// The caret methods take the caret as aCaller and write its type name.
    /// </summary>
    public static void DrawCaret(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.DrawCaret(): Caret {0}", aCaller.GetType().Name));
    }

    public static void EraseCaret(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EraseCaret(): Caret {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// Cache-mode start and end both write the union rectangle as well as the caller, so matching
    /// pairs can be compared in the output.
    /// </summary>
    public static void StartCacheMode(object aCaller, Rectangle aUnionBounds)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.ControlBlaster.StartCacheMode(): Caller {0} {1}", aCaller.GetType().Name, aUnionBounds));
    }
    public static void EndCacheMode(object aCaller, Rectangle aUnionBounds)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.ControlBlaster.EndCacheMode(): Caller {0} {1}", aCaller.GetType().Name, aUnionBounds));
    }

    /// <summary>
    /// The caret cache-mode pair writes only the caller type.
    /// </summary>
    public static void StartCaretCacheMode(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.StartCaretCacheMode(): Caller {0}", aCaller.GetType().Name));
    }

    public static void EndCaretCacheMode(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EndCaretCacheMode(): Caller {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// The only method that does anything besides writing output: it also increments the private
    /// counter.
    /// </summary>
    public static void DrawXORRectangle(object aCaller)
    {
      if (LogCalls)
      {
        Console.WriteLine(String.Format("DrawXORRectangle(): Caller {0}", aCaller.GetType().Name));
        _Count++;
      }
    }
    /// <summary>
    /// Unlike DrawXORRectangle, this method does not touch the counter.
    /// </summary>
    public static void DrawXORLine(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("DrawXORLine(): Caller {0}", aCaller.GetType().Name));
    }

    /// <summary>
    /// The emblem and utensil methods follow in this order: single paint or erase, plural paint or
    /// erase, then Start and Complete pairs for each batch. All of them write only the caller type.
    /// </summary>
    public static void PaintEmblem(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PaintEmblem(): Caller {0}", aCaller.GetType().Name));
    }
    public static void PaintEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PaintEmblems(): Caller {0}", aCaller.GetType().Name));
    }
    public static void EraseEmblem(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EraseEmblem(): Caller {0}", aCaller.GetType().Name));
    }
    public static void EraseEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EraseEmblems(): Caller {0}", aCaller.GetType().Name));
    }
    public static void PaintUtensil(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PaintUtensil(): Caller {0}", aCaller.GetType().Name));
    }
    public static void PaintUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.PaintUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    public static void EraseUtensil(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EraseUtensil(): Caller {0}", aCaller.GetType().Name));
    }
    public static void EraseUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.EraseUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    /// <summary>
    /// An unmatched Start line in the output means the matching Complete method was not reached
    /// while logging was on.
    /// </summary>
    public static void StartPaintUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.StartPaintUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    public static void CompletePaintUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.CompletePaintUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    public static void StartPaintEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.StartPaintEmblems(): Caller {0}", aCaller.GetType().Name));
    }
    public static void CompletePaintEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.CompletePaintEmblems(): Caller {0}", aCaller.GetType().Name));
    }
    public static void StartEraseUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.StartEraseUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    public static void CompleteEraseUtensils(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.CompleteEraseUtensils(): Caller {0}", aCaller.GetType().Name));
    }
    public static void StartEraseEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.StartEraseEmblems(): Caller {0}", aCaller.GetType().Name));
    }
    public static void CompleteEraseEmblems(object aCaller)
    {
      if (LogCalls)
        Console.WriteLine(String.Format("PaintDeck.CompleteEraseEmblems(): Caller {0}", aCaller.GetType().Name));
    }
  }
}

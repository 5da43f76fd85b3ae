/*
 * Turns PageUp, PageDown, Home and End key-down events from a Keyboard into PreviousPage,
 * NextPage, FirstPage and LastPage events. Setting Enabled to true subscribes four private
 * handlers to those keys' KeyDown events, and setting it false unsubscribes them. Each handler
 * calls the matching protected Trigger method, which invokes the stored delegate only when one is
 * attached. Subscribers join or leave each event through Delegator.Add and Delegator.Remove, whose
 * result replaces the stored delegate field.
 */
using System.Windows.Forms;
namespace quavono
{
	public class PagingKeyNavigator
	{
    /// <summary>
    /// Source of the four keys; set once in the constructor and read only by HookKeyboard and
    /// UnhookKeyboard.
    /// </summary>
    private Keyboard _Keyboard;
    private bool _Enabled;
    private PagingKeyNavigatorDelegate _NextPageDelegate;
    private PagingKeyNavigatorDelegate _PreviousPageDelegate;
    private PagingKeyNavigatorDelegate _LastPageDelegate;
    private PagingKeyNavigatorDelegate _FirstPageDelegate;

    /// <summary>
    /// Only stores the keyboard; no key events arrive until Enabled is set to true.
    /// </summary>
    public PagingKeyNavigator(Keyboard aKeyboard)
		{
      _Keyboard = aKeyboard;
    }

    //==========
    // Private Interface
    //==========
    private void PageUpKeyDownHandler(Key aKey)
    {
      this.TriggerPreviousPage();
    }
    /// <summary>
    /// The Key argument is ignored here and in the other three handlers; which handler runs decides
    /// the page event.
    /// </summary>
    private void PageDownKeyDownHandler(Key aKey)
    {
      this.TriggerNextPage();
    }
    private void HomeKeyDownHandler(Key aKey)
    {
      this.TriggerFirstPage();
    }
    private void EndKeyDownHandler(Key aKey)
    {
      this.TriggerLastPage();
    }

    private void HookKeyboard()
    {
      _Keyboard.PageUp.KeyDown += new KeyDownDelegate(this.PageUpKeyDownHandler);
      _Keyboard.PageDown.KeyDown += new KeyDownDelegate(this.PageDownKeyDownHandler);
      _Keyboard.Home.KeyDown += new KeyDownDelegate(this.HomeKeyDownHandler);
      _Keyboard.End.KeyDown += new KeyDownDelegate(this.EndKeyDownHandler);
    }

    private void UnhookKeyboard()
    {
      // Removal with new delegate instances works because delegates compare equal when they wrap
      // the same method on the same target.
      _Keyboard.PageUp.KeyDown -= new KeyDownDelegate(this.PageUpKeyDownHandler);
      _Keyboard.PageDown.KeyDown -= new KeyDownDelegate(this.PageDownKeyDownHandler);
      _Keyboard.Home.KeyDown -= new KeyDownDelegate(this.HomeKeyDownHandler);
      _Keyboard.End.KeyDown -= new KeyDownDelegate(this.EndKeyDownHandler);
    }

    //==========
		// Variables
		//==========
    public bool Enabled
    {
      set
      {
        _Enabled = value;
        if (_Enabled)
          this.HookKeyboard();
        else
          this.UnhookKeyboard();
      }
      get
      {
        return _Enabled;
      }
    }

    //============
    // NextPage Event
    //============
    protected void TriggerNextPage()
    {
      // With no subscriber the field is null, so this check keeps a key press from failing.
      if (_NextPageDelegate != null)
        _NextPageDelegate();
    }
    public event PagingKeyNavigatorDelegate NextPage
    {
      add
      {
        // The combined delegate returned by Delegator.Add is cast back and stored, so later
        // triggers call every subscriber added so far.
        _NextPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Add(_NextPageDelegate, value);
      }
      remove
      {
        _NextPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Remove(_NextPageDelegate, value);
      }
    }

    //============
    // PreviousPage Event
    //============
    protected void TriggerPreviousPage()
    {
      if (_PreviousPageDelegate != null)
        _PreviousPageDelegate();
    }
    public event PagingKeyNavigatorDelegate PreviousPage
    {
      add
      {
        _PreviousPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Add(_PreviousPageDelegate, value);
      }
      remove
      {
        _PreviousPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Remove(_PreviousPageDelegate, value);
      }
    }

    //============
    // FirstPage Event
    //============
    protected void TriggerFirstPage()
    {
      if (_FirstPageDelegate != null)
        _FirstPageDelegate();
    }
    public event PagingKeyNavigatorDelegate FirstPage
    {
      add
      {
        _FirstPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Add(_FirstPageDelegate, value);
      }
      remove
      {
        _FirstPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Remove(_FirstPageDelegate, value);
      }
    }

    //============
    // LastPage Event
    //============
    protected void TriggerLastPage()
    {
      if (_LastPageDelegate != null)
        _LastPageDelegate();
    }
    public event PagingKeyNavigatorDelegate LastPage
    {
      add
      {
        _LastPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Add(_LastPageDelegate, value);
      }
      remove
      {
        _LastPageDelegate = (PagingKeyNavigatorDelegate)Delegator.Remove(_LastPageDelegate, value);
      }
    }
	}
}

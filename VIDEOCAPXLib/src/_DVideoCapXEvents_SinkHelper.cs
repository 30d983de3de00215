/*
 * Receives event calls through the _DVideoCapXEvents interface and forwards each one to the public
 * delegate field of the same event name, so managed code subscribes by storing a delegate in that
 * field. Every method checks its own field and does nothing when it is null, so an event with no
 * handler is dropped. Parameters passed by ref work in both directions: a handler can change them,
 * and the caller of the sink method gets the new value back. The constructor is internal, so only
 * this assembly creates instances, and each one starts with every delegate null and the cookie at
 * zero.
 */
using System.Runtime.InteropServices;

namespace VIDEOCAPXLib
{
/// <summary>
/// ClassInterfaceType.None stops a class interface from being generated, so COM callers reach this
/// object only through the interfaces it implements.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
public sealed class _DVideoCapXEvents_SinkHelper : _DVideoCapXEvents
{
  /// <summary>
  /// Set to zero by the constructor; no method in this class reads it.
  /// </summary>
  public int m_dwCookie;

  /// <summary>
  /// Only the sink method with the matching name reads each delegate field. Storing null
  /// unsubscribes, and a multicast delegate runs its handlers in order.
  /// </summary>
  public _DVideoCapXEvents_RecompressProgressEventHandler m_RecompressProgressDelegate;

  public _DVideoCapXEvents_FullscreenLostEventHandler m_FullscreenLostDelegate;

  public _DVideoCapXEvents_ErrorEventHandler m_ErrorDelegate;

  public _DVideoCapXEvents_KeyUpEventHandler m_KeyUpDelegate;

  public _DVideoCapXEvents_KeyPressEventHandler m_KeyPressDelegate;

  public _DVideoCapXEvents_KeyDownEventHandler m_KeyDownDelegate;

  public _DVideoCapXEvents_ConnectionClosedEventHandler m_ConnectionClosedDelegate;

  public _DVideoCapXEvents_MouseUpEventHandler m_MouseUpDelegate;

  public _DVideoCapXEvents_MouseMoveEventHandler m_MouseMoveDelegate;

  public _DVideoCapXEvents_MouseDownEventHandler m_MouseDownDelegate;

  public _DVideoCapXEvents_RecompressCompletedEventHandler m_RecompressCompletedDelegate;

  public _DVideoCapXEvents_PlayerChangeStateEventHandler m_PlayerChangeStateDelegate;

  public _DVideoCapXEvents_PlayerEndEventHandler m_PlayerEndDelegate;

  public _DVideoCapXEvents_ConnectionRequestEventHandler m_ConnectionRequestDelegate;

  public _DVideoCapXEvents_DblClickEventHandler m_DblClickDelegate;

  public _DVideoCapXEvents_ClickEventHandler m_ClickDelegate;

  public _DVideoCapXEvents_CaptureEndEventHandler m_CaptureEndDelegate;

  public _DVideoCapXEvents_CaptureStartEventHandler m_CaptureStartDelegate;

  /// <summary>
  /// Continue is by ref, so a handler can set it and the caller sees the change. With no handler,
  /// it keeps the value the caller passed in.
  /// </summary>
  public void RecompressProgress(int dPosition, ref int Continue)
  {
    if (this.m_RecompressProgressDelegate != null)
    {
      this.m_RecompressProgressDelegate(dPosition, ref Continue);
    }
  }

  public void FullscreenLost()
  {
    if (this.m_FullscreenLostDelegate != null)
    {
      this.m_FullscreenLostDelegate();
    }
  }

  /// <summary>
  /// Desc and ExitRecording are by ref, so a handler can rewrite either one for the caller. With a
  /// multicast delegate, each handler sees the values the handler before it left.
  /// </summary>
  public void Error(short eType, ref string Desc, int hr, string ComponentName, string Location, int Line, ref int ExitRecording)
  {
    if (this.m_ErrorDelegate != null)
    {
      this.m_ErrorDelegate(eType, ref Desc, hr, ComponentName, Location, Line, ref ExitRecording);
    }
  }

  /// <summary>
  /// nChar is by ref, so a handler can replace the value the caller gets back. nFlags is passed by
  /// value, so changes to it stay inside the handler.
  /// </summary>
  public void KeyUp(ref short nChar, short nFlags)
  {
    if (this.m_KeyUpDelegate != null)
    {
      this.m_KeyUpDelegate(ref nChar, nFlags);
    }
  }

  public void KeyPress(ref short nChar)
  {
    if (this.m_KeyPressDelegate != null)
    {
      this.m_KeyPressDelegate(ref nChar);
    }
  }

  public void KeyDown(ref short nChar, short nFlags)
  {
    if (this.m_KeyDownDelegate != null)
    {
      this.m_KeyDownDelegate(ref nChar, nFlags);
    }
  }

  public void ConnectionClosed(string reason)
  {
    if (this.m_ConnectionClosedDelegate != null)
    {
      this.m_ConnectionClosedDelegate(reason);
    }
  }

  /// <summary>
  /// The three mouse events share one signature and pass all four values by value, so handlers
  /// cannot alter them for the caller.
  /// </summary>
  public void MouseUp(short Button, short Shift, int X, int Y)
  {
    if (this.m_MouseUpDelegate != null)
    {
      this.m_MouseUpDelegate(Button, Shift, X, Y);
    }
  }

  public void MouseMove(short Button, short Shift, int X, int Y)
  {
    if (this.m_MouseMoveDelegate != null)
    {
      this.m_MouseMoveDelegate(Button, Shift, X, Y);
    }
  }

  public void MouseDown(short Button, short Shift, int X, int Y)
  {
    if (this.m_MouseDownDelegate != null)
    {
      this.m_MouseDownDelegate(Button, Shift, X, Y);
    }
  }

  public void RecompressCompleted()
  {
    if (this.m_RecompressCompletedDelegate != null)
    {
      this.m_RecompressCompletedDelegate();
    }
  }

  /// <summary>
  /// NewState is forwarded as received, with no range check here.
  /// </summary>
  public void PlayerChangeState(int NewState)
  {
    if (this.m_PlayerChangeStateDelegate != null)
    {
      this.m_PlayerChangeStateDelegate(NewState);
    }
  }

  public void PlayerEnd()
  {
    if (this.m_PlayerEndDelegate != null)
    {
      this.m_PlayerEndDelegate();
    }
  }

  /// <summary>
  /// accept returns whatever the last handler stored in it, or the caller's own value when no
  /// handler is set.
  /// </summary>
  public void ConnectionRequest(string ipaddress, ref int accept)
  {
    if (this.m_ConnectionRequestDelegate != null)
    {
      this.m_ConnectionRequestDelegate(ipaddress, ref accept);
    }
  }

  public void DblClick()
  {
    if (this.m_DblClickDelegate != null)
    {
      this.m_DblClickDelegate();
    }
  }

  public void Click()
  {
    if (this.m_ClickDelegate != null)
    {
      this.m_ClickDelegate();
    }
  }

  public void CaptureEnd()
  {
    if (this.m_CaptureEndDelegate != null)
    {
      this.m_CaptureEndDelegate();
    }
  }

  public void CaptureStart()
  {
    if (this.m_CaptureStartDelegate != null)
    {
      this.m_CaptureStartDelegate();
    }
  }

  /// <summary>
  /// Internal, so only this assembly can create a sink. These assignments repeat the runtime's
  /// default field values and leave every event unsubscribed until a delegate is stored.
  /// </summary>
  internal _DVideoCapXEvents_SinkHelper()
  {
    this.m_dwCookie = 0;
    this.m_RecompressProgressDelegate = null;
    this.m_FullscreenLostDelegate = null;
    this.m_ErrorDelegate = null;
    this.m_KeyUpDelegate = null;
    this.m_KeyPressDelegate = null;
    this.m_KeyDownDelegate = null;
    this.m_ConnectionClosedDelegate = null;
    this.m_MouseUpDelegate = null;
    this.m_MouseMoveDelegate = null;
    this.m_MouseDownDelegate = null;
    this.m_RecompressCompletedDelegate = null;
    this.m_PlayerChangeStateDelegate = null;
    this.m_PlayerEndDelegate = null;
    this.m_ConnectionRequestDelegate = null;
    this.m_DblClickDelegate = null;
    this.m_ClickDelegate = null;
    this.m_CaptureEndDelegate = null;
    this.m_CaptureStartDelegate = null;
  }
} 
}

/*
 * Windows Forms wrappers that host a COM ActiveX control through AxHost. They forward property and
 * method calls to the COM interface and turn the control's COM Click events into a .NET event.
 * AttachInterfaces stores the interface in ocx, and until that succeeds every wrapper member
 * throws InvalidActiveXStateException. CreateSink registers a multicaster object with the
 * control's connection point. Each COM Click reaches the multicaster, which calls the owning
 * wrapper's RaiseOnClickEvent. AxOldHHCtrl repeats AxHHCtrl with a different class id and its own
 * multicaster type.
 */
#pragma warning disable 1591

namespace AxHHCTRLLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The attribute and the string passed to the base constructor carry the same class id, and
    /// AxHost creates the control from the constructor argument, so the two must be changed
    /// together.
    /// </summary>
    [AxHost.ClsidAttribute("{41b23c28-488e-4e5c-ace2-bb0bbabe99e8}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxHHCtrl : AxHost
    {
        
        /// <summary>
        /// Stays null if AttachInterfaces fails, and every property and method checks it before
        /// calling through.
        /// </summary>
        private HHCTRLLib.IHHCtrl ocx;
        
        /// <summary>
        /// Keeps a reference to the sink object for as long as the wrapper holds the connection.
        /// </summary>
        private AxHHCtrlEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Set only when CreateSink connects successfully. If it stays null, the exception that
        /// Disconnect raises in DetachSink is swallowed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        public AxHHCtrl() : 
                base("41b23c28-488e-4e5c-ace2-bb0bbabe99e8")
        {
        }
        
        /// <summary>
        /// Hidden from designer serialization, so designer code never reads or writes Image before
        /// the control exists, when access would throw.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string Image
        {
            get
            {
                if ((this.ocx == null))
                {
                    // The exception names the member and whether it was a get, a set or a call, so
                    // the failing access can be told apart.
                    throw new AxHost.InvalidActiveXStateException("Image", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Image;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Image", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Image = value;
            }
        }
        
        /// <summary>
        /// Raised only through RaiseOnClickEvent, after the COM control fires its Click event.
        /// </summary>
        public event _HHCtrlEvents_ClickEventHandler ClickEvent;
        
        /// <summary>
        /// Arguments pass through unchanged. The colours go as unsigned integers, so no Color
        /// conversion happens here.
        /// </summary>
        public virtual void TextPopup(string pszText, string pszFont, int horzMargins, int vertMargins, uint clrForeground, uint clrBackground)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TextPopup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TextPopup(pszText, pszFont, horzMargins, vertMargins, clrForeground, clrBackground);
        }
        
        public virtual void TCard(uint wParam, int lParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TCard", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TCard(wParam, lParam);
        }
        
        public virtual void syncURL(string pszUrl)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("syncURL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.syncURL(pszUrl);
        }
        
        public virtual void Print()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Print();
        }
        
        public virtual void HHClick()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("HHClick", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HHClick();
        }
        
        /// <summary>
        /// Calls the COM Click method. A member named Click here would clash with the Click event
        /// inherited from Control.
        /// </summary>
        public virtual void CtlClick()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CtlClick", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Click();
        }
        
        /// <summary>
        /// Passes ocx as the event source, so it depends on AttachInterfaces having run. Any
        /// failure is swallowed, and the control then works without raising ClickEvent.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxHHCtrlEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(HHCTRLLib._HHCtrlEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Undoes CreateSink's connection. Errors are swallowed, including when cookie was never
        /// set.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// If the object from GetOcx does not implement IHHCtrl, the cast throws, the error is
        /// swallowed, and ocx stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((HHCTRLLib.IHHCtrl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// Does nothing when no handler is subscribed, so COM clicks with no listeners are dropped.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, _HHCtrlEvents_ClickEvent e)
        {
            if ((this.ClickEvent != null))
            {
                this.ClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Carries the string from the COM Click event in a public field. The constructor copies the
    /// reference as is, including null.
    /// </summary>
    public class _HHCtrlEvents_ClickEvent
    {
        
        public string paramString;
        
        public _HHCtrlEvents_ClickEvent(string paramString)
        {
            this.paramString = paramString;
        }
    }
    
    /// <summary>
    /// Implements the COM event interface, so the control calls Click on this object, and each call
    /// is forwarded to the one wrapper passed in.
    /// </summary>
    public class AxHHCtrlEventMulticaster : HHCTRLLib._HHCtrlEvents
    {
        
        private AxHHCtrl parent;
        
        public AxHHCtrlEventMulticaster(AxHHCtrl parent)
        {
            this.parent = parent;
        }
        
        /// <summary>
        /// Passes the parent as sender, so handlers see the wrapper control rather than this sink
        /// object.
        /// </summary>
        public virtual void Click(string paramString)
        {
            _HHCtrlEvents_ClickEvent e = new _HHCtrlEvents_ClickEvent(paramString);
            this.parent.RaiseOnClickEvent(this.parent, e);
        }
    }
}

namespace AxHHCTRLLib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Same wrapper as AxHHCtrl, reaching the same IHHCtrl interface but created from a different
    /// class id.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{adb880a6-d8ff-11cf-9377-00aa003b7a11}")]
    public class AxOldHHCtrl : AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces casts successfully. Every member below checks it and throws
        /// when it is null.
        /// </summary>
        private HHCTRLLib.IHHCtrl ocx;
        
        private AxOldHHCtrlEventMulticaster eventMulticaster;
        
        private AxHost.ConnectionPointCookie cookie;
        
        public AxOldHHCtrl() : 
                base("adb880a6-d8ff-11cf-9377-00aa003b7a11")
        {
        }
        
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Image
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Image", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Image;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Image", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Image = value;
            }
        }
        
        /// <summary>
        /// Uses the same delegate and event-argument types as AxHHCtrl, so one handler method can
        /// serve both wrappers.
        /// </summary>
        public event _HHCtrlEvents_ClickEventHandler ClickEvent;
        
        public virtual void TextPopup(string pszText, string pszFont, int horzMargins, int vertMargins, uint clrForeground, uint clrBackground)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TextPopup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TextPopup(pszText, pszFont, horzMargins, vertMargins, clrForeground, clrBackground);
        }
        
        public virtual void TCard(uint wParam, int lParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("TCard", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TCard(wParam, lParam);
        }
        
        public virtual void syncURL(string pszUrl)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("syncURL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.syncURL(pszUrl);
        }
        
        public virtual void Print()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Print();
        }
        
        public virtual void HHClick()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("HHClick", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.HHClick();
        }
        
        public virtual void CtlClick()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CtlClick", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards to the COM Click method, under the same renaming as in AxHHCtrl.
            this.ocx.Click();
        }
        
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxOldHHCtrlEventMulticaster(this);
                // Same connection as in AxHHCtrl, but the sink reports to this wrapper's
                // RaiseOnClickEvent.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(HHCTRLLib._HHCtrlEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // A failed cast leaves ocx null, and every member then throws instead of calling
                // the control.
                this.ocx = ((HHCTRLLib.IHHCtrl)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        internal void RaiseOnClickEvent(object sender, _HHCtrlEvents_ClickEvent e)
        {
            if ((this.ClickEvent != null))
            {
                this.ClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Sink for AxOldHHCtrl, matching AxHHCtrlEventMulticaster but typed to this wrapper.
    /// </summary>
    public class AxOldHHCtrlEventMulticaster : HHCTRLLib._HHCtrlEvents
    {
        
        private AxOldHHCtrl parent;
        
        public AxOldHHCtrlEventMulticaster(AxOldHHCtrl parent)
        {
            this.parent = parent;
        }
        
        public virtual void Click(string paramString)
        {
            _HHCtrlEvents_ClickEvent e = new _HHCtrlEvents_ClickEvent(paramString);
            // The sender is the wrapper, not the sink, as in AxHHCtrlEventMulticaster.
            this.parent.RaiseOnClickEvent(this.parent, e);
        }
    }
}

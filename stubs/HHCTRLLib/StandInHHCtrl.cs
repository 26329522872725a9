// Stand-in for the HTML help ActiveX control, which these machines can't run: it keeps Image, records
// every call it receives with its arguments, and raises Click on the sinks connected to it.
namespace HHCTRLLib
{
    using System.Collections.Generic;

    public class StandInHHCtrl : IHHCtrl
    {
        /// <summary>
        /// Each call that reached the control, in order, as Name(arguments).
        /// </summary>
        public readonly List<string> Calls = new List<string>();

        private readonly List<_HHCtrlEvents> sinks = new List<_HHCtrlEvents>();

        private string image;

        public string Image
        {
            get { return this.image; }
            set
            {
                this.Calls.Add("Image=" + value);
                this.image = value;
            }
        }

        public void TextPopup(string pszText, string pszFont, int horzMargins, int vertMargins, uint clrForeground, uint clrBackground)
        {
            this.Calls.Add(string.Format("TextPopup({0}, {1}, {2}, {3}, {4}, {5})", pszText, pszFont, horzMargins, vertMargins, clrForeground, clrBackground));
        }

        public void TCard(uint wParam, int lParam)
        {
            this.Calls.Add(string.Format("TCard({0}, {1})", wParam, lParam));
        }

        public void syncURL(string pszUrl)
        {
            this.Calls.Add("syncURL(" + pszUrl + ")");
        }

        public void Print()
        {
            this.Calls.Add("Print()");
        }

        public void HHClick()
        {
            this.Calls.Add("HHClick()");
        }

        public void Click()
        {
            this.Calls.Add("Click()");
        }

        /// <summary>
        /// Connects a sink, as the control's _HHCtrlEvents connection point does.
        /// </summary>
        public void Advise(_HHCtrlEvents sink)
        {
            this.sinks.Add(sink);
        }

        /// <summary>
        /// What the control does when the user clicks it: Click on every connected sink.
        /// </summary>
        public void UserClick(string paramString)
        {
            foreach (_HHCtrlEvents sink in this.sinks)
            {
                sink.Click(paramString);
            }
        }
    }
}

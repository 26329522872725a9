// Stand-in for the control's interface from its type library, which these machines can't have:
// only the members that the wrappers in src/ call.
namespace HHCTRLLib
{
    public interface IHHCtrl
    {
        string Image { get; set; }

        void TextPopup(string pszText, string pszFont, int horzMargins, int vertMargins, uint clrForeground, uint clrBackground);

        void TCard(uint wParam, int lParam);

        void syncURL(string pszUrl);

        void Print();

        void HHClick();

        void Click();
    }
}

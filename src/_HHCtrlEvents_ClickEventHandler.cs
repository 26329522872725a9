/*
 * Delegate type that both wrappers use for their ClickEvent.
 */
namespace AxHHCTRLLib
{
    public delegate void _HHCtrlEvents_ClickEventHandler(object sender, _HHCtrlEvents_ClickEvent e);
}

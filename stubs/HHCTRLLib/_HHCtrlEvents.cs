// Stand-in for the control's event interface from its type library, which these machines can't have:
// the one event that the wrappers' sinks in src/ implement.
namespace HHCTRLLib
{
    public interface _HHCtrlEvents
    {
        void Click(string paramString);
    }
}

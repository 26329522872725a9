// Stand-in for the COM activation that AxHost does on Windows and Mono lacks: it hands a wrapper a
// stand-in control through the wrapper's own AttachInterfaces, and connects the wrapper's own sink to
// it. It never calls CreateSink, whose ConnectionPointCookie Mono can't make (see the README).
namespace HHCTRLLib
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public static class StandInActivation
    {
        public static void Attach(AxHost wrapper, StandInHHCtrl control)
        {
            const BindingFlags hidden = BindingFlags.Instance | BindingFlags.NonPublic;
            Type wrapperType = wrapper.GetType();
            typeof(AxHost).GetField("instance", hidden).SetValue(wrapper, control);
            wrapperType.GetMethod("AttachInterfaces", hidden).Invoke(wrapper, null);
            // The sink class is the one that CreateSink would construct with this wrapper.
            Type sinkType = wrapperType.Assembly.GetTypes().Single(type =>
                typeof(_HHCtrlEvents).IsAssignableFrom(type) && type.GetConstructor(new[] { wrapperType }) != null);
            control.Advise((_HHCtrlEvents)Activator.CreateInstance(sinkType, wrapper));
        }
    }
}

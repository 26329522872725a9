namespace AxHHCTRLLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using HHCTRLLib;
    using Xunit;

    public class WrapperTests
    {
        [Fact]
        public void MembersBeforeAttachingThrowNamingMemberAndKind()
        {
            // Mono's ToString() gives the kind and the name; it spells MethodInvoke as Invoke.
            foreach (dynamic wrapper in new AxHost[] { new AxHHCtrl(), new AxOldHHCtrl() })
            {
                // Each key is the exact ToString text expected from the exception its action
                // throws, e.g. "Invoke:TCard".
                var cases = new Dictionary<string, Action>
                {
                    ["PropertyGet:Image"] = () => { string image = wrapper.Image; },
                    ["PropertySet:Image"] = () => wrapper.Image = "a.gif",
                    ["Invoke:TextPopup"] = () => wrapper.TextPopup("text", "Arial", 1, 2, 3u, 4u),
                    ["Invoke:TCard"] = () => wrapper.TCard(5u, 6),
                    ["Invoke:syncURL"] = () => wrapper.syncURL("a.htm"),
                    ["Invoke:Print"] = () => wrapper.Print(),
                    ["Invoke:HHClick"] = () => wrapper.HHClick(),
                    ["Invoke:CtlClick"] = () => wrapper.CtlClick(),
                };
                foreach (var item in cases)
                {
                    // Assert.Throws passes only on exactly this exception type, not a subclass.
                    Assert.Equal(item.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(item.Value).ToString());
                }
            }
        }

        [Theory]
        [InlineData(typeof(AxHHCtrl))]
        [InlineData(typeof(AxOldHHCtrl))]
        public void MembersReachTheAttachedControl(Type wrapperType)
        {
            var control = new StandInHHCtrl();
            dynamic wrapper = Attached(wrapperType, control);
            wrapper.Image = "logo.gif";
            Assert.Equal("logo.gif", wrapper.Image);
            // Setting Image on the control directly proves the wrapper reads Image from the
            // control instead of keeping its own copy.
            control.Image = "other.gif";
            Assert.Equal("other.gif", wrapper.Image);
            wrapper.TextPopup("Hello", "Arial,10", 1, 2, 3u, 4u);
            wrapper.TCard(5u, -6);
            wrapper.syncURL("topic.htm");
            wrapper.Print();
            wrapper.HHClick();
            wrapper.CtlClick();
            // The control's own Image set is recorded too, and CtlClick on the wrapper shows up as
            // the control's Click().
            Assert.Equal(new[] { "Image=logo.gif", "Image=other.gif", "TextPopup(Hello, Arial,10, 1, 2, 3, 4)", "TCard(5, -6)", "syncURL(topic.htm)", "Print()", "HHClick()", "Click()" }, control.Calls);
        }

        [Theory]
        [InlineData(typeof(AxHHCtrl))]
        [InlineData(typeof(AxOldHHCtrl))]
        public void ClickOnTheControlReachesEveryHandler(Type wrapperType)
        {
            var control = new StandInHHCtrl();
            AxHost wrapper = Attached(wrapperType, control);
            // This click comes before any handler is added; the test only needs it not to throw,
            // since received starts empty afterwards.
            control.UserClick("dropped.htm");
            var received = new List<string>();
            dynamic events = wrapper;
            // sender == wrapper is a reference comparison, so "True" means the sink passed this
            // very wrapper as sender.
            events.ClickEvent += new _HHCtrlEvents_ClickEventHandler((sender, e) => received.Add((sender == wrapper) + " first " + e.paramString));
            events.ClickEvent += new _HHCtrlEvents_ClickEventHandler((sender, e) => received.Add((sender == wrapper) + " second " + e.paramString));
            control.UserClick("topic.htm");
            Assert.Equal(new[] { "True first topic.htm", "True second topic.htm" }, received);
        }

        /// <summary>
        /// Builds the wrapper through its parameterless constructor, then connects the control and
        /// sink as StandInActivation does.
        /// </summary>
        private static AxHost Attached(Type wrapperType, StandInHHCtrl control)
        {
            var wrapper = (AxHost)Activator.CreateInstance(wrapperType);
            StandInActivation.Attach(wrapper, control);
            return wrapper;
        }
    }
}
